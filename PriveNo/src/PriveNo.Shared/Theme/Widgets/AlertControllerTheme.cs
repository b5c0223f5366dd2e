/*
 * Immutable description of an alert: a title, a cancel label and any number of options, each
 * pairing a label with the action to run. Calling with no options gives an empty array.
 */
using System;

namespace PriveNo.Shared.Theme.Widgets
{
    public class AlertControllerTheme : IAlertControllerTheme
    {
        //..................................................child properties
        public ILFString Title { get; private set; }
        public Tuple<ILFString, Action>[] Options { get; private set; }
        public ILFString Cancel { get; private set; }

        public AlertControllerTheme(ILFString title, ILFString cancel, params Tuple<ILFString, Action>[] options)
        {
            Title = title;
            Options = options;
            Cancel = cancel;
        }
    }
}
