/*
 * Table view theme holding an optional search bar theme. Constructors that run Initialize start
 * with a default SearchBarTheme, which is replaced when one is passed. The parameterless
 * constructor skips Initialize and instead sets a clear background, leaving SearchBarTheme unset.
 */
namespace PriveNo.Shared.Theme.Widgets
{
    public class LFTableViewTheme : WidgetTheme, ILFTableViewTheme
    {
        //..................................................child properties
        public ILFSearchBarTheme SearchBarTheme { get; set; }

        //..................................................constructor
        public LFTableViewTheme() : base()
        {
            BackgroundColor = LFColor.Clear;
        }
        public LFTableViewTheme(ILFColor backgroundColor) : base(backgroundColor)
        {
            Initialize();
        }
        public LFTableViewTheme(ILFSearchBarTheme searchBarTheme) : base()
        {
            Initialize();

            // Assigned after Initialize so the passed search bar replaces the default one.
            SearchBarTheme = searchBarTheme;
        }
        public LFTableViewTheme(ILFColor backgroundColor, ILFSearchBarTheme searchBarTheme) : base(backgroundColor)
        {
            Initialize();

            SearchBarTheme = searchBarTheme;
        }

        private void Initialize()
        {
            SearchBarTheme = new SearchBarTheme();
        }
    }
}
