/*
 * Platform controller that is notified when a push arrives.
 */
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.Widgets;

namespace PriveNo.Shared.PlatformControllers
{
    public interface IPushPlatformController : IBasePlatformController
    {
        void OnPushReceived();
    }
}
