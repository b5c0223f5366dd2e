/*
 * Platform side of the schedule screen: it receives updated table models, shows or dismisses a
 * themed filter alert, and opens a show's detail page.
 */
using PriveNo.Shared.Models;
using PriveNo.Shared.Models.TableView;
using PriveNo.Shared.PlatformControllers;
using PriveNo.Shared.Theme.Pages;
using PriveNo.Shared.Theme.Widgets;

namespace PriveNo.Shared.Controllers
{
    public interface ISchedulePlatformController : IBasePlatformController
    {
        void ScheduleUpdated(ILFTableModel model);
        void ShowFilterAlertController(IAlertControllerTheme alertControllerTheme);
        void DismissFilterAlertController();
        void NavigateToShowDetail(IShow show);
    }
}
