/*
 * Abstract base for a show detail page: keeps the show passed at construction as a read-only
 * property, fixes the page id and leaves theme building to subclasses.
 */
using PriveNo.Shared.Models;
using PriveNo.Shared.PlatformControllers;
using PriveNo.Shared.Theme.Pages;

namespace PriveNo.Shared.Controllers
{
    public abstract class ScheduleDetailController<T> : BaseController<IScheduleDetailPageTheme, IScheduleDetailPlatformController>, IScheduleDetailController<T> where T : IShow
	{
        public override string PageId => "ScheduleDetail";

        public T Show { get; }

        public ScheduleDetailController(IScheduleDetailPlatformController platformController, T show) : base(platformController)
        {
            Show = show;
        }
    }
}
