/*
 * Abstract holder for the parts of a schedule item's detail page: image views, labels, map and
 * ticket buttons, social media buttons and an optional YouTube video id. Every property has a
 * protected setter so that subclasses fill them in, and the constructor sets nothing.
 */
using PriveNo.Shared.Theme.Widgets;
using System.Collections.Generic;

namespace PriveNo.Shared.Theme.Pages
{
    public abstract class ScheduleDetailPageTheme : TopBarPageTheme, IScheduleDetailPageTheme
    {
        public ILFRemoteImageViewTheme TopImage { get; protected set; }
        public ILFLabelTheme NameLabel { get; protected set; }
        public ILFLabelTheme TypeLabel { get; protected set; }
        public ILFLabelTheme DateLabel { get; protected set;}
        public ILFLabelTheme TimeLabel { get; protected set; }
        public ILFLabelTheme PlaceLabel { get; protected set; }
        public ILFButtonTheme MapButton { get; protected set; }
        public ILFButtonTheme TicketButton { get; protected set; }
        public ILFLabelTheme DescriptionLabel { get; protected set; }
        public ILFLabelTheme PresentedByLabel { get; protected set; }
        public ILFRemoteImageViewTheme SponsorImageView { get; protected set; }
        public string YoutubeVideoId { get; protected set; }
        public List<ILFImageTextButtonTheme> SocialMediaButtons { get; protected set; }

        //..................................................constructor
        public ScheduleDetailPageTheme() { }

        //..................................................child methods
        public virtual bool ShouldDisplayYoutubePlayer()
        {
            // Shows the player only for a non-empty id: null or "" gives false, while an id of a
            // single space still gives true.
            return string.IsNullOrEmpty(YoutubeVideoId) == false;
        }
    }
}
