/*
 * Image button that also carries a label theme and a button type. ImagePadding can only be given
 * through the seven-argument constructor and is 0 otherwise, while the hidden-flag constructor
 * leaves the label and type unset.
 */
using System;

namespace PriveNo.Shared.Theme.Widgets
{
    public class LFImageTextButtonTheme : LFImageButtonTheme, ILFImageTextButtonTheme
    {
        //..................................................child properties
        public LFTextImageButtonType ButtonType { get; set; }
        public ILFLabelTheme LabelTheme { get; set; }
        public int ImagePadding { get; }

        //..................................................constructor
        public LFImageTextButtonTheme(bool hidden = true) : base(hidden) { }
        public LFImageTextButtonTheme(Action action, ILFImageViewTheme image, ILFLabelTheme labelTheme, LFTextImageButtonType buttonType) : base(action, image)
        {
            LabelTheme = labelTheme;
            ButtonType = buttonType;
        }
        /// <summary>
        /// Corner radius and highlight color go to the base constructor, which applies them after
        /// its defaults, so they win over Initialize.
        /// </summary>
        public LFImageTextButtonTheme(Action action, ILFImageViewTheme image, ILFLabelTheme labelTheme, LFTextImageButtonType buttonType, eCornerRadius cornerRadius, ILFColor highlightedColor, int imagePadding) : base(action, image, cornerRadius, highlightedColor)
        {
            LabelTheme = labelTheme;
            ButtonType = buttonType;
            ImagePadding = imagePadding;
        }
    }
}
