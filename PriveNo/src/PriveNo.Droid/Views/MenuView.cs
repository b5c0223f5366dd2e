/*
 * Shows a menu of up to nine image-text buttons. The abstract MenuView lets each subclass inflate
 * its own layout, and GridMenuView inflates the grid layout. SetTheme themes one button per menu
 * entry, in order, and hides the rest.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using PriveNo.Shared.Theme.Pages;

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
			// The two-argument Inflate attaches the layout as children of this view.
			LayoutInflater.From(Context).Inflate(Resource.Layout.GridMenuViewLayout, this);
		}

	}

	public abstract class MenuView : LinearLayout
	{
		/// <summary>
		/// Entries fill the buttons in this order, and any layout used must contain all nine ids.
		/// </summary>
		private static readonly int[] ButtonIds =
		{
			Resource.Id.menuButton1, Resource.Id.menuButton2, Resource.Id.menuButton3,
			Resource.Id.menuButton4, Resource.Id.menuButton5, Resource.Id.menuButton6,
			Resource.Id.menuButton7, Resource.Id.menuButton8, Resource.Id.menuButton9
		};

		/// <summary>
		/// Inflate is a virtual call from the base constructor, so it runs before the subclass
		/// constructor body. GridMenuView's override uses only Context, which is already set by
		/// then.
		/// </summary>
		protected MenuView(Context context) : base(context)
		{
			Inflate();
		}

		protected MenuView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Inflate();
		}

		protected MenuView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Inflate();
		}

		protected abstract void Inflate();

		public void SetTheme(IMainMenuPageTheme theme)
		{
			// Example: with 5 entries, buttons 1–5 take entries 0–4 and buttons 6–9 are hidden;
			// entries beyond nine are not shown.
			for (uint i = 0; i < ButtonIds.Length; i++)
			{
				var button = FindViewById<LFImageTextButton>(ButtonIds[i]);
				if (i < theme.GetNumberOfMenuEntries())
					button.SetTheme(theme.GetButtonAtIndex(i));
				else button.SetHidden(true);
			}
		}
	}
}
