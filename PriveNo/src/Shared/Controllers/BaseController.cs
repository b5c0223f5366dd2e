/*
 * Generic base for page controllers: keeps the platform controller passed at construction and
 * leaves the page id and theme to each subclass.
 */
using System.Runtime.CompilerServices;
using PriveNo.Shared.PlatformControllers;
using PriveNo.Shared.Theme.Pages;

namespace PriveNo.Shared.Controllers
{
    public abstract class BaseController<T, U> : IBaseController<T, U> where T : IPageTheme where U : IBasePlatformController
	{
		public abstract string PageId { get; }

		public abstract T GetTheme();

        public U PlatformController { get; }

		protected BaseController(U platformController)
        {
			this.PlatformController = platformController;
        }
    }
}
