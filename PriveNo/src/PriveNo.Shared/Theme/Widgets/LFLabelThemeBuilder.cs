/*
 * Fluent builder for label themes: each setter writes straight into one held label theme and
 * returns the builder so calls can chain, and Build returns a copy of it. The parameterless
 * constructor starts from LFLabelTheme defaults, while the other one edits the given theme itself,
 * so that theme changes as the setters run.
 */
using PriveNo.Shared.Theme.Fonts;

namespace PriveNo.Shared.Theme.Widgets
{
    public class LFLabelThemeBuilder : ILFLabelThemeBuilder
    {
        /// <summary>
        /// Built themes are copies, so setter calls made after Build change only this held theme
        /// and later builds, not themes already returned.
        /// </summary>
        private readonly ILFLabelTheme Label;

        public LFLabelThemeBuilder()
        {
            Label = new LFLabelTheme();
        }

        public LFLabelThemeBuilder(ILFLabelTheme labelTheme)
        {
            Label = labelTheme;
        }

        public ILFLabelThemeBuilder SetBackgroundColor(ILFColor backgroundColor)
        {
            Label.BackgroundColor = backgroundColor;
            return this;
        }

        public ILFLabelThemeBuilder SetHidden(bool hidden)
        {
            Label.Hidden = hidden;
            return this;
        }

        #region text

        public ILFLabelThemeBuilder SetFont(ILFFont font)
        {
            Label.Font = font;
            return this;
        }

        public ILFLabelThemeBuilder SetText(ILFString text)
        {
            Label.Text = text;
            return this;
        }

        /// <summary>
        /// Wraps the plain string in a new LFString before storing it.
        /// </summary>
        public ILFLabelThemeBuilder SetText(string text)
        {
            return SetText(new LFString(text));
        }

        public ILFLabelThemeBuilder ToUpper()
        {
            // Needs Text to be set. The parameterless constructor's default empty LFString meets
            // this, but a prior SetText(null) does not.
            Label.Text = Label.Text.ToUpper();
            return this;
        }
        public ILFLabelThemeBuilder ToLower()
        {
            Label.Text = Label.Text.ToLower();
            return this;
        }

        public ILFLabelThemeBuilder SetTextColor(ILFColor textColor)
        {
            Label.TextColor = textColor;
            return this;
        }

        public ILFLabelThemeBuilder SetCentered()
        {
            // Same as SetTextAlignment(eTextAlignment.Center); only SetTextAlignment can set the
            // alignment back to left.
            Label.TextAlignment = eTextAlignment.Center;
            return this;
        }

        public ILFLabelThemeBuilder SetIndent(float indent)
        {
            Label.Indent = indent;
            return this;
        }

        public ILFLabelThemeBuilder SetNumberOfLines(int lines)
        {
            Label.Lines = lines;
            return this;
        }

        #endregion

        public ILFLabelThemeBuilder SetUnderline(bool underline)
        {
            Label.Underline = underline;
            return this;
        }

        public ILFLabelThemeBuilder SetTextAlignment(eTextAlignment textAlignment)
        {
            Label.TextAlignment = textAlignment;
            return this;
        }

        public ILFLabelThemeBuilder SetCornerRadius(eCornerRadius cornerRadius)
        {
            Label.CornerRadius = cornerRadius;
            return this;
        }

        public ILFLabelTheme Build()
        {
            return Label.Copy();
        }
    }
}
