/*
 * Theme for a page's top bar: a back button, a central widget that is either a title label or an
 * image, and an optional right button. The parameterless constructor only hides the bar, the image
 * constructor makes a back button with no action or title, and the full one adds a centered title
 * label. The private flag records which kind of central widget was set last.
 */
using System;

namespace PriveNo.Shared.Theme.Widgets
{
    public class TopBarTheme : WidgetTheme, ITopBarTheme
    {
        //..................................................properties
        public ILFImageButtonTheme BackButton { get; set; }
        public IWidgetTheme CentralWidget { get; set; }
        public ILFImageButtonTheme RightButton { get; set; }

        private bool _HasCentralTitle { get; set; }

        //..................................................constructor
        public TopBarTheme()
        {
            SetHidden(true);
        }
        public TopBarTheme(ILFImage backButton)
        {
            BackButton = new LFImageButtonTheme(new LFImageViewTheme(backButton, LFImageScaleType.ScaleToFit));
            // No central widget is set here, yet HasCentralImage reports true because it only
            // negates the title flag.
            _HasCentralTitle = false;
        }
        public TopBarTheme(Action backAction, ILFImage backButton, ILFString title = null, ILFColor titleColor = null, Fonts.ILFFont titleFont = null)
        {
            BackButton = new LFImageButtonTheme(backAction, new LFImageViewTheme(backButton, LFImageScaleType.ScaleToFit));
            // A null titleColor falls back to black, while a null title or font is stored as
            // given.
            CentralWidget = new LFLabelThemeBuilder().SetText(title)
                                                            .SetTextColor(titleColor ?? LFColor.Black)
                                                            .SetTextAlignment(eTextAlignment.Center)
                                                            .SetFont(titleFont)
                                                            .Build();
            _HasCentralTitle = true;
        }

        //...................................................child methods
        public void SetTopBarRightButtonTheme(ILFImageButtonTheme rightButtonTheme)
        {
            RightButton = rightButtonTheme;
        }

        public void SetTopBarCentralImageTheme(ILFImageViewTheme imageViewTheme)
        {
            this.CentralWidget = imageViewTheme;
            this._HasCentralTitle = false;
        }

        public bool HasCentralTitle()
        {
            return _HasCentralTitle;
        }

        public bool HasCentralImage()
        {
            return !HasCentralTitle();
        }

        public void SetBackAction(Action action)
        {
            // Requires a back button, which only the constructors taking a back image create.
            BackButton.Action = action;
        }
    }
}
