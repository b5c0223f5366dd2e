/*
 * Platform image: file path, stream, Android drawable, a bitmap for a given ratio, and an
 * emptiness check.
 */
using System.IO;

namespace PriveNo.Shared.Theme
{
    public interface ILFImage
    {
        public string Path { get; }
        public Stream GetStream();
        Android.Graphics.Drawables.Drawable Drawable { get; }
        Android.Graphics.Bitmap Bitmap(int ratio);
        bool IsEmpty();
    }
}
