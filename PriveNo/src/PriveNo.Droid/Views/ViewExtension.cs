/*
 * Gives any view a rounded background. The work is posted to the application's main-thread
 * context, where it measures the view, picks a radius in pixels and replaces the background with a
 * PaintDrawable.
 */
using System.Threading;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Widget;
using static Android.Views.ViewGroup;
using PriveNo.Shared.Theme.Widgets;
using Android.Views;
using PriveNo.Shared.Theme;

namespace PriveNo.Droid.Views
{
    public static class ViewExtension
    {
        public static void SetCornerRadius(this View view, ILFColor expectedBackgroundColor, eCornerRadius radius)
        {
            Application.SynchronizationContext.Post(_ =>
            {
                view.Measure(0, 0);
                float cornerRadius;
                switch (radius)
                {
                    case eCornerRadius.Small:
                        cornerRadius = 10;
                        break;
                    case eCornerRadius.Medium:
                        cornerRadius = 25;
                        break;
                    case eCornerRadius.Large:
                        cornerRadius = 50;
                        break;
                    case eCornerRadius.Round:
                        // Uses the height from Measure(0, 0), the view's unspecified-size height;
                        // for example, 60 pixels gives a radius of 30.
                        cornerRadius = view.MeasuredHeight / 2;
                        break;
                    default:
                        cornerRadius = 0;
                        break;
                }
                // With no expected color, the current plain background color is kept. A background
                // that is missing or not a ColorDrawable falls back to white.
                var currentColor = (view.Background as ColorDrawable)?.Color ?? Android.Graphics.Color.White;
                var paintDrawable = new PaintDrawable(expectedBackgroundColor?.Color ?? currentColor);
                paintDrawable.SetCornerRadius(cornerRadius);
                view.Background = paintDrawable;

            }, null);
        }
    }
}
