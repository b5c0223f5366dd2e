/*
 * Page theme for the dome page, with the primary app colour as background and a default table view
 * theme.
 */
using SolvoRio.Shared.Resources;
using PriveNo.Shared.Theme.Pages;
using PriveNo.Shared.Theme.Widgets;

namespace SolvoRio.Shared.Pages;

class AppDomePageTheme : TablePageTheme
{
    public AppDomePageTheme(Action backAction)
    {
        BackgroundColor = AppColor.PrimaryColor;
        TableViewTheme = new LFTableViewTheme();
    }
}
