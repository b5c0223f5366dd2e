/*
 * Credits page controller: a table controller over a platform interface that adds no members.
 */
using PriveNo.Shared.PlatformControllers;

namespace PriveNo.Shared.Controllers
{
    public interface ICreditsController : ITableController<ICreditsPlatformController>
    {
    }

    public interface ICreditsPlatformController : IBasePlatformController
    {
    }
}
