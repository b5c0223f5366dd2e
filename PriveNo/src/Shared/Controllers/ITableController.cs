/*
 * Controller for a table page: it fixes the theme type to ITablePageTheme and supplies the table
 * model.
 */
using PriveNo.Shared.Models.TableView;
using PriveNo.Shared.PlatformControllers;
using PriveNo.Shared.Theme.Pages;

namespace PriveNo.Shared.Controllers
{
    public interface ITableController<T> : IBaseController<ITablePageTheme, T> where T : IBasePlatformController
    {
        ILFTableModel GetTableModel();
    }
}
