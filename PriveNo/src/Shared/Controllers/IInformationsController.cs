/*
 * Informations screen contract: a table controller whose platform side must also be able to open
 * the credits and share-app pages.
 */
using PriveNo.Shared.PlatformControllers;

namespace PriveNo.Shared.Controllers
{
    public interface IInformationsController<T> : ITableController<T> where T : IInformationsPlatformController
    {
    }

    public interface IInformationsPlatformController : IBasePlatformController
    {
        void OpenCreditsPage();
        void OpenShareAppPage();
    }
}
