// Stand-in for Android.Graphics and Android.Graphics.Drawables: bitmaps know their size and what was
// written on them; nothing is drawn.
using Android.Content.Res;

namespace Android.Graphics
{
    public struct Color
    {
        public byte A, R, G, B;
        public Color(int r, int g, int b, int a) { R = (byte)r; G = (byte)g; B = (byte)b; A = (byte)a; }
        public static Color White => new Color(255, 255, 255, 255);
        public static explicit operator int(Color c) => (c.A << 24) | (c.R << 16) | (c.G << 8) | c.B;
        public override string ToString() => $"#{A:X2}{R:X2}{G:X2}{B:X2}";
    }

    [Flags]
    public enum PaintFlags { UnderlineText = 8 }

    public class Typeface : Java.Lang.Object
    {
        public string Source { get; private set; }

        public static Typeface CreateFromAsset(AssetManager assets, string path)
        {
            using var stream = assets.Open(path); // throws as Android does when the font asset is missing
            return new Typeface { Source = path };
        }
    }

    public class Bitmap : Java.Lang.Object
    {
        public enum Config { Argb8888 }
        public int Width { get; }
        public int Height { get; }
        public Config BitmapConfig { get; }
        public string Source { get; set; }

        private Bitmap(int width, int height, Config config, string source)
        {
            Width = width; Height = height; BitmapConfig = config; Source = source;
        }

        public Config GetConfig() => BitmapConfig;
        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height, config, $"bitmap {width}x{height}");
        public static Bitmap CreateScaledBitmap(Bitmap src, int width, int height, bool filter) => new Bitmap(width, height, src.BitmapConfig, src.Source);
        internal static Bitmap Decoded(int width, int height, string source) => new Bitmap(width, height, Config.Argb8888, source);
    }

    public static class BitmapFactory
    {
        public class Options { public bool InScaled { get; set; } }

        /// <summary>Reads the PNG (or JPEG) header for the size; null when the data is no image, as on Android.</summary>
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            if (data == null || length < 24) return null;
            var d = data.AsSpan(offset, length);
            if (d[0] == 0x89 && d[1] == (byte)'P' && d[2] == (byte)'N' && d[3] == (byte)'G')
                return Bitmap.Decoded(ReadInt(d, 16), ReadInt(d, 20), $"png {ReadInt(d, 16)}x{ReadInt(d, 20)}");
            if (d[0] == 0xFF && d[1] == 0xD8)
                return Bitmap.Decoded(0, 0, "jpeg");
            // GIF, WebP, BMP and other formats give null here, though Android decodes them.
            return null;
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length, Options options) => DecodeByteArray(data, offset, length);

        public static Bitmap DecodeStream(Stream stream)
        {
            using var memory = new MemoryStream();
            stream.CopyTo(memory);
            var bitmap = DecodeByteArray(memory.ToArray(), 0, (int)memory.Length);
            if (bitmap != null && stream is FileStream file) bitmap.Source = Path.GetRelativePath(Path.Combine(Android.App.Host.AppDirectory, "Assets"), file.Name);
            return bitmap;
        }

        private static int ReadInt(ReadOnlySpan<byte> d, int at) => (d[at] << 24) | (d[at + 1] << 16) | (d[at + 2] << 8) | d[at + 3];
    }

    public class Paint : Java.Lang.Object
    {
        public enum Align { Left, Center, Right }
        public Color Color { get; set; }
        public float TextSize { get; set; }
        public Align TextAlign { get; set; }
        public bool AntiAlias { get; set; }
        public Typeface Typeface { get; private set; }
        public void SetARGB(int a, int r, int g, int b) => Color = new Color(r, g, b, a);
        public void SetTypeface(Typeface typeface) => Typeface = typeface;
        /// <summary>
        /// Ignored here; on Android the shader supplies the pixels the paint draws with.
        /// </summary>
        public void SetShader(Shader shader) { }
        /// <summary>
        /// Fixed fractions of TextSize here; Android takes ascent and descent from the typeface's
        /// font metrics.
        /// </summary>
        public float Ascent() => -TextSize * 0.9f;
        public float Descent() => TextSize * 0.2f;
    }

    public class Shader : Java.Lang.Object
    {
        public enum TileMode { Clamp }
    }

    public class BitmapShader : Shader
    {
        public BitmapShader(Bitmap bitmap, TileMode x, TileMode y) { }
    }

    public class RectF
    {
        public RectF(float left, float top, float right, float bottom) { }
    }

    public class Canvas : Java.Lang.Object
    {
        private readonly Bitmap Bitmap;
        public Canvas(Bitmap bitmap) { Bitmap = bitmap; }
        public void DrawCircle(float x, float y, float radius, Paint paint) => Bitmap.Source = $"circle {paint.Color}";
        public void DrawRoundRect(RectF rect, float rx, float ry, Paint paint) { }
        public void DrawText(string text, float x, float y, Paint paint) => Bitmap.Source += $" \"{text}\"";
    }
}

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
        public abstract string Description { get; }
    }

    public class ColorDrawable : Drawable
    {
        public Color Color { get; }
        public ColorDrawable() { }
        public ColorDrawable(Color color) { Color = color; }
        public override string Description => Color.ToString();
    }

    public class PaintDrawable : ColorDrawable
    {
        public float CornerRadius { get; private set; }
        public PaintDrawable(Color color) : base(color) { }
        public void SetCornerRadius(float radius) => CornerRadius = radius;
    }

    public class BitmapDrawable : Drawable
    {
        public Bitmap Bitmap { get; }
        public BitmapDrawable(Resources resources, Bitmap bitmap) { Bitmap = bitmap; }
        public override string Description => Bitmap?.Source ?? "empty bitmap";
    }
}
