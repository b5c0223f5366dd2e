/*
 * App-wide theme contracts. ILFTheme gathers a dictionary of strings, a font catalogue, an image
 * set and a color palette, and builds the top bar, page and footer themes that activities apply.
 * BaseApplication passes one ILFTheme to the shared PriveNo instance at start.
 */
using PriveNo.Shared.Models;
using PriveNo.Shared.Theme.Fonts;
using PriveNo.Shared.Theme.Pages;
using PriveNo.Shared.Theme.Widgets;
using System;

namespace PriveNo.Shared.Theme.App
{
    public interface ILFTheme
    {
        ILFDictionary Dictionary { get; }
        ILFFontCatalogue FontCatalogue { get; }
        ILFImageSet ImageSet { get; }
        ILFColorPalette ColorPalette { get; }
        /// <summary>
        /// backAction defaults to null, so callers that need no back handler can leave it out.
        /// </summary>
        ITopBarPageTheme GetTopBarPageTheme(Action backAction = null);
        ITopBarTheme GetTopBarTheme(Action backAction = null);
        IFooterTheme GetFooterTheme();
    }

    public interface ILFFontCatalogue
    {
        /// <summary>
        /// Bold and light fonts are requested by size, while RegularFont and LightFont take no
        /// size.
        /// </summary>
        ILFFont BoldFontOfSize(float size);
        ILFFont LightFontOfSize(float size);
        ILFFont RegularFont();
        ILFFont LightFont();
    }

    public interface ILFImageSet
    {
        ILFImage BellIcon { get; }
        ILFImage NewsPlaceholder { get; }
        ILFImage ScheduleShowPlaceholder { get; }
        ILFImage LinkHint { get; }
        ILFImage ScheduleFilterIcon { get; }
        ILFImage FavoriteIconFull { get; }
        ILFImage FavoriteIconEmpty { get; }
    }

    public interface ILFColorPalette
    {
        ILFColor MainBackgroundColor { get; }
        ILFColor NewsCellDateTimeColor { get; }
        ILFColor NewsCellTitleColor { get; }
        ILFColor NewsCellTextColor { get; }
        ILFColor NewsCellSeparatorColor { get; }
        ILFColor MapButtonTitleColor { get; }
        ILFColor MapButtonBackgroundColor { get; }
        /// <summary>
        /// Pin color is chosen per place type, unlike the fixed colors around it.
        /// </summary>
        ILFColor MapPinColorForType(ePlaceType type);
        ILFColor MapPinTitleColor { get; }
        ILFColor InfosHeaderBackgroundColor { get; }
        ILFColor InfosHeaderTextColor { get; }
        ILFColor InfosCellBackgroundColor { get; }
        ILFColor InfosCellTextColor { get; }
        ILFColor CreditsTextColor { get; }
        ILFColor BellColor { get; }
    }

    public interface ILFDictionary
    {
        /// <summary>
        /// These return text for an enum value: map type titles, place type names and place type
        /// abbreviations.
        /// </summary>
        ILFString GetTitleForMapType(eMapType mapType);
        ILFString GetNameForPlaceType(ePlaceType type);
        ILFString GetAbbreviationForPlaceType(ePlaceType type);
        ILFString MapLegendButtonTitle { get; }
        ILFString MapFilterButtonTitle { get; }
    }
}
