/*
 * Declares the main menu controller contract and an abstract base for it. The base fixes the page
 * id to "MainMenu" and passes the platform controller to BaseController, leaving GetTheme to
 * subclasses.
 */
using PriveNo.Shared.Controllers;
using PriveNo.Shared.PlatformControllers;
using PriveNo.Shared.Theme.Pages;

namespace PriveNo.Shared.Controllers
{
    public interface IMainMenuController : IBaseController<IMainMenuPageTheme, IMainMenuPlatformController>
	{

    }


    public abstract class MainMenuController : BaseController<IMainMenuPageTheme, IMainMenuPlatformController>, IMainMenuController
    {
        public override string PageId => "MainMenu";

        public MainMenuController(IMainMenuPlatformController platformController) : base(platformController)
        {
            
        }
    }
}
