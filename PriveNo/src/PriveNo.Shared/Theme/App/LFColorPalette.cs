/*
 * Lists the colors each app theme must supply for news cells, map buttons and pins, info tables
 * and credits; subclasses implement the abstract members.
 */
using PriveNo.Shared.Models;

namespace PriveNo.Shared.Theme.App
{
    public abstract class LFColorPalette : ILFColorPalette
    {
        public abstract ILFColor MainBackgroundColor { get; }
        public abstract ILFColor NewsCellDateTimeColor { get; }
        public abstract ILFColor NewsCellTitleColor { get; }
        public abstract ILFColor NewsCellTextColor { get; }
        public abstract ILFColor NewsCellSeparatorColor { get; }
        public abstract ILFColor MapButtonTitleColor { get; }
        public abstract ILFColor MapButtonBackgroundColor { get; }
        public abstract ILFColor MapPinColorForType(ePlaceType type);
        public abstract ILFColor MapPinTitleColor { get; }
        public abstract ILFColor InfosHeaderBackgroundColor { get; }
        public abstract ILFColor InfosHeaderTextColor { get; }
        public abstract ILFColor InfosCellBackgroundColor { get; }
        public abstract ILFColor InfosCellTextColor { get; }
        public abstract ILFColor CreditsTextColor { get; }

        /// <summary>
        /// The only concrete color: built once per palette from a hex value with full alpha, and
        /// returned as the same instance on every read.
        /// </summary>
        public ILFColor BellColor { get; } = LFColor.FromHex(0x1a1d40);
    }
}
