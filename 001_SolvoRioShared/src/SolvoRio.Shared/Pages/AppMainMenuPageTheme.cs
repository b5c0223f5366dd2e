using System;
using SolvoRio.Shared.Theme.Fonts;
using PriveNo.Shared.Controllers;
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.Pages;
using PriveNo.Shared.Theme.Widgets;

namespace SolvoRio.Shared.Pages
{
    class AppMainMenuPageTheme: MainMenuPageTheme
    {
        public AppMainMenuPageTheme(IMainMenuPlatformController platformController, System.Action openSpotifyPlaylist)
        {
            BackgroundColor = Resources.AppColor.PrimaryColor;
            BackgroundImage = new LFImageViewTheme(Resources.AppImageSet_OLD.MainMenuBackground, LFImageScaleType.AspectFill);
            TopLogo = new LFImageViewTheme(Resources.AppImageSet_OLD.MainMenuLogo, LFImageScaleType.None);
            LFTextImageButtonType cvbType = LFTextImageButtonType.Down;
            eCornerRadius cvr = eCornerRadius.Default;
            var lfcolor = new LFColor(LFColor.White, (byte)50);
            var right = 20;

            base.AddButton(new LFImageTextButtonTheme(platformController.Button1Pressed, new LFImageViewTheme(Resources.AppImageSet_OLD.MainMenuScheduleIcon), GetLabelTheme(new LFString("Programmation")), cvbType, cvr, lfcolor, right));
            base.AddButton(new LFImageTextButtonTheme(platformController.Button2Pressed, new LFImageViewTheme(Resources.AppImageSet_OLD.MainMenuNewsIcon), GetLabelTheme(new LFString("Nouvelles")), cvbType, cvr, lfcolor, right));
            base.AddButton(new LFImageTextButtonTheme(platformController.Button3Pressed, new LFImageViewTheme(Resources.AppImageSet_OLD.MainMenuMapIcon), GetLabelTheme(new LFString("Plan")), cvbType, cvr, lfcolor, right));
            base.AddButton(new LFImageTextButtonTheme(openSpotifyPlaylist, new LFImageViewTheme(Resources.AppImageSet_OLD.MainMenuListeningIcon), GetLabelTheme(new LFString("Zone d'écoute")), cvbType, cvr, lfcolor, right ));
            base.AddButton(new LFImageTextButtonTheme(platformController.Button5Pressed, new LFImageViewTheme(Resources.AppImageSet_OLD.MainMenuDomeIcon), GetLabelTheme(new LFString("Dôme")), cvbType, cvr, lfcolor, right));
            base.AddButton(new LFImageTextButtonTheme(platformController.Button6Pressed, new LFImageViewTheme(Resources.AppImageSet_OLD.MainMenuInfosIcon), GetLabelTheme(new LFString("Infos")), cvbType, cvr, lfcolor, right));
        }

        private ILFLabelTheme GetLabelTheme(ILFString title)
        {
            return new LFLabelThemeBuilder()
                .SetBackgroundColor(LFColor.Clear)
                .SetCentered()
                .SetHidden(false)
                .SetTextColor(LFColor.White)
                .SetNumberOfLines(3)
                .SetText(title.ToUpper())
                .SetFont(new RobotoCondensedBold(10))
                .Build();
        }
    }
}
