/*
 * Maps each weight the theme asks for to a Roboto Condensed font class, creating a new font object
 * of the requested size on every call, so callers never share one font instance.
 */
using PriveNo.Shared.Theme.App;
using PriveNo.Shared.Theme.Fonts;
using SolvoRio.Shared.Theme.Fonts;

namespace SolvoRio.Shared.Theme
{
	public class AppFontCatalogue : LFFontCatalogue, ILFFontCatalogue
	{
		public override ILFFont BoldFontOfSize(float size) => new RobotoCondensedBold(size);

		public override ILFFont BoldItalicFontOfSize(float size) => new RobotoCondensedBoldItalic(size);

		public override ILFFont LightFontOfSize(float size) => new RobotoCondensedLight(size);

		public override ILFFont LightItalicFontOfSize(float size) => new RobotoCondensedLightItalic(size);

		public override ILFFont RegularFontOfSize(float size) => new RobotoCondensedRegular(size);
	}
}
