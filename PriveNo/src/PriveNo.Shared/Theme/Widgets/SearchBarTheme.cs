/*
 * Search bar theme with a placeholder, a text color and a callback for text changes. The text
 * color defaults to black, and the placeholder can only be given through the four-argument
 * constructor, so otherwise it stays null.
 */
using System;

namespace PriveNo.Shared.Theme.Widgets
{
    public class SearchBarTheme : WidgetTheme, ILFSearchBarTheme
    {
        //..................................................child properties
        public ILFString Placeholder { get; }
        public ILFColor TextColor { get; set; }
        public Action<string> TextChanged { get; private set; }

        //..................................................constructor
        public SearchBarTheme()
        {
            Initialize();
        }
        public SearchBarTheme(ILFColor backgroundColor, ILFColor textColor, ILFString placeholder, Action<string> textChangedAction) : base(backgroundColor)
        {
            Initialize();

            TextColor = textColor;
            Placeholder = placeholder;
            TextChanged = textChangedAction;
        }

        //...................................................child methods
        public void SetOnTextChangedAction(Action<string> textChangedAction)
        {
            // Replaces any earlier callback rather than adding to it, so only the last action set
            // receives the new text.
            TextChanged = textChangedAction;
        }

        //...................................................private methods
        private void Initialize()
        {
            TextColor = LFColor.Black;
        }
    }
}
