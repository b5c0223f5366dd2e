/*
 * Callbacks the shared pages use to reach the platform: the schedule one adds nothing to
 * ISchedulePlatformController, and the dome one receives each updated table model through
 * ContentUpdated.
 */
using PriveNo.Shared.Controllers;
using PriveNo.Shared.Models.TableView;
using PriveNo.Shared.PlatformControllers;

namespace SolvoRio.Shared.Pages;

public interface IAppSchedulePlatformController : ISchedulePlatformController
{
}

public interface IAppDomePlatformController : IBasePlatformController
{
    void ContentUpdated(ILFTableModel model);
}
