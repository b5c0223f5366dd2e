/*
 * Fetches artist documents from the "artist" path through the shared model fetcher base, which
 * receives the HTTP client, cache builder and configuration. Each deserialized JsonArtist is
 * mapped to an AppArtist.
 */
using SolvoRio.Shared.Models;
using PriveNo.Shared.Configurations;
using PriveNo.Shared.Services;
using PriveNo.Shared.Services.Caching;
using PriveNo.Shared.Services.Clients;
using PriveNo.Shared.Services.Deserializers;
using PriveNo.Shared.Services.Fetchers;

namespace SolvoRio.Shared.Services;

public class ArtistsFetcher : PrismicModelFetcher<IAppArtist>
{
    private readonly IDeserializer Deserializer;
    
    public ArtistsFetcher(
        IDeserializer deserializer, 
        IWebAPIHttpClient httpClient, 
        ICacheServiceBuilder cacheServiceBuilder,
        LFConfiguration appConfiguration) 
        : base(httpClient, cacheServiceBuilder, appConfiguration)
    {
        Deserializer = deserializer;
    }

    /// <summary>
    /// Keeps the response's order and count: one AppArtist per JsonArtist, with no filtering.
    /// </summary>
    protected override List<IAppArtist> ParseResponse(string serializedResponse)
    {
        var jsonArtists = Deserializer.DeserializeList<JsonArtist>(serializedResponse);
        var list = new List<IAppArtist>();
        foreach (var artist in jsonArtists)
        {
            list.Add(new AppArtist(artist));
        }
        return list;
    }

    protected override string Path()
    {
        return "artist";
    }

    /// <summary>
    /// The local file name is not derived from Path: "files/artists.json" versus "artist".
    /// </summary>
    public override string GetLocalFilePath()
    {
        return "files/artists.json";
    }
}
