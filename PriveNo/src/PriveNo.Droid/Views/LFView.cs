/*
 * Plain view styled from an IWidgetTheme. SetTheme sets the background color (transparent when
 * null) and visibility at once. It then uses the SetCornerRadius extension to post a rounded
 * background to the main thread, which runs after the color is in place.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.Widgets;


namespace PriveNo.Droid.Views
{
    public class LFView : View
    {
        public LFView(Context context)
         : base(context)
        {
        }

        public LFView(Context context, IAttributeSet attrs) 
            : base(context, attrs)
        {
        }

        public LFView(Context context, IAttributeSet attrs, int defStyleAttr) 
            : base(context, attrs, defStyleAttr)
        {
        }

        public LFView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

		public virtual void SetTheme(IWidgetTheme theme)
        {
            // Must come before the corner call, because when the theme color is null the posted
            // rounding reuses the color set here.
            SetBackgroundColor(theme.BackgroundColor);
            SetHidden(theme.Hidden);

            this.SetCornerRadius(theme.BackgroundColor, theme.CornerRadius);
		}

        public void SetBackgroundColor(ILFColor color)
        {
            SetBackgroundColor((color ?? LFColor.Clear).Color);
        }

        public void SetHidden(bool hidden)
        {
            this.Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
        }
    }
}
