/*
 * Builds the theme for the map page: a page with the main background color and three buttons, for
 * map type, legend and filter. The buttons share one bold 14-point style and the map button
 * colors, and differ only in the action each stores and in its title.
 */
using PriveNo.Shared.Models;
using PriveNo.Shared.Theme.App;
using PriveNo.Shared.Theme.Widgets;
using System;

namespace PriveNo.Shared.Theme.Pages
{
    public class MapPageTheme : TopBarPageTheme, IMapPageTheme
    {
        //..................................................child properties
        public ILFButtonTheme MapTypeButton { get; protected set; }
        public ILFButtonTheme FilterButton { get; protected set; }
        public ILFButtonTheme LegendButton { get; protected set; }

        public MapPageTheme(Action toggleMapTypeButton, Action openLegendPanel, Action openFilterPanel) : base(LFTheme.Instance.ColorPalette.MainBackgroundColor)
        {
            // Before any map type is known, the map type button shows the title the dictionary
            // gives for eMapType.Unknown.
            MapTypeButton = GetButtonTheme(toggleMapTypeButton, LFTheme.Instance.Dictionary.GetTitleForMapType(eMapType.Unknown));
            LegendButton = GetButtonTheme(openLegendPanel, LFTheme.Instance.Dictionary.MapLegendButtonTitle);
            FilterButton = GetButtonTheme(openFilterPanel, LFTheme.Instance.Dictionary.MapFilterButtonTitle);
        }

        //..................................................private methods
        private LFButtonTheme GetButtonTheme(Action action, ILFString title)
        {
            // Each call builds a new LFButtonTheme, so the three buttons never share one instance.
            var buttonFont = LFTheme.Instance.FontCatalogue.BoldFontOfSize(14);
            var buttonTitleColor = LFTheme.Instance.ColorPalette.MapButtonTitleColor;
            var buttonBackgroundColor = LFTheme.Instance.ColorPalette.MapButtonBackgroundColor;
            var buttonTheme = new LFButtonTheme(action, buttonFont, buttonTitleColor, buttonBackgroundColor, title);
            return buttonTheme;
        }
    }
}
