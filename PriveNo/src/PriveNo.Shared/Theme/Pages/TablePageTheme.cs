/*
 * Top-bar page theme carrying a table view theme, which by default is a new LFTableViewTheme with
 * a clear background; subclasses may replace it.
 */
using PriveNo.Shared.Theme.Widgets;

namespace PriveNo.Shared.Theme.Pages
{
    public class TablePageTheme : TopBarPageTheme, ITablePageTheme
    {
        //..................................................child properties
        public ILFTableViewTheme TableViewTheme { get; protected set; } = new LFTableViewTheme();

        //..................................................constructor
        public TablePageTheme() : base() { }
        public TablePageTheme(ILFColor backgroundColor) : base(backgroundColor) { }
    }
}
