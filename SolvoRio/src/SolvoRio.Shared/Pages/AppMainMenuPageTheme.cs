/*
 * Builds the main menu's look: the primary background colour, a full-bleed background image, a top
 * logo, and six icon-and-label buttons that share one button type, corner radius, highlight colour
 * and image padding. Five buttons call the platform controller's handlers. The listening-zone
 * button instead calls the delegate passed in, which is how the controller's playlist opener
 * reaches the menu.
 */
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
            LFTextImageButtonType buttonType = LFTextImageButtonType.Down;
            eCornerRadius cornerRadius = eCornerRadius.Default;
            var highlightedColor = new LFColor(LFColor.White, 50);
            var imagePadding = 20;

            base.AddButton(new LFImageTextButtonTheme(platformController.Button1Pressed, new LFImageViewTheme(Resources.AppImageSet_OLD.MainMenuScheduleIcon), GetLabelTheme(new LFString("Programmation")), buttonType, cornerRadius, highlightedColor, imagePadding));
            base.AddButton(new LFImageTextButtonTheme(platformController.Button2Pressed, new LFImageViewTheme(Resources.AppImageSet_OLD.MainMenuNewsIcon), GetLabelTheme(new LFString("Nouvelles")), buttonType, cornerRadius, highlightedColor, imagePadding));
            base.AddButton(new LFImageTextButtonTheme(platformController.Button3Pressed, new LFImageViewTheme(Resources.AppImageSet_OLD.MainMenuMapIcon), GetLabelTheme(new LFString("Plan")), buttonType, cornerRadius, highlightedColor, imagePadding));
            // The fourth slot uses the injected action rather than a platform handler, so pressing
            // it runs the controller's playlist logic.
            base.AddButton(new LFImageTextButtonTheme(openSpotifyPlaylist, new LFImageViewTheme(Resources.AppImageSet_OLD.MainMenuListeningIcon), GetLabelTheme(new LFString("Zone d'écoute")), buttonType, cornerRadius, highlightedColor, imagePadding ));
            base.AddButton(new LFImageTextButtonTheme(platformController.Button5Pressed, new LFImageViewTheme(Resources.AppImageSet_OLD.MainMenuDomeIcon), GetLabelTheme(new LFString("Dôme")), buttonType, cornerRadius, highlightedColor, imagePadding));
            base.AddButton(new LFImageTextButtonTheme(platformController.Button6Pressed, new LFImageViewTheme(Resources.AppImageSet_OLD.MainMenuInfosIcon), GetLabelTheme(new LFString("Infos")), buttonType, cornerRadius, highlightedColor, imagePadding));
        }

        /// <summary>
        /// Every label is white, centred, on a clear background, bold condensed at size 10, up to
        /// three lines, with its title upper-cased, so "Plan" shows as "PLAN".
        /// </summary>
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
