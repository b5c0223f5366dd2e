/*
 * Integration tests that write three Prismic document sets (artists, places, shows) as JSON files,
 * restart the app and check that the schedule fetcher joins each show to its artist and place by
 * id. The constants use single quotes, which TestApp.Documents turns into double quotes before
 * writing. Festival has to run before Restart so that the new app process reads these documents.
 * The second test rewrites one show after the app has started, then checks that the old ref is
 * refused and that a forced fetch loads the new content.
 */
using SolvoRio.Shared;
using SolvoRio.Shared.Models;

namespace SolvoRio.Tests;

[Collection("App")]
public class PrismicTests
{
    /// <summary>
    /// Other tests patch this text by exact string replacement, so the empty social_medias of a1
    /// directly followed by the start of a2 must stay as written.
    /// </summary>
    public const string Artists = "[{'id':'a1','type':'artist','data':{'name':[{'text':'Alaclair'}],'subtext':[{'text':'Hip-hop'}],'social_medias':[]}},{'id':'a2','type':'artist','data':{'name':[{'text':'Lisa LeBlanc'}],'social_medias':[]}}]";
    public const string Places = "[{'id':'p1','type':'place','data':{'name':[{'text':'Scène Loto'}],'place_type':'Scène','number':1,'coordinate':{'latitude':46.81,'longitude':-71.21}}},{'id':'p2','type':'place','data':{'name':[{'text':'Chapiteau'}],'place_type':'Scène','number':2,'coordinate':{'latitude':46.82,'longitude':-71.22}}}]";
    /// <summary>
    /// Show s1 has a ticket URL and s2 is marked free, and the detail screen labels its ticket
    /// button from these. ProgrammationTests adds a third show by trimming the closing bracket.
    /// </summary>
    public const string Shows = "[{'id':'s1','type':'show','data':{'title':[{'text':'Alaclair Ensemble'}],'artist':{'id':'a1'},'place':{'id':'p1'},'date':'2030-07-09T21:00:00','ticket':{'url':'https://billets.example/alaclair'}}},{'id':'s2','type':'show','data':{'title':[{'text':'Lisa LeBlanc'}],'artist':{'id':'a2'},'place':{'id':'p2'},'date':'2030-07-10T19:00:00','is_free':true}}]";

    public static void Festival()
    {
        TestApp.Documents("artists", Artists);
        TestApp.Documents("places", Places);
        TestApp.Documents("shows", Shows);
    }

    [Fact]
    public async Task ScheduleFetcher_FetchesTheShowsJoined_ThenAnswersTheSameFromTheCache()
    {
        Festival();
        TestApp.Restart();

        // Fetch(true) forces a network fetch, and FetchCache then reads only what that fetch
        // stored, so both schedules must list the same two shows in date order.
        var schedule = await AppServiceFactory.Instance.ScheduleFetcher().Fetch(true);
        var cached = AppServiceFactory.Instance.ScheduleFetcher().FetchCache();

        foreach (var shows in new[] { schedule.Shows, cached.Shows })
        {
            var lines = shows.Cast<AppShow>().Select(s => $"{s.Name} | {s.Artist.Name} | {s.Place.Name} | {s.FormattedDateTime}");
            Assert.Equal(new[] { "Alaclair Ensemble | Alaclair | Scène Loto | 9 juillet 2030, 21h00", "Lisa LeBlanc | Lisa LeBlanc | Chapiteau | 10 juillet 2030, 19h00" }, lines);
        }
    }

    [Fact]
    public async Task AStaleRefIsRefused_AForcedFetchRefreshesTheRefAndGetsTheNewContent()
    {
        Festival();
        TestApp.Restart();
        var configuration = PriveNo.Shared.PriveNo.Instance.Configuration.PrismicConfiguration;
        // The show file is rewritten after the app has started, so the content behind the app's
        // current ref no longer matches the documents.
        TestApp.Documents("shows", Shows.Replace("'Lisa LeBlanc'}],'artist'", "'Lisa LeBlanc en duo'}],'artist'"));

        using var client = new HttpClient();
        // A query made under the ref carried in configuration.URL is expected to get a 400 from
        // the server now that the documents have changed.
        Assert.Equal(System.Net.HttpStatusCode.BadRequest, (await client.GetAsync(configuration.URL + "&q=%5B%5Bat(document.type%2C%22show%22)%5D%5D")).StatusCode);

        // The forced fetch can only see the renamed show if it first gets a new ref instead of
        // repeating the refused query.
        var schedule = await AppServiceFactory.Instance.ScheduleFetcher().Fetch(true);
        Assert.Contains("Lisa LeBlanc en duo", schedule.Shows.Select(s => s.Name));
    }
}
