/*
 * Describes how a label looks: text, font, color, alignment, underline, indent and line count, on
 * top of the widget's background, corner radius and hidden flag. Every constructor runs Initialize
 * first, giving an empty LFString, black text on a clear background, left alignment, no underline
 * and zero indent and lines, and then applies its arguments. Font is set only by constructors that
 * take one. Copy gives the detached theme that LFLabelThemeBuilder hands out from Build.
 */
using PriveNo.Shared.Theme.Fonts;

namespace PriveNo.Shared.Theme.Widgets
{
    public class LFLabelTheme : WidgetTheme, ILFLabelTheme
    {
        //..................................................child properties
        public ILFString Text { get; set; }
        public ILFFont Font { get; set; }
        public ILFColor TextColor { get; set; }
        public eTextAlignment TextAlignment { get; set; }
        public bool Underline { get; set; }
        public float Indent { get; set; }
        public int Lines { get; set; }
        public bool Centered
        {
            get
            {
                return this.TextAlignment == eTextAlignment.Center;
            }
            set
            {
                // Setting false always gives Left, so a right-aligned label set to Centered = true
                // and then false ends up left-aligned, not right.
                this.TextAlignment = value ? eTextAlignment.Center : eTextAlignment.Left;
            }
        }

        //..................................................constructor
        public LFLabelTheme() : base()
        {
            Initialize();
        }

        public LFLabelTheme(ILFFont font, ILFColor textColor)
        {
            Initialize();

            Font = font;
            TextColor = textColor;
        }

        public LFLabelTheme(ILFFont font, ILFColor color, ILFString text)
        {
            Initialize();

            Text = text;
            Font = font;
            TextColor = color;
        }

        public LFLabelTheme(ILFFont font, ILFColor color, ILFColor backgroundColor, ILFString text)
        {
            Initialize();

            Text = text;
            Font = font;
            TextColor = color;
            BackgroundColor = backgroundColor;
        }

        private void Initialize()
        {
            Text = new LFString();
            TextColor = LFColor.Black;
            BackgroundColor = LFColor.Clear;
            Underline = false;
            Indent = 0;
            Lines = 0;
            TextAlignment = eTextAlignment.Left;
        }

        //..................................................child methods
        public ILFLabelTheme Copy()
        {
            // The object initializer runs after the parameterless constructor's Initialize, so
            // every listed value overrides the defaults. Text, Font and colors are the same
            // objects as the original's, not duplicates.
            return new LFLabelTheme()
            {
                Hidden = Hidden,
                BackgroundColor = BackgroundColor,
                CornerRadius = CornerRadius,
                Text = Text,
                Font = Font,
                TextColor = TextColor,
                TextAlignment = TextAlignment,
                Underline = Underline,
                Indent = Indent,
                Lines = Lines,
            };
        }

        public override string ToString()
        {
            if (Text != null)
            {
                return Text.Value;
            }
            return "";
        }
    }
}
