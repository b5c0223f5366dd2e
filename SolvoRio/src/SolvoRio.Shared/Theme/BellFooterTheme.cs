/*
 * Footer made of a centered white label in the light face at size 14 and the bell icon, on the
 * palette's bell color. It reads LFTheme.Instance in its constructor, so that instance must be set
 * first.
 */
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.Widgets;
using PriveNo.Shared.Util;
using SolvoRio.Shared.Theme.Fonts;
using PriveNo.Shared.Theme.App;

namespace  SolvoRio.Shared.Theme
{
	public class BellFooterTheme : FooterTheme
	{
		public BellFooterTheme() : base(LFTheme.Instance.ColorPalette.BellColor)
		{
			Label = new LFLabelThemeBuilder()
				.SetText(new LFString("Application mobile présentée par  "))
                .SetCentered()
				.SetFont(new RobotoCondensedLight(14))
				.SetTextColor(LFColor.White)
				.Build();

			Logo = new LFImageViewTheme(LFTheme.Instance.ImageSet.BellIcon);
		}
   }
}
