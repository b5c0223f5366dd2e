/*
 * Light italic face whose font file is named by FileName plus Extension; AppFontCatalogue builds
 * it through the size constructor.
 */
using PriveNo.Shared.Theme.Fonts;

namespace SolvoRio.Shared.Theme.Fonts
{
	public class RobotoCondensedLightItalic : LFFont
	{
		public override string FileName => "RobotoCondensed-LightItalic";
		public override string Extension => ".ttf";

		public RobotoCondensedLightItalic() : base() {}

		public RobotoCondensedLightItalic(float size) : base(size)
		{
		}
	}
}
