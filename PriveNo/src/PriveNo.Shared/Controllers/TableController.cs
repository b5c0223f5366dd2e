/*
 * Generic base for table pages. It pins the page theme type to ITablePageTheme, passes the
 * platform controller up to BaseController, and requires subclasses to build the table model.
 */
using PriveNo.Shared.Models.TableView;
using PriveNo.Shared.PlatformControllers;
using PriveNo.Shared.Theme.Pages;
using PriveNo.Shared.Theme.Widgets;

namespace PriveNo.Shared.Controllers
{
    public abstract class TableController<T> : BaseController<ITablePageTheme, T>, ITableController<T>
        where T : IBasePlatformController
    {
        public TableController(T platformController) : base(platformController)
        {

        }

        public abstract ILFTableModel GetTableModel();
    }
}
