using Device;
using Prismic;
using System.Reflection;
using SolvoRio.Shared;
using PriveNo.Shared.Models;
using PriveNo.Shared.Models.Prismic;
using SolvoRio.Droid;
using SolvoRio.Shared.Models;

namespace SolvoRio.Tests;

/// <summary>Tests that start the app or touch its singletons share this collection: none run in parallel.</summary>
[CollectionDefinition("App", DisableParallelization = true)]
public class AppCollection { }

/// <summary>
/// Data and Server are static, so one server and one data folder serve every test in the process.
/// </summary>
public static class TestApp
{
    /// <summary>The data folder of the Prismic stand-in that the app is pointed at (PRISMIC_API_URL, APP_STATUS_URL).</summary>
    public static readonly string Data = Directory.CreateTempSubdirectory("solvorio-prismic").FullName;
    /// <summary>
    /// Static initialisers run in textual order, so Data already exists when StartServer uses it.
    /// </summary>
    public static readonly PrismicServer Server = StartServer();
    private static Phone Phone;

    private static PrismicServer StartServer()
    {
        Directory.CreateDirectory(Path.Combine(Data, "documents"));
        Directory.CreateDirectory(Path.Combine(Data, "festival"));
        // The app starts enabled unless a test rewrites this file.
        File.WriteAllText(Path.Combine(Data, "festival", "data.json"), "{\"appEnable\": true}");
        var server = new PrismicServer(FreePort(), Data);
        // The app reads these variables when it starts, so they must be set before any Restart.
        Environment.SetEnvironmentVariable("PRISMIC_API_URL", server.ApiUrl);
        Environment.SetEnvironmentVariable("APP_STATUS_URL", server.BaseUrl + "/festival/data.json");
        return server;
    }

    /// <summary>Writes Prismic documents (a JSON array, ' for ") into the stand-in's data folder.</summary>
    public static void Documents(string file, string json) => File.WriteAllText(Path.Combine(Data, "documents", file + ".json"), json.Replace('\'', '"'));

    /// <summary>Installs the app anew (its data folder, HOME, a new temporary one) and starts it on the phone from its launcher.</summary>
    public static Phone Restart()
    {
        // Reading Server makes sure the server is up and the variables are set before the app
        // starts.
        Assert.NotNull(Server);
        // a new app process: the service factory singleton is made anew from the new configuration
        typeof(AppServiceFactory).GetField("_Instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        return Phone = Phone.Start(typeof(VELRILIOApplication).Assembly, Directory.CreateTempSubdirectory("solvorio-home").FullName);
    }

    /// <summary>
    /// Only the first call installs the app. Later calls reuse the running phone.
    /// </summary>
    public static Phone Start() => Phone ?? Restart();

    /// <summary>Points the app at the Prismic stand-in or, offline, at a port where nothing listens.</summary>
    public static void Online(bool online) =>
        Environment.SetEnvironmentVariable("PRISMIC_API_URL", online ? Server.ApiUrl : $"http://127.0.0.1:{FreePort()}/api/v2");

    /// <summary>The texts on screen of the views with these ids, in screen order.</summary>
    public static string[] Texts(string screen, params string[] ids) => screen.Split('\n')
        .Select(line => System.Text.RegularExpressions.Regex.Match(line, "#(\\w+) \"(.*)\""))
        .Where(m => m.Success && ids.Contains(m.Groups[1].Value)).Select(m => m.Groups[2].Value).ToArray();

    public static int FreePort()
    {
        // Port 0 lets the system pick a free loopback port. The listener is stopped so the caller
        // can bind that port.
        var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        listener.Start();
        var port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    public static JsonDataText[] Text(string text) => new[] { new JsonDataText { Type = "paragraph", Text = text } };

    public static AppShow Show(string id, string name, string date, IPlace place, bool free = false)
    {
        // The artist id is derived from the show id ("s1" gives "a-s1"), so each show gets its own
        // artist.
        var artist = new AppArtist(new JsonArtist { Id = "a-" + id, Data = new JsonArtistData { Name = Text(name), SocialMedias = new JsonDataLinkList[0] } });
        var json = new JsonShow { Id = id, Data = new JsonShowData { Title = Text(name), Date = date, IsFree = free, Artist = new ReferenceJsonData { Id = artist.Id }, Place = new ReferenceJsonData { Id = place.Id } } };
        return new AppShow(artist, place, new PrismicShow(json));
    }

    /// <summary>
    /// Every test place is a scene.
    /// </summary>
    public static Place Place(string id, string name) => new Place { Id = id, Name = name, Type = ePlaceType.Scene };
}
