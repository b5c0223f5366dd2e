using System.Reflection;
using Android.App;
using Android.Content;
using PriveNo.Droid.Activities;
using PriveNo.Droid.Views;
using PriveNo.Shared.Theme;
using PriveNo.Shared.Theme.Widgets;

namespace SolvoRio.Tests;

[Collection("App")]
public class PagesTests
{
    [Fact]
    public void News_NewestFirst_ALinkOpensInTheWebPage_APdfThroughTheViewer()
    {
        // The second news item is published later and has no link. The first links to a PDF.
        TestApp.Documents("news", "[{'id':'n1','type':'news','first_publication_date':'2030-05-02T09:05:00+0000','data':{'title':[{'text':'Plan du site'}],'text':[{'text':'Le plan en PDF.'}],'link':{'url':'https://festival.example/plan.pdf'}}},"
            + "{'id':'n2','type':'news','first_publication_date':'2030-06-20T14:30:00+0000','data':{'title':[{'text':'Horaire en ligne'}],'text':[{'text':'Consultez-le.'}]}}]");
        var phone = TestApp.Restart();

        var news = phone.Execute("tap NOUVELLES");
        // The later item is listed first.
        Assert.Equal(new[] { "Horaire en ligne", "Plan du site" }, TestApp.Texts(news, "newsCellTitleTextView"));
        // A news item without a link opens NewsActivity.
        Assert.Equal("== NewsActivity", phone.Execute("tap Horaire en ligne").Split('\n')[0]);

        // The PDF opens in the web page through a document viewer URL that carries the PDF's URL.
        Assert.Contains("web: http://docs.google.com/gview?embedded=true&url=https://festival.example/plan.pdf", phone.Execute("tap Plan du site"));
        // Back returns to the news screen that was on top before the PDF.
        Assert.Equal("== NewsActivity", phone.Execute("back").Split('\n')[0]);
    }

    [Fact]
    public void ZoneDEcoute_ShowsThePlaylistInTheTemplate()
    {
        TestApp.Documents("spotify", "[{'id':'sp','type':'spotify','data':{'link':{'url':'https://open.spotify.com/playlist/37i9dQZF1?si=abc'}}}]");
        var phone = TestApp.Restart();
        var page = phone.Execute("tap ZONE D'ÉCOUTE");

        Assert.StartsWith("== WebActivity", page);
        // The playlist URL becomes its embed form with the query dropped:
        // ".../playlist/37i9dQZF1?si=abc" gives ".../embed/playlist/37i9dQZF1".
        Assert.Contains("src=\"https://open.spotify.com/embed/playlist/37i9dQZF1\"", page);
        Assert.Contains("background-color: #E8BC20;", page);

        // offline, each time: the playlist from the cache
        TestApp.Online(false);
        // The finally block turns the connection back on, so later tests in the collection do not
        // start offline.
        try
        {
            // Two rounds check that the cached playlist keeps being served, not just once after
            // going offline.
            for (var time = 0; time < 2; time++)
            {
                phone.Execute("back");
                Assert.Contains("embed/playlist/37i9dQZF1", phone.Execute("tap ZONE D'ÉCOUTE"));
            }
        }
        finally { TestApp.Online(true); }
    }

