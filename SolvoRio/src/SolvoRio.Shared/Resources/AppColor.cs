/*
 * Shared color constants for the theme classes; the role colors are aliases of the named ones.
 */
using PriveNo.Shared.Theme;

namespace SolvoRio.Shared.Resources
{
	public static class AppColor
	{
        public static readonly ILFColor Green = LFColor.FromHex(0x8B_D7_C1);
        public static readonly ILFColor Red = LFColor.FromHex(0xF0_35_47);
        public static readonly ILFColor Yellow = LFColor.FromHex(0xE8_BC_20);
        public static readonly ILFColor Blue = LFColor.FromHex(0x1F_60);
		public static readonly ILFColor DarkGray = new LFColor(26, 26, 26);

        /// <summary>
        /// Static fields initialize in text order, so these aliases must stay below Yellow and
        /// Blue, or they would be null.
        /// </summary>
        public static readonly ILFColor PrimaryColor = Yellow;
		public static readonly ILFColor SecondaryColor = Blue;
	}
}
