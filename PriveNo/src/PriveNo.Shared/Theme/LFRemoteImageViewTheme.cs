/*
 * Extends an image view theme with a URL; the base image serves as the placeholder, and ToString
 * returns the URL, which stays null if a null url is passed.
 */
using PriveNo.Shared.Theme.Widgets;
using PriveNo.Shared.Util;

namespace PriveNo.Shared.Theme
{
    public class LFRemoteImageViewTheme : LFImageViewTheme, ILFRemoteImageViewTheme
    {
        public ILFImage Placeholder => this.Image;

        public string Url { get; } = "";

        /// <summary>
        /// No placeholder is passed to the base here or in the size constructor, so Placeholder is
        /// whatever the base defaults to.
        /// </summary>
        public LFRemoteImageViewTheme(string url)
        {
            this.Url = url;
        }

        public LFRemoteImageViewTheme(string url, ILFImage placeholder) : base(placeholder)
        {
            this.Url = url;
        }

        public LFRemoteImageViewTheme(string url, ILFImage placeholder, LFImageScaleType scaleType) : base(placeholder, scaleType)
        {
            this.Url = url;
            this.ScaleType = scaleType;
        }

        public LFRemoteImageViewTheme(string url, Size size)
        {
            this.Url = url;
            this.Size = size;
        }

        public override string ToString() => this.Url;
    }
}
