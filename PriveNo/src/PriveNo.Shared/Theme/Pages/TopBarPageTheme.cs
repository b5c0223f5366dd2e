/*
 * Page theme with a top bar and a footer, both taken from LFTheme by default. The two-theme
 * constructor replaces both and also uses the top bar's background color as the page background.
 */
using PriveNo.Shared.Theme.App;
using System;

namespace PriveNo.Shared.Theme.Pages
{
    public class TopBarPageTheme : PageTheme, ITopBarPageTheme
    {
        //..................................................child properties
        public Widgets.ITopBarTheme TopBarTheme { get; protected set; } = LFTheme.Instance.GetTopBarTheme(null);
        public Widgets.IFooterTheme FooterTheme { get; protected set; } = LFTheme.Instance.GetFooterTheme();

        //..................................................constructor
        public TopBarPageTheme() : base() { }
        /// <summary>
        /// topBarTheme must not be null, since its BackgroundColor is read to build the argument
        /// for the base constructor.
        /// </summary>
        public TopBarPageTheme(Widgets.ITopBarTheme topBarTheme, Widgets.IFooterTheme footerTheme) : base(topBarTheme.BackgroundColor)
        {
            TopBarTheme = topBarTheme;
            FooterTheme = footerTheme;
        }
        public TopBarPageTheme(ILFColor backgroundColor) : base(backgroundColor) { }

        //..................................................child methods
        public void SetBackAction(Action backAction)
        {
            // Pages with no top bar theme ignore the back action.
            if (TopBarTheme != null)
            {
                TopBarTheme.SetBackAction(backAction);
            }
        }
    }
}
