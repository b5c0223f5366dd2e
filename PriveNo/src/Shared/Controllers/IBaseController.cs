/*
 * Common controller contract: a page id, a typed page theme and the platform controller it works
 * with.
 */
using PriveNo.Shared.PlatformControllers;
using PriveNo.Shared.Theme.Pages;

namespace PriveNo.Shared.Controllers
{
    public interface IBaseController<T, U> where T : IPageTheme where U : IBasePlatformController
    {
        U PlatformController { get; }
        string PageId { get; }
        T GetTheme();
    }
}
