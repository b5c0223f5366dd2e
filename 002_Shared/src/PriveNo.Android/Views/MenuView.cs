using Android.Content;
using Android.Util;
using Android.Views;

namespace PriveNo.Droid.Views
{
	public class GridMenuView : MenuView
	{
		public GridMenuView(Context context) : base(context)
		{
			Initialize();
		}
		
		public GridMenuView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize();
		}
		
		public GridMenuView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize();
		}

		private void Initialize()
		{
		
		}

		protected override void Inflate()
		{
			LayoutInflater.From(Context).Inflate(Resource.Layout.GridMenuViewLayout, this);
		}

	}

}
