/*
 * Schedule detail controller for app shows, which builds its page theme from the platform
 * controller and the show it was given.
 */
using SolvoRio.Shared.Models;
using PriveNo.Shared.Controllers;
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.Pages;

namespace SolvoRio.Shared.Pages
{
    public class AppScheduleDetailController : ScheduleDetailController<IAppShow>
    {
        public AppScheduleDetailController(IScheduleDetailPlatformController platformController, IAppShow show) : base(platformController, show) { }

        public override IScheduleDetailPageTheme GetTheme()
        {
            return new AppScheduleDetailPageTheme(PlatformController, Show);
        }
    }
}
