/*
 * Label theme that adds a click action. The full constructor styles the text through LFLabelTheme,
 * the internal one keeps the default label styling, and SetAction is the only way to change the
 * action afterwards.
 */
using PriveNo.Shared.Theme.Fonts;
using System;

namespace PriveNo.Shared.Theme.Widgets
{
    public class LFButtonTheme : LFLabelTheme, ILFButtonTheme
    {
        //..................................................child properties
        public Action Action { get; private set; }

        //..................................................constructor
        public LFButtonTheme() : base() { }
        internal LFButtonTheme(Action action)
        {
            SetAction(action);
        }
        public LFButtonTheme(Action action, ILFFont font, ILFColor textColor, ILFColor backgroundColor, ILFString text) : base(font, textColor, backgroundColor, text)
        {
            SetAction(action);
        }

        public void SetAction(Action action)
        {
            Action = action;
        }
    }
}
