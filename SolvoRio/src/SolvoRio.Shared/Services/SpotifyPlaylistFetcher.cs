/*
 * Fetches playlist documents from the "spotify" path and exposes only the first one. The list
 * comes either from the cache or from a fetch with a pass-through force flag.
 */
using SolvoRio.Shared.Models;
using PriveNo.Shared.Configurations;
using PriveNo.Shared.Services;
using PriveNo.Shared.Services.Caching;
using PriveNo.Shared.Services.Clients;
using PriveNo.Shared.Services.Deserializers;
using PriveNo.Shared.Services.Fetchers;

namespace SolvoRio.Shared.Services;

public class SpotifyPlaylistFetcher : PrismicModelFetcher<IDSSpotifyPlaylist>
{
    private readonly IDeserializer Deserializer;

    public SpotifyPlaylistFetcher(IDeserializer deserializer,
        IWebAPIHttpClient httpClient,
        ICacheServiceBuilder cacheServiceBuilder,
        LFConfiguration appConfiguration)
        : base(httpClient, cacheServiceBuilder, appConfiguration)
    {
        Deserializer = deserializer;
    }

    /// <summary>
    /// Each JsonSpotifyPlaylist becomes a DSSpotifyPlaylist, keeping response order.
    /// </summary>
    protected override List<IDSSpotifyPlaylist> ParseResponse(string serializedResponse)
    {
        var jsonPlaylists = Deserializer.DeserializeList<JsonSpotifyPlaylist>(serializedResponse);
        var list = new List<IDSSpotifyPlaylist>();
        foreach (var playlist in jsonPlaylists)
        {
            list.Add(new DSSpotifyPlaylist(playlist));
        }
        return list;
    }
    
    protected override string Path()
    {
        return "spotify";
    }

    public IDSSpotifyPlaylist? FetchCachedPlaylist()
    {
        var cache = FetchCache();
        return GetResult(cache);
    }

    public async Task<IDSSpotifyPlaylist?> FetchPlaylist(bool force = false)
    {
        var list = await Fetch(force);
        return GetResult(list);
    }
    
    /// <summary>
    /// A null or empty list gives a new empty DSSpotifyPlaylist rather than null. Otherwise the
    /// first playlist is returned and any others are ignored, so two playlists return the first.
    /// </summary>
    private IDSSpotifyPlaylist? GetResult(IList<IDSSpotifyPlaylist>? list)
    {
        return list is { Count: > 0 } ? list[0] : new DSSpotifyPlaylist();
    }
}
