/*
 * Lets any thread set an ImageView's picture. The update is posted to the application's
 * main-thread context, so it runs later rather than before the call returns.
 */
using System.Threading;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Widget;
using PriveNo.Shared.Theme;

namespace PriveNo.Droid.Views
{
    public static class ImageViewExtension
    {
        public static void SetImage(this ImageView imageView, Shared.Theme.ILFImage image, bool useSmallBitmap = false)
        {
            Application.SynchronizationContext.Post(_ =>
            {
                // The small drawable is used only for LFImageData when the flag is set. Other
                // image types, or a false flag, get the full Drawable, and a null image clears the
                // view.
                if (useSmallBitmap && image is LFImageData lfImage)
                {
                    imageView.SetImageDrawable(lfImage?.SmallDrawable);
                }
                else
                {
                    imageView.SetImageDrawable(image?.Drawable);
                }

            }, null);
        }

    }
}
