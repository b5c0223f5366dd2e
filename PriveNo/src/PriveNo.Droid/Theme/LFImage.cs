/*
 * Android image backed by a file in the app's assets, addressed by Path. GetStream opens the file
 * through the application context held by LFSettings, Bitmap decodes it, and Drawable wraps it for
 * views.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using System.IO;

namespace PriveNo.Shared.Theme
{
    public class LFImage : ILFImage
    {
        /// <summary>
        /// Shared instance with an empty Path, so IsEmpty is true for it.
        /// </summary>
        public static readonly ILFImage None = new LFImage();

        public string Path { get; }

        public LFImage()
        {
            this.Path = "";
        }

        public LFImage(string path)
        {
            this.Path = path;
        }

        public bool IsEmpty() => string.IsNullOrEmpty(Path);

        public Stream GetStream() => LFSettings.Instance.ApplicationContext.Assets.Open(Path);

        public Android.Graphics.Drawables.Drawable Drawable
        {
            get
            {
                // An empty Path yields a ColorDrawable instead of opening an asset.
                if (IsEmpty())
                {
                    return new ColorDrawable();
                }
                return new BitmapDrawable(LFSettings.Instance.ApplicationContext.Resources, Bitmap(1));
            }
        }

        public Android.Graphics.Bitmap Bitmap(int ratio)
        {
            using var stream = GetStream();
            var bitmap = BitmapFactory.DecodeStream(stream);
            // A ratio above 1 shrinks the image by integer division: 300 by 201 at ratio 2 gives
            // 150 by 100. A ratio of 1 or less returns the decoded bitmap unchanged.
            return ratio > 1 ? Android.Graphics.Bitmap.CreateScaledBitmap(bitmap, bitmap.Width / ratio, bitmap.Height / ratio, false) : bitmap;
        }

        public override string ToString() => Path;
    }
}
