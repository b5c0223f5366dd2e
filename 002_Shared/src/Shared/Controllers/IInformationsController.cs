using PriveNo.Shared.PlatformControllers;

namespace PriveNo.Shared.Controllers
{
    public interface IInformationsPlatformController : IBasePlatformController
    {
        void OpenCreditsPage();
        void OpenShareAppPage();
    }
}
