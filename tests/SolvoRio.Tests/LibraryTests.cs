using System.Net;
using Android.App;
using Android.Content;
using PriveNo.Droid.Activities;
using PriveNo.Shared.Configurations;
using PriveNo.Shared.Controllers;
using PriveNo.Shared.Models;
using PriveNo.Shared.Services.Caching;
using PriveNo.Shared.Services.Clients;
using PriveNo.Shared.Services.Fetchers;
using PriveNo.Shared.Services.Logger;
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.App;
using PriveNo.Shared.Theme.Pages;
using PriveNo.Shared.Theme.Widgets;

namespace SolvoRio.Tests;

/// <summary>The library parts that no SolvoRio page uses, each through a small caller written as a festival app would.</summary>
[Collection("App")]
public class LibraryTests
{
    /// <summary>
    /// A SocialMediasActivity as an app would declare it: it only supplies the controller and
    /// footer id the base class asks for.
    /// </summary>
    public class FestivalSocialMediasActivity : SocialMediasActivity
    {
        private Controller SocialMedias;
        /// <summary>
        /// The controller is created on the first call and kept, so every later call returns the
        /// same instance.
        /// </summary>
        protected override ISocialMediasController GetController() => SocialMedias ??= new Controller(this);
        protected override int GetFooterId() => PriveNo.Droid.Resource.Id.socialMediasFooterView;

        private class Controller : SocialMediasController
        {
            public Controller(ISocialMediasPlatformController platformController) : base(platformController) { }
            /// <summary>
            /// The order of these three URLs decides which one belongs to button 1, 2 and 3 in the
            /// test below.
            /// </summary>
            protected override SocialMedia[] SocialMedias() => new[] { new SocialMedia("https://facebook.com/festival"), new SocialMedia("https://instagram.com/festival"), new SocialMedia("https://tiktok.com/@festival") };
            /// <summary>
            /// The theme's actions are the base controller's SocialMedia1Selected to
            /// SocialMedia3Selected, so tapping a button calls the matching method.
            /// </summary>
            public override ISocialMediasPageTheme GetTheme() => new Theme(SocialMedia1Selected, SocialMedia2Selected, SocialMedia3Selected);
        }

        private class Theme : SocialMediasPageTheme
        {
            public Theme(Action first, Action second, Action third)
            {
                // Each highlighted title is the plain title in square brackets, which lets the
                // test read the selected button off the screen text. At start, the first button
                // shows its bracketed title and the other two show plain ones.
                static LFButtonTheme Button(Action action, string title) => new(action, LFTheme.Instance.FontCatalogue.BoldFontOfSize(14), LFColor.White, LFColor.Black, new LFString(title));
                (SocialMedia1Button, SocialMedia1HighlightedButton) = (Button(first, "Facebook"), Button(first, "[Facebook]"));
                (SocialMedia2Button, SocialMedia2HighlightedButton) = (Button(second, "Instagram"), Button(second, "[Instagram]"));
                (SocialMedia3Button, SocialMedia3HighlightedButton) = (Button(third, "TikTok"), Button(third, "[TikTok]"));
            }
        }
    }

    [Fact]
    public void SocialMediasPage_LoadsEachWebView_ATabShowsItsOwnAlone()
    {
        var phone = TestApp.Restart();
        // The test's subclass is started straight on Host. Wait lets it lay out before the screen
        // is read.
        Host.StartActivity(new Intent(Application.Current, typeof(FestivalSocialMediasActivity)));
        phone.Wait();

        var page = phone.Screen();
        // On first show the first button is highlighted, and all three web views already carry
        // their URLs.
        Assert.Equal(new[] { "[Facebook]", "Instagram", "TikTok" }, TestApp.Texts(page, "socialMediasButton1", "socialMediasButton2", "socialMediasButton3"));
        foreach (var url in new[] { "facebook.com/festival", "instagram.com/festival", "tiktok.com/@festival" })
            Assert.Contains("web: https://" + url, page);

        var second = phone.Execute("tap Instagram");
        Assert.Equal(new[] { "Facebook", "[Instagram]", "TikTok" }, TestApp.Texts(second, "socialMediasButton1", "socialMediasButton2", "socialMediasButton3"));
        // Only WebView rows are kept, with the "WebView #" prefix cut off. Describe skips hidden
        // views, so after the tap exactly one row must remain: the second web view with its own
        // URL.
        Assert.Equal(new[] { "socialMediasWebView2 web: https://instagram.com/festival" }, second.Split('\n').Where(l => l.Contains("WebView #")).Select(l => l.Trim().Substring("WebView #".Length)));
    }

    /// <summary>
    /// An empty subclass gives the test a concrete activity to start.
    /// </summary>
    public class FestivalFragmentActivity : BaseFragmentActivity { }

    [Fact]
    public void FragmentActivityAlert_OkRunsTheCallback()
    {
        var phone = TestApp.Restart();
        Host.StartActivity(new Intent(Application.Current, typeof(FestivalFragmentActivity)));
        phone.Wait();
        var closed = false;
        // ShowAlert runs on Host's thread through Host.Run. Its callback sets a local that the
        // test checks after the tap.
        Host.Run(() => ((FestivalFragmentActivity)Host.Top).ShowAlert("Merci", () => closed = true));
        phone.Wait();

        // The alert has no title, so Screen prints an empty title followed by " | " and the
        // message.
        Assert.Contains("== dialog:  | Merci", phone.Screen());
        // A dialog is open, so Phone.Tap hands "Ok" to the dialog rather than to the views.
        phone.Execute("tap Ok");
        Assert.True(closed);
    }

