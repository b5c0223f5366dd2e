/*
 * Builds the detail page for one show from the show's data. It sets a remote header image with a
 * placeholder, centred blue labels for name, artist subtext, date, time and place, and a map
 * button. It also sets a ticket button whose text and action depend on the show's state, a
 * justified description, an optional sponsor block and a list of social-media buttons. Everything
 * is set once in the constructor. YouTube video links feed the page's video id instead of becoming
 * buttons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolvoRio.Shared.Models;
using SolvoRio.Shared.Resources;
using SolvoRio.Shared.Theme.Fonts;
using PriveNo.Shared.Controllers;
using PriveNo.Shared.Models;
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.App;
using PriveNo.Shared.Theme.Pages;
using PriveNo.Shared.Theme.Widgets;

namespace SolvoRio.Shared.Pages
{
    public class AppScheduleDetailPageTheme : ScheduleDetailPageTheme
    {
        public AppScheduleDetailPageTheme(IScheduleDetailPlatformController platformController, IAppShow show)
        {
            BackgroundColor = LFColor.White;
            TopImage = new LFRemoteImageViewTheme(show.Artist.ImageUrl, LFTheme.Instance.ImageSet.ScheduleShowPlaceholder, LFImageScaleType.AspectFill);
            NameLabel = new LFLabelThemeBuilder()
                .SetText(show.Name)
                .SetTextColor(AppColor.Blue)
                .SetTextAlignment(eTextAlignment.Center)
                .SetFont(new RobotoCondensedBold(25.0f))
                .SetNumberOfLines(1)
                .Build();
            TypeLabel = new LFLabelThemeBuilder()
                .SetText(show.Artist.Subtext)
                .SetTextColor(AppColor.Blue)
                .SetTextAlignment(eTextAlignment.Center)
                .SetFont(new RobotoCondensedLight(14.0f))
                .SetNumberOfLines(1)
                .Build();
            DateLabel = new LFLabelThemeBuilder()
                .SetText(show.FormattedDateWithDayOfWeek)
                .SetTextColor(AppColor.Blue)
                .SetTextAlignment(eTextAlignment.Center)
                .SetFont(new RobotoCondensedRegular(18.0f))
                .SetNumberOfLines(1)
                .Build();
            TimeLabel = new LFLabelThemeBuilder()
                .SetText(show.FormattedTime)
                .SetTextColor(AppColor.Blue)
                .SetTextAlignment(eTextAlignment.Center)
                .SetFont(new RobotoCondensedRegular(14.0f))
                .SetNumberOfLines(1)
                .Build();
            PlaceLabel = new LFLabelThemeBuilder()
                .SetText(show.Place.Name)
                .SetTextColor(AppColor.Blue)
                .SetTextAlignment(eTextAlignment.Center)
                .SetFont(new RobotoCondensedRegular(14.0f))
                .SetNumberOfLines(1)
                .Build();
            var font = new RobotoCondensedBold(12.0f);
            var fgColor = LFColor.White;
            var bgColor = AppColor.PrimaryColor;
            var cornerRadius = eCornerRadius.Small;
            MapButton = new LFButtonTheme(() => platformController.OpenMap(show.Place), font, fgColor, bgColor, new LFString("Localiser"));
            MapButton.CornerRadius = cornerRadius;

            // For a show that is not full, the button links to its ticket URL and is hidden when
            // that URL is empty. A full show gets a "Complet" button with no action that is always
            // shown.
            if (!show.IsFull)
            {
                TicketButton = new LFButtonTheme(() => platformController.OpenUrl(show.TicketUrl, this.TopBarTheme), font, fgColor, bgColor, new LFString("Billetterie"));
                TicketButton.CornerRadius = cornerRadius;
                TicketButton.SetHidden(string.IsNullOrEmpty(show.TicketUrl));
            }
            else
            {
                TicketButton = new LFButtonTheme(null, font, fgColor, bgColor, new LFString("Complet"));
                TicketButton.CornerRadius = cornerRadius;
                TicketButton.SetHidden(false);
            }

            // Checked last, so it overrides both cases above: a free show always shows a "Gratuit"
            // button with no action, even when it is also full or has a ticket URL.
            if (show.IsFree)
            {
                TicketButton = new LFButtonTheme(null, font, fgColor, bgColor, new LFString("Gratuit"));
                TicketButton.CornerRadius = cornerRadius;
                TicketButton.SetHidden(false);
            }

            DescriptionLabel = new LFLabelThemeBuilder()
                .SetText(show.Artist.Description)
                .SetTextColor(AppColor.Blue)
                .SetTextAlignment(eTextAlignment.Justified)
                .SetFont(new RobotoCondensedRegular(14.0f))
                .SetNumberOfLines(0)
                .Build();

            // The label and the image share one flag, so the "Présenté par" text never appears
            // without a sponsor image, nor the reverse.
            var isSponsorImageUrlNullOrEmpty = string.IsNullOrEmpty(show.SponsorImageUrl);
            PresentedByLabel = new LFLabelThemeBuilder().SetText("Présenté par")
                .SetTextColor(LFColor.Black)
                .SetTextAlignment(eTextAlignment.Right)
                .SetFont(new RobotoCondensedLight(14))
                .SetHidden(isSponsorImageUrlNullOrEmpty)
                .Build();
            SponsorImageView = new LFRemoteImageViewTheme(show.SponsorImageUrl, LFImage.None);
            SponsorImageView.ScaleType = LFImageScaleType.None;
            SponsorImageView.SetHidden(isSponsorImageUrlNullOrEmpty);

            SocialMediaButtons = new List<ILFImageTextButtonTheme>();

            // Each entry becomes either the video id or a button. With several matching YouTube
            // entries the last one's id is kept, and YouTube links without "watch?v=" fall through
            // to ordinary buttons.
            foreach (var socialMedia in show.Artist.SocialMedias)
            {
                if (SocialMediaType.Youtube == socialMedia.Type && socialMedia.Url.Contains("watch?v="))
                {
                    YoutubeVideoId = new YoutubeMedia(socialMedia.Url).GetVideoId();
                }
                else
                {
                    SocialMediaButtons.Add(GetSocialButton(platformController, socialMedia.Url, AppImageSet_OLD.IconForSocialMedia(socialMedia.Type), socialMedia.Name));
                }
            }
        }

        /// <summary>
        /// Builds an icon button of the Left type with a blue, bold, single-line title, padding 5
        /// and the shared highlight colour. It is always added to the list but is hidden when its
        /// URL is empty, so callers need not filter.
        /// </summary>
        private ILFImageTextButtonTheme GetSocialButton(IScheduleDetailPlatformController platformController, string url, ILFImage icon, ILFString title)
        {
            ILFLabelThemeBuilder labelBuilder = new LFLabelThemeBuilder().SetTextAlignment(eTextAlignment.Center).SetTextColor(AppColor.Blue).SetFont(new RobotoCondensedBold(16)).SetNumberOfLines(1);
            var button = new LFImageTextButtonTheme(() => platformController.OpenUrl(url, TopBarTheme), new LFImageViewTheme(icon), labelBuilder.SetText(title).Build(), LFTextImageButtonType.Left, eCornerRadius.None, LFColor.Highlighted, 5);
            button.SetHidden(string.IsNullOrEmpty(url));
            return button;
        }
    }
}
