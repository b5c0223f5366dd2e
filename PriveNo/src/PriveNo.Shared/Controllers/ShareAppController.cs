/*
 * Base for the share-app table page. Concrete subclasses must supply GetTableViewModel, declared
 * here, and also GetTableModel, inherited from TableController, since neither has a body.
 */
using PriveNo.Shared.Controllers;
using PriveNo.Shared.Models;
using PriveNo.Shared.Models.TableView;
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.App;
using PriveNo.Shared.Theme.Pages;

namespace PriveNo.Shared.Controllers
{
    public abstract class ShareAppController : TableController<IShareAppPlatformController>, IShareAppController
    {
        public ShareAppController(IShareAppPlatformController platformController) : base(platformController)
        {
        }

        public abstract ILFTableModel GetTableViewModel();
    }
}