    [Fact]
    public void WebPage_ReloadsWhenItComesBack_StartsWithoutItsThemeWhenRestored()
    {
        var phone = TestApp.Restart();
        phone.Execute("tap INFOS");
        const string faq = "web: https://www.festival.example/infos-pratiques/faq/";
        Assert.Contains(faq, phone.Execute("tap FAQ"));

        // Another activity is put over the web page. On back, the page shows its FAQ URL again.
        Host.StartActivity(new Intent(Application.Current, typeof(CreditsActivity)));
        phone.Wait();
        Assert.Contains(faq, phone.Execute("back"));

        // restored by the system in a new process: the theme it was started with is gone
        typeof(WebActivity).GetProperty("TopBarTheme", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        Host.StartActivity(new Intent(Application.Current, typeof(WebActivity)).PutExtra("URL_EXTRA_KEY", "https://festival.example/"));
        var restored = phone.Execute("wait");
        Assert.Contains("#topBarBackButton", restored);
        Assert.Contains("web: https://festival.example/", restored);

        // opened with the caller's own top bar and style
        Host.Run(() => ((BaseActivity)Host.Top).OpenUrl("https://festival.example/billets", new TopBarTheme(() => { }, LFImage.None, new LFString("Billets")), "p { color: red; }"));
        Assert.Contains("#topBarTitle \"Billets\"", phone.Execute("wait"));
        Assert.Equal("p { color: red; }", Host.Top.Intent.GetStringExtra("CUSTOMCSS_EXTRA_KEY"));
    }

    [Fact]
    public void RemoteImage_AViewShowsTheLastImageAskedFor_NotASlowerEarlierOne()
    {
        var phone = TestApp.Restart();
        using var slow = new ManualResetEventSlim();
        // The server answers each request with its path. It holds the answer for /old.png until
        // slow is set.
        var (listener, url) = LibraryTests.Listen(request => { if (request.Url.AbsolutePath == "/old.png") slow.Wait(); return request.Url.AbsolutePath; });
        using (listener)
        {
            var view = new LFImageView(Host.Top);
            Host.Run(() =>
            {
                view.SetTheme(new LFRemoteImageViewTheme(url + "/old.png"));
                // Two themes are set in a row; the request for the first is held back.
                view.SetTheme(new LFRemoteImageViewTheme(url + "/new.png"));
            });
            string Shown() => view.Image is LFImageData data ? new StreamReader(data.GetStream()).ReadToEnd() : null;
            // The newer image shows up while the older request is still blocked.
            Assert.True(SpinWait.SpinUntil(() => Shown() == "/new.png", TimeSpan.FromSeconds(10)));
            // Releasing the old answer late must not replace the image shown.
            slow.Set();
            phone.Wait();
            Assert.Equal("/new.png", Shown());
        }
    }

    [Fact]
    public void Dome_ShowsItsTextAndBothImages()
    {
        Directory.CreateDirectory(Path.Combine(TestApp.Data, "images"));
        // Both dome images point at this one copied placeholder. The second adds "?2", so the two
        // URLs differ.
        File.Copy(Path.Combine(AppContext.BaseDirectory, "Assets", "images", "placeholder.png"), Path.Combine(TestApp.Data, "images", "dome.png"), true);
        TestApp.Documents("dome", "[{'id':'d','type':'dome','data':{'text':[{'text':'Le Dôme.'},{'text':'Entrée libre.'}],'images':["
            + "{'image':{'url':'/images/dome.png','dimensions':{'width':1,'height':1}}},{'image':{'url':'/images/dome.png?2','dimensions':{'width':1,'height':1}}}]}}]");

        var dome = TestApp.Restart().Execute("tap DÔME");

        // The paragraphs are joined by a blank line, which Describe prints as an escaped "\n\n".
        Assert.Contains("#textCellTextView \"Le Dôme.\\n\\nEntrée libre.\"", dome);
        // Each image cell reports a 1x1 PNG.
        Assert.Equal(2, dome.Split('\n').Count(line => line.Contains("#imageCellImageView image: png 1x1")));
    }

    [Fact]
    public void Infos_ARowOpensItsUrl_CreditsShowTheManifestVersion()
    {
        var phone = TestApp.Restart();
        phone.Execute("tap INFOS");

        Assert.Contains("web: https://www.festival.example/le-festival/partenaires/", phone.Execute("tap Partenaires"));
        phone.Execute("back");
        var credits = phone.Execute("tap Crédits");
        // The credit rows in order: app version, build, library version, then the developer
        // heading and name.
        Assert.Equal(new[] { "Version 2.3.0", "Build 12", "Lib 1.0.0.0", "Développeur", "Alex Martin" }, TestApp.Texts(credits, "textCellTextView"));
    }
}
