/*
 * Share-app screen contract: a table controller with an extra table-model getter. Its platform
 * side adds no members to the base interface.
 */
using PriveNo.Shared.Models.TableView;
using PriveNo.Shared.PlatformControllers;
using PriveNo.Shared.Theme.Pages;

namespace PriveNo.Shared.Controllers
{
    public interface IShareAppController : ITableController<IShareAppPlatformController>
    {
        ILFTableModel GetTableViewModel();
    }

    public interface IShareAppPlatformController : IBasePlatformController
    {

    }
}
