/*
 * Layered page theme contracts. Every page has a background color. Top bar pages add top bar and
 * footer themes and a back action. Table, map, schedule detail and social media pages add their
 * own widget themes. The main menu is not a top bar page and instead exposes indexed menu buttons.
 */
using PriveNo.Shared.Theme.Widgets;
using System;
using System.Collections.Generic;

namespace PriveNo.Shared.Theme.Pages
{
    public interface IPageTheme
    {
        ILFColor BackgroundColor { get; }
    }

    public interface ITopBarPageTheme : IPageTheme
    {
        ITopBarTheme TopBarTheme { get; }
        IFooterTheme FooterTheme { get; }
        void SetBackAction(Action backAction);
    }

    public interface ITablePageTheme : ITopBarPageTheme
    {
        ILFTableViewTheme TableViewTheme { get; }
    }

    public interface IMainMenuPageTheme : IPageTheme
    {
        /// <summary>
        /// MainMenuActivity applies BackgroundImage and TopLogo to its two image views.
        /// </summary>
        ILFImageViewTheme BackgroundImage { get; }
        ILFImageViewTheme TopLogo { get; }
        ILFImageButtonTheme TopSponsor { get; }
        /// <summary>
        /// Menu buttons are requested one at a time by index, and GetNumberOfMenuEntries gives how
        /// many there are.
        /// </summary>
        ILFImageTextButtonTheme GetButtonAtIndex(uint index);
        uint GetNumberOfMenuEntries();
    }

    public interface IMapPageTheme : ITopBarPageTheme
    {
        ILFButtonTheme MapTypeButton { get; }
        ILFButtonTheme FilterButton { get; }
        ILFButtonTheme LegendButton { get; }
    }

    public interface IScheduleDetailPageTheme : ITopBarPageTheme
    {
        ILFRemoteImageViewTheme TopImage { get; }
        ILFLabelTheme NameLabel { get; }
        ILFLabelTheme TypeLabel { get; }
        ILFLabelTheme DateLabel { get; }
        ILFLabelTheme TimeLabel { get; }
        ILFLabelTheme PlaceLabel { get; }
        ILFButtonTheme MapButton { get; }
        ILFButtonTheme TicketButton { get; }
        ILFLabelTheme DescriptionLabel { get; }
        ILFLabelTheme PresentedByLabel { get; }
        ILFRemoteImageViewTheme SponsorImageView { get; }
        string YoutubeVideoId { get; }
        List<ILFImageTextButtonTheme> SocialMediaButtons { get; }
        bool ShouldDisplayYoutubePlayer();
    }

    public interface ISocialMediasPageTheme : ITopBarPageTheme
    {
        ILFButtonTheme SocialMedia1Button { get; }
        /// <summary>
        /// Each social media button comes in a normal theme and a highlighted theme.
        /// </summary>
        ILFButtonTheme SocialMedia1HighlightedButton { get; }
        ILFButtonTheme SocialMedia2Button { get; }
        ILFButtonTheme SocialMedia2HighlightedButton { get; }
        ILFButtonTheme SocialMedia3Button { get; }
        ILFButtonTheme SocialMedia3HighlightedButton { get; }
    }
}
