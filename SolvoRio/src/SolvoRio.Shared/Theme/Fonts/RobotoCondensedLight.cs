/*
 * Light face whose font file is named by FileName plus Extension; AppFontCatalogue and
 * BellFooterTheme build it with a size.
 */
using PriveNo.Shared.Theme.Fonts;

namespace SolvoRio.Shared.Theme.Fonts
{
	public class RobotoCondensedLight : LFFont
	{
		public override string FileName => "RobotoCondensed-Light";
		public override string Extension => ".ttf";

		public RobotoCondensedLight() : base() {}

		public RobotoCondensedLight(float size) : base(size)
		{
		}
	}
}