    /// <summary>
    /// Gives APIHttpClient its base URL.
    /// </summary>
    private class Api : IURLConfiguration
    {
        public string URL { get; init; }
    }

    /// <summary>
    /// Listens on a free loopback port and answers each request with the callback's text as UTF-8.
    /// Each request is answered on its own task, so one held answer does not block others; the
    /// RemoteImage test in PagesTests relies on this. Callers stop the listener by disposing it.
    /// </summary>
    internal static (HttpListener, string) Listen(Func<HttpListenerRequest, string> answer)
    {
        var url = $"http://127.0.0.1:{TestApp.FreePort()}";
        var listener = new HttpListener();
        listener.Prefixes.Add(url + "/");
        listener.Start();
        _ = Task.Run(async () =>
        {
            while (listener.IsListening)
            {
                var context = await listener.GetContextAsync();
                _ = Task.Run(async () =>
                {
                    await context.Response.OutputStream.WriteAsync(System.Text.Encoding.UTF8.GetBytes(answer(context.Request)));
                    context.Response.Close();
                });
            }
        });
        return (listener, url);
    }

    [Fact]
    public void EventLogger_PutsTheEventsJsonToTheApiLog()
    {
        var received = new TaskCompletionSource<string>();
        // TrySetResult keeps only the first request's method, path and body.
        var (listener, url) = Listen(request => { received.TrySetResult($"{request.HttpMethod} {request.Url.AbsolutePath} {new StreamReader(request.InputStream).ReadToEnd()}"); return ""; });
        using (listener)
        {
            // With the base URL ending in "/api", the log call is expected to arrive at
            // "/api/log".
            new EventLogger(new APIHttpClient(new Api { URL = url + "/api" })).Log(ButtonClickedLogEvent.Create("Schedule", "filter", new DateTime(2030, 7, 9, 21, 0, 0), "Date"));

            // The request may arrive after Log returns, so the test waits up to ten seconds for
            // it.
            Assert.True(received.Task.Wait(TimeSpan.FromSeconds(10)));
            // The assertion fixes the HTTP verb, the JSON field order and a timestamp written
            // without an offset.
            Assert.Equal("PUT /api/log {\"ButtonId\":\"filter\",\"Parameter\":\"Date\",\"StringType\":\"ButtonClicked\",\"Timestamp\":\"2030-07-09T21:00:00\",\"PageId\":\"Schedule\"}", received.Task.Result);
        }
    }

    private class VersionFetcher : ModelVersionFetcher
    {
        public VersionFetcher(IAPIHttpClient client) : base(client, new CacheServiceBuilder()) { }
        /// <summary>
        /// Path of the version resource the model fetcher consults.
        /// </summary>
        protected override string Path => "/version";
    }

    private class LineupFetcher : ModelFetcher<List<string>>
    {
        public LineupFetcher(IAPIHttpClient client) : base(client, new CacheServiceBuilder(), new VersionFetcher(client)) { }
        protected override string Path => "/lineup";
        /// <summary>
        /// The lineup body is split on commas, for example "a,b" gives ["a", "b"].
        /// </summary>
        protected override List<string> ParseResponse(string serializedResponse) => serializedResponse.Split(',').ToList();
    }

    [Fact]
    public async Task ModelFetcher_FetchesTheRemoteModelOnlyWhenItsVersionIsNewer()
    {
        TestApp.Restart();
        var (version, lineup, lineupRequests) = ("1", "Alaclair,Lisa", 0);
        // The listener answers "/version" with the current version. Any other path gets the
        // current lineup and increments the lineup request count.
        var (listener, url) = Listen(request => request.Url.AbsolutePath == "/version" ? version : (++lineupRequests > 0 ? lineup : ""));
        using (listener)
        {
            var fetcher = new LineupFetcher(new APIHttpClient(new Api { URL = url }));

            Assert.Equal(new[] { "Alaclair", "Lisa" }, await fetcher.Fetch());
            // A second fetch while the version is unchanged must not request the lineup again, so
            // the count stays at 1.
            Assert.Equal(new[] { "Alaclair", "Lisa" }, await fetcher.Fetch());
            Assert.Equal(1, lineupRequests);

            (version, lineup) = ("2", "Alaclair,Lisa,Zébulon");
            // Raising the version to "2" makes the next fetch request the lineup again, so the
            // count goes to 2.
            Assert.Equal(new[] { "Alaclair", "Lisa", "Zébulon" }, await fetcher.Fetch());
            Assert.Equal(2, lineupRequests);

            // With the listener stopped, both Fetch(true) and FetchCache still give the last
            // lineup received.
            listener.Stop();
            Assert.Equal(new[] { "Alaclair", "Lisa", "Zébulon" }, await fetcher.Fetch(true));
            Assert.Equal(new[] { "Alaclair", "Lisa", "Zébulon" }, fetcher.FetchCache());
        }
    }
}
