using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.Widgets;
using System;

namespace PriveNo.Shared.PlatformControllers
{
    public interface IBasePlatformController
    {
        void Vibrate();
        void ShowAlert(string message, Action callback = null);
        void ShowAlert(string titre, string message, Action callback = null);
        void ShowAlert(ILFString message, Action callback = null);
        void ShowAlert(ILFString titre, ILFString message, Action callback = null);
        void OpenUrl(string url, ITopBarTheme theme, string customCss = null);
        void OpenHtml(string htmlFile);
        void NavigateBack();
        void CloseApp();
    }
}
