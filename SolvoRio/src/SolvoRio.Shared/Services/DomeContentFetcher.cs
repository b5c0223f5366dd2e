/*
 * Fetches dome documents from the "dome" path and reduces the list to a single item. The list
 * comes either from the cache or from a fetch whose force flag is passed through.
 */
using SolvoRio.Shared.Models;
using PriveNo.Shared.Configurations;
using PriveNo.Shared.Services;
using PriveNo.Shared.Services.Caching;
using PriveNo.Shared.Services.Clients;
using PriveNo.Shared.Services.Deserializers;
using PriveNo.Shared.Services.Fetchers;

namespace SolvoRio.Shared.Services;

public class DomeContentFetcher : PrismicModelFetcher<IAppDome>
{
    private readonly IDeserializer Deserializer;

    public DomeContentFetcher(IDeserializer deserializer,
        IWebAPIHttpClient httpClient,
        ICacheServiceBuilder cacheServiceBuilder,
        LFConfiguration appConfiguration)
        : base(httpClient, cacheServiceBuilder, appConfiguration)
    {
        Deserializer = deserializer;
    }

    protected override List<IAppDome> ParseResponse(string serializedResponse)
    {
        var jsonDomes = Deserializer.DeserializeList<JsonDome>(serializedResponse);
        var list = new List<IAppDome>();
        foreach (var dome in jsonDomes)
        {
            list.Add(new AppDome(dome));
        }

        return list;
    }

    public IAppDome? FetchCachedSingleton()
    {
        var result = FetchCache();
        return GetResult(result);
    }
    
    public async Task<IAppDome?> FetchSingleton(bool force = false)
    {
        var result = await Fetch(force);
        return GetResult(result);
    }
    
    /// <summary>
    /// Returns the first item when the list has at least one. A null or empty list gives a new
    /// empty AppDome, so neither singleton method yields null from here. For example, three domes
    /// return the first, and none return an empty AppDome.
    /// </summary>
    private IAppDome? GetResult(IList<IAppDome>? list)
    {
        return list is { Count: > 0 } ? list[0] : new AppDome();
    }

    protected override string Path()
    {
        return "dome";
    }

    public override string GetLocalFilePath()
    {
        return "files/dome.json";
    }
}
