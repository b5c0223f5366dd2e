/*
 * Bold face whose font file is named by FileName plus Extension; AppFontCatalogue builds it
 * through the size constructor.
 */
using PriveNo.Shared.Theme.Fonts;

namespace SolvoRio.Shared.Theme.Fonts
{
	public class RobotoCondensedBold : LFFont
	{
		public override string FileName => "RobotoCondensed-Bold";
		public override string Extension => ".ttf";

		public RobotoCondensedBold() : base() {}

		public RobotoCondensedBold(float size) : base(size)
		{
		}
	}
}
