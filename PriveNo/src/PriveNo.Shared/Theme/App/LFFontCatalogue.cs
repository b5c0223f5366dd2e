/*
 * Lets subclasses define fonts of any size in five styles and derives parameterless versions at
 * one default size, e.g. RegularFont() returns RegularFontOfSize(18f).
 */
using PriveNo.Shared.Theme.Fonts;

namespace PriveNo.Shared.Theme.App
{
    public abstract class LFFontCatalogue : ILFFontCatalogue
    {
        /// <summary>
        /// Size used by every parameterless font method below.
        /// </summary>
        private const float DEFAULT_FONT_SIZE = 18f;

        public abstract ILFFont BoldFontOfSize(float size);
        public abstract ILFFont LightFontOfSize(float size);
        public abstract ILFFont RegularFontOfSize(float size);
        public abstract ILFFont BoldItalicFontOfSize(float size);
        public abstract ILFFont LightItalicFontOfSize(float size);

        public ILFFont BoldFont() => this.BoldFontOfSize(DEFAULT_FONT_SIZE);
        public ILFFont LightFont() => this.LightFontOfSize(DEFAULT_FONT_SIZE);
        public ILFFont RegularFont() => this.RegularFontOfSize(DEFAULT_FONT_SIZE);
        public ILFFont BoldItalicFont() => this.BoldItalicFontOfSize(DEFAULT_FONT_SIZE);
        public ILFFont LightItalicFont() => this.LightItalicFontOfSize(DEFAULT_FONT_SIZE);
    }
}
