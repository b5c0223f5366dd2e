/*
 * Table view theme with a read-only background label that shows the given text in white and
 * centered, built fresh for each instance. Without a background color argument, the table is
 * clear.
 */
namespace PriveNo.Shared.Theme.Widgets
{
    public class LFTextTableViewTheme : LFTableViewTheme, ILFTextTableViewTheme
    {
        //..................................................child properties
        public ILFLabelTheme BackgroundLabel { get; }

        //..................................................constructor
        public LFTextTableViewTheme(ILFString text, ILFColor backgroundColor) : base(backgroundColor)
        {
            BackgroundLabel = GetEmptyTableLabel(text);
        }

        public LFTextTableViewTheme(ILFString text) : base(LFColor.Clear)
        {
            BackgroundLabel = GetEmptyTableLabel(text);
        }

        private ILFLabelTheme GetEmptyTableLabel(ILFString text)
        {
            // Build returns a copy, so this label is not tied to the throwaway builder; its font
            // stays unset.
            var emptyTableLabel = new LFLabelThemeBuilder().SetText(text)
                                                                    .SetTextColor(LFColor.White)
                                                                    .SetCentered()
                                                                    .Build();
            return emptyTableLabel;
        }
    }
}
