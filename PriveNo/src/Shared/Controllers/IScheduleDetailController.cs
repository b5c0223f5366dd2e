/*
 * Schedule detail contract: the controller exposes the show it displays, typed by T, and its
 * platform side can open the map at a place.
 */
using PriveNo.Shared.Models;
using PriveNo.Shared.PlatformControllers;
using PriveNo.Shared.Theme.Pages;

namespace PriveNo.Shared.Controllers
{
    public interface IScheduleDetailController<T> : IBaseController<IScheduleDetailPageTheme, IScheduleDetailPlatformController> where T : IShow
    {
        T Show { get; }
    }

    public interface IScheduleDetailPlatformController : IBasePlatformController
    {
        void OpenMap(IPlace place);
    }
}
