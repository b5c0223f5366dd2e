/*
 * Regular face whose font file is named by FileName plus Extension; AppFontCatalogue builds it
 * through the size constructor.
 */
using PriveNo.Shared.Theme.Fonts;

namespace SolvoRio.Shared.Theme.Fonts
{
	public class RobotoCondensedRegular : LFFont
	{
		public override string FileName => "RobotoCondensed-Regular";
		public override string Extension => ".ttf";

		public RobotoCondensedRegular() : base() {}

		public RobotoCondensedRegular(float size) : base(size)
		{
		}
	}
}
