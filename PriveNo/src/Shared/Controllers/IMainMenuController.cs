/*
 * Platform side of the main menu: one callback for each of nine buttons, plus a method that
 * returns Spotify file content as a string.
 */
using PriveNo.Shared.PlatformControllers;

namespace PriveNo.Shared.Controllers
{
    public interface IMainMenuPlatformController : IBasePlatformController
    {
        string GetSpotifyFileContent();
        void Button1Pressed();
        void Button2Pressed();
        void Button3Pressed();
        void Button4Pressed();
        void Button5Pressed();
        void Button6Pressed();
        void Button7Pressed();
        void Button8Pressed();
        void Button9Pressed();
    }
}
