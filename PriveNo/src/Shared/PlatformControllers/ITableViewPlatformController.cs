/*
 * Platform controllers for table screens, which receive updated table models. The news variant
 * adds nothing.
 */
using PriveNo.Shared.Models.TableView;
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.Widgets;

namespace PriveNo.Shared.PlatformControllers
{
    public interface ITableViewPlatformController : IBasePlatformController
    {
        void ModelUpdated(ILFTableModel model);
    }

    public interface INewsPlatformController : ITableViewPlatformController
    {
    }
}
