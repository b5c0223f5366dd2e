/*
 * Schedule list page in the primary colour with a search bar, labelled "Recherche", that reports
 * each text change through the given callback, and a filter icon in the top bar's right slot that
 * invokes the sorting callback.
 */
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.App;
using PriveNo.Shared.Theme.Pages;
using PriveNo.Shared.Theme.Widgets;

namespace SolvoRio.Shared.Pages
{
    class AppSchedulePageTheme : TablePageTheme
    {
        public AppSchedulePageTheme(System.Action backAction, System.Action sortingButtonPressed, System.Action<string> searchTextChanged)
        {
            BackgroundColor = Resources.AppColor.PrimaryColor;
            TableViewTheme = new LFTableViewTheme(new SearchBarTheme(BackgroundColor, LFColor.White, new LFString("Recherche"), searchTextChanged));
            TopBarTheme.SetTopBarRightButtonTheme(new LFImageButtonTheme(sortingButtonPressed, new LFImageViewTheme(LFTheme.Instance.ImageSet.ScheduleFilterIcon, LFImageScaleType.None)));
        }
    }
}
