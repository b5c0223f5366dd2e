/*
 * Base for the information page: it fixes the page id and the main background colour. The platform
 * controller type and the table content are left to subclasses, which must still implement
 * GetTableModel.
 */
using PriveNo.Shared.Models;
using PriveNo.Shared.Models.TableView;
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.App;
using PriveNo.Shared.Theme.Pages;
using PriveNo.Shared.Theme.Widgets;

namespace PriveNo.Shared.Controllers
{
    public abstract class InformationsController<T> : TableController<T>, IInformationsController<T> where T: IInformationsPlatformController
    {
        public override string PageId => "Informations";

        protected InformationsController(T platformController) : base(platformController)
        {

        }

        public override ITablePageTheme GetTheme()
        {
            return new TablePageTheme(LFTheme.Instance.ColorPalette.MainBackgroundColor);
        }
    }
}
