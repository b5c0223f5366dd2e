/*
 * Represents an RGBA color with byte channels and provides named presets, hex parsing and
 * conversion to an Android Color. Both constructors funnel into Initialize, and WithOpacity copies
 * the channels into a new instance with a replaced alpha. FromHex splits a 24-bit integer into
 * channels. Equality and hashing both cover all four channels, so colors with equal channels
 * compare equal and hash alike. The channel properties have public setters, so the static presets
 * are shared mutable objects.
 */
using Android.Graphics;
using System;

namespace PriveNo.Shared.Theme
{
    public class LFColor : ILFColor
    {
        /// <summary>
        /// Preset colors shared by every caller; each is a single instance, so assigning one of its
        /// channels changes it everywhere it is used.
        /// </summary>
        public static readonly ILFColor Black = new LFColor(0, 0, 0);
        public static readonly ILFColor White = new LFColor(255, 255, 255);
        public static readonly ILFColor Red = new LFColor(255, 0, 0);
        public static readonly ILFColor Green = new LFColor(0, 255, 0);
        public static readonly ILFColor Blue = new LFColor(0, 0, 255);
        public static readonly ILFColor Yellow = new LFColor(255, 255, 0);
        public static readonly ILFColor Magenta = new LFColor(255, 0, 255);
        public static readonly ILFColor Cyan = new LFColor(0, 255, 255);
        /// <summary>
        /// Alpha 0 makes this preset fully transparent; Highlighted below keeps alpha 80, so its
        /// grey stays translucent.
        /// </summary>
        public static readonly ILFColor Clear = new LFColor(255, 255, 255, 0);
        public static readonly ILFColor LightGrey = new LFColor(235, 235, 235, 255);
        public static readonly ILFColor DarkGrey = new LFColor(120, 120, 120, 255);
        public static readonly ILFColor Highlighted = new LFColor(120, 120, 120, 80);
        public static readonly ILFColor SelectionGrey = new LFColor(242, 242, 242, 255);

        public byte Alpha { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        /// <summary>
        /// Copies only the red, green and blue channels from color and takes alpha from the
        /// argument; color must be non-null.
        /// </summary>
        public LFColor(ILFColor color, byte alpha)
        {
            this.Initialize(color.R, color.G, color.B, alpha);
        }

        public LFColor(byte red, byte green, byte blue, byte alpha = 255)
        {
            this.Initialize(red, green, blue, alpha);
        }

        private void Initialize(byte red, byte green, byte blue, byte alpha = 255)
        {
            this.R = red;
            this.G = green;
            this.B = blue;
            this.Alpha = alpha;
        }

        /// <summary>
        /// Returns a new color and leaves this one unchanged, e.g. Red.WithOpacity(128) gives {128,
        /// 255, 0, 0}.
        /// </summary>
        public ILFColor WithOpacity(byte opacity)
        {
            return new LFColor(this, opacity);
        }

        /// <summary>
        /// Builds a new Android color on each read from the current channels, passed in red, green,
        /// blue, alpha order.
        /// </summary>
        public Android.Graphics.Color Color
        {
            get { return new Android.Graphics.Color(this.R, this.G, this.B, this.Alpha); }
        }

        /// <summary>
        /// Masks and shifts the low three bytes into channels with alpha 255, and bits above them
        /// are ignored. For 0x336699: red 0x33 = 51, green 0x66 = 102, blue 0x99 = 153.
        /// </summary>
        public static ILFColor FromHex(int threeBytesHex)
        {
            int red = (threeBytesHex & 0xff0000) >> 0x10,
                green = (threeBytesHex & 0xff00) >> 0x8,
                blue = (threeBytesHex & 0xff);
            return new LFColor((byte)red, (byte)green, (byte)blue);
        }

        public static ILFColor FromHex(int threeBytesHex, byte alpha)
        {
            ILFColor c = FromHex(threeBytesHex);
            // The alpha is set on the fresh instance FromHex returned, so no preset is changed.
            c.Alpha = alpha;
            return c;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(this.Alpha, this.R, this.G, this.B);
        }

        public override bool Equals(object obj)
        {
            // Only another LFColor can be equal; an ILFColor of another class, or null, gives
            // false.
            if (obj is LFColor other && this.Alpha.Equals(other.Alpha) && this.R.Equals(other.R))
            {
                return this.G.Equals(other.G) && this.B.Equals(other.B);
            }
            return false;
        }

        public override string ToString()
        {
            // Alpha comes first, so Red prints as {255, 255, 0, 0}.
            return "{" + this.Alpha + ", " + this.R + ", " + this.G + ", " + this.B + "}";
        }
    }
}
