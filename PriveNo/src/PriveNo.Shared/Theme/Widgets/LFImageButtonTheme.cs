/*
 * Image theme that acts as a button, adding an action and a highlight color. Every constructor
 * first runs Initialize, which sets no image, a clear background and the default highlight color,
 * and then applies its own arguments on top. Anything set before Initialize runs is therefore
 * reset.
 */
using System;

namespace PriveNo.Shared.Theme.Widgets
{
    public class LFImageButtonTheme : LFImageViewTheme, ILFImageButtonTheme
    {
        //..................................................child properties
        public Action Action { get; set; }
        public ILFColor HighlightedColor { get; set; }

        //..................................................constructor
        public LFImageButtonTheme(bool hidden = true)
        {
            Initialize();
            // The default hides the button, so new LFImageButtonTheme() stays invisible until
            // SetHidden(false) is called.
            SetHidden(hidden);
        }
        public LFImageButtonTheme(Action action)
        {
            Initialize();
            Action = action;
        }
        public LFImageButtonTheme(ILFImageViewTheme imageViewTheme) : base(imageViewTheme)
        {
            Initialize();
            // The base constructor already copied the image, but Initialize just replaced it with
            // LFImage.None, so it is copied again here.
            Image = imageViewTheme.Image;
        }
        public LFImageButtonTheme(Action action, ILFImageViewTheme imageViewTheme) : base()
        {
            Initialize();
            Action = action;
            Image = imageViewTheme.Image;
        }
        public LFImageButtonTheme(Action action, ILFImageViewTheme imageViewTheme, eCornerRadius cornerRadius, ILFColor highlightedColor) : base()
        {
            Initialize();
            Action = action;
            SetImage(imageViewTheme.Image);
            SetCornerRadius(cornerRadius);
            SetHighlightedColor(highlightedColor);
        }

        private void Initialize()
        {
            SetImage(LFImage.None);
            SetBackgroundColor(LFColor.Clear);
            SetHighlightedColor(LFColor.Highlighted);
        }

        //..................................................child methods
        public void SetHighlightedColor(ILFColor color)
        {
            HighlightedColor = color;
        }

        //..................................................class methods
        public static LFImageButtonTheme HiddenInstance()
        {
            // Returns a new hidden button on each call.
            var button = new LFImageButtonTheme(hidden: true);
            button.SetHidden(true);
            return button;
        }
    }
}
