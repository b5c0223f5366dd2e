/*
 * Operations every platform controller offers to shared code: vibration, and alerts with plain or
 * ILFString text and an optional completion callback. It can also open a URL with a top bar theme
 * and optional CSS, or show raw HTML, and it can navigate back and close the app.
 */
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.Widgets;
using System;

namespace PriveNo.Shared.PlatformControllers
{
    public interface IBasePlatformController
    {
        void Vibrate();
        void ShowAlert(string message, Action callback = null);
        void ShowAlert(string title, string message, Action callback = null);
        void ShowAlert(ILFString message, Action callback = null);
        void ShowAlert(ILFString title, ILFString message, Action callback = null);
        void OpenUrl(string url, ITopBarTheme theme, string customCss = null);
        void OpenHtml(string html);
        void NavigateBack();
        void CloseApp();
    }
}
