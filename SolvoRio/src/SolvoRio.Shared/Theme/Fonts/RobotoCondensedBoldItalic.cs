/*
 * Bold italic face whose font file is named by FileName plus Extension; AppFontCatalogue builds it
 * through the size constructor.
 */
using PriveNo.Shared.Theme.Fonts;

namespace SolvoRio.Shared.Theme.Fonts
{
	public class RobotoCondensedBoldItalic : LFFont
	{
		public override string FileName => "RobotoCondensed-BoldItalic";
		public override string Extension => ".ttf";

		public RobotoCondensedBoldItalic() : base() {}

		public RobotoCondensedBoldItalic(float size) : base(size)
		{
		}
	}
}
