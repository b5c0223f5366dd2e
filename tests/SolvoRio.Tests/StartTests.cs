using System.Net;
using System.Text;

namespace SolvoRio.Tests;

[Collection("App")]
public class StartTests
{
    [Fact]
    public void TheLauncherShowsTheMainMenu()
    {
        var screen = TestApp.Restart().Screen();

        Assert.StartsWith("== MainMenuActivity", screen);
        foreach (var label in new[] { "PROGRAMMATION", "NOUVELLES", "PLAN", "ZONE D'ÉCOUTE", "DÔME", "INFOS" })
            Assert.Contains($"#imageTextButtonLabel \"{label}\"", screen);
        Assert.Contains("#mainMenuTopLogo image: images/main-menu-logo.png", screen);
    }

    [Fact]
    public void AppDisabledByItsStatus_ShowsTheAlert_AndOkClosesTheApp()
    {
        var port = TestApp.FreePort();
        using var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        _ = Task.Run(async () =>
        {
            while (listener.IsListening)
            {
                var context = await listener.GetContextAsync();
                await context.Response.OutputStream.WriteAsync(Encoding.UTF8.GetBytes("{\"appEnable\": false}"));
                context.Response.Close();
            }
        });
        Environment.SetEnvironmentVariable("APP_STATUS_URL", $"http://127.0.0.1:{port}/festival/data.json");
        try
        {
            var phone = TestApp.Restart();
            Assert.Contains("== dialog:  | Une erreur est survenue.", phone.Screen());

            Assert.Contains("(the app is closed)", phone.Execute("tap Ok"));
        }
        finally
        {
            Environment.SetEnvironmentVariable("APP_STATUS_URL", null);
        }
    }
}
