/*
 * Italic face whose font file is named by FileName plus Extension, with constructors for the
 * default size or a given size.
 */
using PriveNo.Shared.Theme.Fonts;

namespace SolvoRio.Shared.Theme.Fonts
{
	public class RobotoCondensedItalic: LFFont
	{
		public override string FileName => "RobotoCondensed-Italic";
		public override string Extension => ".ttf";

		public RobotoCondensedItalic() : base() {}

		public RobotoCondensedItalic(float size) : base(size)
		{
		}
	}
}
