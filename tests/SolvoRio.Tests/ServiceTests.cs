/*
 * Tests of the service layer beneath the screens: the schedule fetcher's join, a Prismic fetcher's
 * fallback to its cache, the caching HTTP client and the JSON deserializer. Cache writes a JSON
 * body directly under a cache key, so fetchers that read from the cache see it without any server
 * request. The HTTP client test runs its own HttpListener on a free loopback port that answers
 * each request with a numbered body, which lets the test count how many requests arrived.
 */
using System.Net;
using PriveNo.Shared.Models;
using PriveNo.Shared.Services.Caching;
using PriveNo.Shared.Services.Clients;
using PriveNo.Shared.Services.Deserializers;
using SolvoRio.Shared;

namespace SolvoRio.Tests;

[Collection("App")]
public class ServiceTests
{
    public ServiceTests() => TestApp.Start();

    private static void Cache(string key, string json) => new CacheServiceBuilder().SetKey(key).Build().Create(json);

    [Fact]
    public void ScheduleFetcher_JoinsShowsToArtistsAndPlaces_DropsTheUnknown()
    {
        // The cache keys are the singular document types, and each body wraps its documents in a
        // results array.
        Cache("artist", """{"results":[{"id":"a1","data":{"name":[{"text":"Alaclair"}],"social_medias":[]}}]}""");
        Cache("place", """{"results":[{"id":"p1","data":{"name":[{"text":"Scène Loto"}],"place_type":"Scène","number":2}}]}""");
        Cache("show", """
            {"results":[
            {"id":"s1","data":{"title":[{"text":"Alaclair Ensemble"}],"artist":{"id":"a1"},"place":{"id":"p1"},"date":"2026-07-10T19:30:00"}},
            {"id":"s2","data":{"title":[{"text":"Nobody"}],"artist":{"id":"a9"},"place":{"id":"p1"},"date":"2026-07-10T20:00:00"}},
            {"id":"s3","data":{"title":[{"text":"Nowhere"}],"artist":{"id":"a1"},"place":{"id":"p9"},"date":"2026-07-10T21:00:00"}}]}
            """);

        // FetchCache reads only these cached entries. Show s2 points to an unknown artist and s3
        // to an unknown place, and both are dropped, leaving one joined show.
        var schedule = AppServiceFactory.Instance.ScheduleFetcher().FetchCache();

        var show = Assert.IsType<SolvoRio.Shared.Models.AppShow>(Assert.Single(schedule.Shows));
        // Scene comes out equal to the place name, and Number is taken from the place document.
        Assert.Equal(("Alaclair Ensemble", "Alaclair", "Scène Loto", 2), (show.Name, show.Artist.Name, show.Scene, show.Place.Number));
    }

    [Fact]
    public async Task PrismicFetcher_Offline_AnswersItsExpiredCache()
    {
        // A zero expiration delay makes the entry expired as soon as it is written.
        new CacheServiceBuilder().SetKey("place").SetExpirationDelay(TimeSpan.Zero).Build().Create("""{"results":[{"id":"p1","data":{"name":[{"text":"Scène Loto"}],"place_type":"Scène"}}]}""");
        // Offline points the app at a port where nothing listens, so the fetch fails and the
        // expired cache answers. The finally block restores the address for the other tests.
        TestApp.Online(false);
        try
        {
            Assert.Equal("Scène Loto", Assert.Single(await PriveNo.Shared.PriveNo.Instance.ServiceFactory.PlacesFetcher().Fetch()).Name);
        }
        finally { TestApp.Online(true); }
    }

    [Fact]
    public async Task CachedHttpClient_AnswersAValidCacheWithoutARequest_ForceAsksAgain()
    {
        var port = TestApp.FreePort();
        using var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        var requests = 0;
        _ = Task.Run(async () =>
        {
            while (listener.IsListening)
            {
                var context = await listener.GetContextAsync();
                // Interlocked is used because this loop runs on another thread while the test
                // reads the count.
                var body = System.Text.Encoding.UTF8.GetBytes("answer " + Interlocked.Increment(ref requests));
                await context.Response.OutputStream.WriteAsync(body);
                context.Response.Close();
            }
        });
        var client = new CachedHttpClient($"http://127.0.0.1:{port}/");
        var cache = new CacheServiceBuilder().SetKey("cached-client-test").Build();
        // Deleting first ensures an entry left by an earlier run cannot answer the first Get.
        cache.Delete();

        Assert.Equal("answer 1", await (await client.Get("data", cache)).ReadAsStringAsync());
        Assert.Equal("answer 1", await (await client.Get("data", cache)).ReadAsStringAsync());
        // The second Get was answered from the valid cache, so only one request reached the
        // listener.
        Assert.Equal(1, requests);
        // Forcing bypasses the valid cache, and the fresh answer replaces the cached body.
        Assert.Equal("answer 2", await (await client.Get("data", cache, true)).ReadAsStringAsync());
        Assert.Equal("answer 2", cache.GetAsString());

        listener.Stop();
        // With the listener stopped, the forced Get fails, and the cached body stays as it was
        // rather than being cleared.
        Assert.True((await client.Get("data", cache, true)).Failed);
        Assert.Equal("answer 2", cache.GetAsString());
    }

    [Fact]
    public void Deserializer_ABodyThatIsNotJson_GivesNoResults()
    {
        // A body that is not JSON yields an empty list instead of an exception.
        Assert.Empty(new Deserializer().DeserializeList<JsonNews>("<html>502 Bad Gateway</html>"));
    }
}
