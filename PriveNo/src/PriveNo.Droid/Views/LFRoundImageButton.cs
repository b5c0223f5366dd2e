/*
 * Image button that applies the base theme and then gives its background a pill shape in the
 * theme's background color. The corner radius is half the natural measured height.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using static Android.Views.ViewGroup;

using PriveNo.Shared.Theme.Widgets;
using System.Drawing;
using PriveNo.Shared.Theme;
using Android.Views;

namespace PriveNo.Droid.Views
{
	public class LFRoundImageButton : LFImageButton
	{
		public LFRoundImageButton(Context context)
			: base(context)
		{
			Initialize();
		}

		public LFRoundImageButton(Context context, IAttributeSet attrs)
			: base(context, attrs)
		{
			Initialize();
		}

		public LFRoundImageButton(Context context, IAttributeSet attrs, int defStyle)
			: base(context, attrs, defStyle)
		{
			Initialize();
		}

		private void Initialize()
		{

		}

		public override void SetTheme(ILFImageButtonTheme theme)
        {
			base.SetTheme(theme);

			// Measure(0, 0) gives the unspecified-size height; for example, 96 pixels yields a
			// 48-pixel radius. The PaintDrawable replaces the plain color set by the base
			// SetTheme.
			Measure(0, 0);
			var paintDrawable = new PaintDrawable(theme.BackgroundColor.Color);
			paintDrawable.SetCornerRadius(MeasuredHeight / 2);
			Background = paintDrawable;

		}



	}
}
