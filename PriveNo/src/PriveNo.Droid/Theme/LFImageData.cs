/*
 * Wraps raw image bytes, such as downloaded ones, and turns them into Android drawables or a
 * stream. Each drawable property decodes the bytes again on every read and falls back to an empty
 * ColorDrawable when decoding throws. Both drawables use the Resources of the application context
 * held by LFSettings.Instance, so that context must be set before they are read.
 */
using Android.Graphics;
using Android.Graphics.Drawables;

namespace PriveNo.Shared.Theme
{
    public class LFImageData : ILFImage
    {
        public LFImageData(byte[] data)
        {
            this.Data = data;
        }

        private readonly byte[] Data;
        public string Path => "Downloaded from web";

        /// <summary>
        /// Null and zero-length data both count as empty.
        /// </summary>
        public bool IsEmpty() => Data == null || Data.Length == 0;

        /// <summary>
        /// Null data yields an empty stream instead of an exception.
        /// </summary>
        public System.IO.Stream GetStream() => new System.IO.MemoryStream(Data ?? new byte[0]);

        public Android.Graphics.Drawables.Drawable Drawable
        {
            get
            {
                try
                {
                    // Null data makes Data.Length throw, and the catch turns that into an empty
                    // ColorDrawable.
                    var bitmap = BitmapFactory.DecodeByteArray(this.Data, 0, this.Data.Length);
                    return new BitmapDrawable(LFSettings.Instance.ApplicationContext.Resources, bitmap);
                }
                catch (System.Exception)
                {
                    return new ColorDrawable();
                }
            }
        }

        public Android.Graphics.Drawables.Drawable SmallDrawable
        {
            get
            {
                try
                {
                    // InScaled false keeps the decoder from rescaling to screen density, so the
                    // fifth below is taken of the image's own pixel size.
                    BitmapFactory.Options options = new()
                    {
                        InScaled = false
                    };
                    var bitmap = BitmapFactory.DecodeByteArray(this.Data, 0, this.Data.Length, options);
                    // Shrinks each side to a fifth with integer division and no filtering:
                    // 1000x500 becomes 200x100. A side under 5 pixels becomes 0, which Android
                    // rejects, and a null bitmap throws on Width; both cases land in the catch.
                    bitmap = Android.Graphics.Bitmap.CreateScaledBitmap(bitmap, bitmap.Width / 5, bitmap.Height / 5, false);
                    return new BitmapDrawable(LFSettings.Instance.ApplicationContext.Resources, bitmap);
                }
                catch (System.Exception)
                {
                    return new ColorDrawable();
                }
            }
        }

        /// <summary>
        /// Returns the bitmap from Drawable, or null when Drawable fell back to a ColorDrawable; it
        /// decodes again on each call.
        /// </summary>
        public Android.Graphics.Bitmap Bitmap(int ratio) => (Drawable as BitmapDrawable)?.Bitmap;
    }
}
