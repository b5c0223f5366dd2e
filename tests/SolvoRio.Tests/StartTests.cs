/*
 * Launch tests that restart the app and inspect its first screen dump. The second test makes the
 * status file served at APP_STATUS_URL report the app as disabled, and it restores the file in
 * finally because every test in the collection shares that file.
 */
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
        // Starting the app also initializes the analytics, push and settings libraries with the
        // application object.
        Assert.Same(Android.App.Application.Current, Firebase.FirebaseApp.InitializedWith);
        Assert.True(Firebase.Analytics.FirebaseAnalytics.CollectionEnabled);
        Assert.True(Pushwoosh.PushNotificationsManager.Instance.Registered);
        Assert.Same(Android.App.Application.Current, PriveNo.Shared.LFSettings.Instance.ApplicationContext);
    }

    [Fact]
    public void AppDisabledByItsStatus_ShowsTheAlert_AndOkClosesTheApp()
    {
        var status = Path.Combine(TestApp.Data, "festival", "data.json");
        File.WriteAllText(status, "{\"appEnable\": false}");
        try
        {
            var phone = TestApp.Restart();
            // While the status reports the app disabled, the main menu is replaced by an error
            // dialog, and tapping Ok closes the app.
            Assert.Contains("== dialog:  | Une erreur est survenue.", phone.Screen());

            Assert.Contains("(the app is closed)", phone.Execute("tap Ok"));
        }
        finally
        {
            File.WriteAllText(status, "{\"appEnable\": true}");
        }
    }
}
