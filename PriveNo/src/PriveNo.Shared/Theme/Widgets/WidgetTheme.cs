/*
 * Base mutable widget theme holding a background color, a hidden flag and a corner radius. Its
 * defaults are LFColor.Clear, shown and eCornerRadius.Default, and the copy constructor takes all
 * three from another IWidgetTheme.
 */
namespace PriveNo.Shared.Theme.Widgets
{
    public class WidgetTheme : IWidgetTheme
    {
        //..................................................child properties
        public ILFColor BackgroundColor { get; set; } = LFColor.Clear;
        public bool Hidden { get; set; }
        public eCornerRadius CornerRadius { get; set; } = eCornerRadius.Default;

        //..................................................constructor
        public WidgetTheme() { }

        public WidgetTheme(ILFColor backgroundColor)
        {
            BackgroundColor = backgroundColor;
        }

        /// <summary>
        /// Copies only the three base values, so members of a derived theme passed in are ignored.
        /// </summary>
        public WidgetTheme(IWidgetTheme widgetTheme)
        {
            BackgroundColor = widgetTheme.BackgroundColor;
            Hidden = widgetTheme.Hidden;
            CornerRadius = widgetTheme.CornerRadius;
        }

        //..................................................child methods
        public void SetHidden(bool hidden)
        {
            // The Set methods do the same as the property setters, and SetHidden is the one
            // IWidgetTheme requires.
            Hidden = hidden;
        }

        public void SetBackgroundColor(ILFColor backgroundColor)
        {
            BackgroundColor = backgroundColor;
        }

        public void SetCornerRadius(eCornerRadius cornerRadius)
        {
            CornerRadius = cornerRadius;
        }
    }
}
