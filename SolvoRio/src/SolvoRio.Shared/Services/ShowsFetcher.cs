/*
 * Fetches show documents from the "show" path and wraps each deserialized JsonShow in a
 * PrismicShow. ScheduleFetcher later links these shows to artists and places by id.
 */
using SolvoRio.Shared.Models;
using PriveNo.Shared.Configurations;
using PriveNo.Shared.Services;
using PriveNo.Shared.Services.Caching;
using PriveNo.Shared.Services.Clients;
using PriveNo.Shared.Services.Deserializers;
using PriveNo.Shared.Services.Fetchers;

namespace SolvoRio.Shared.Services;

public class ShowsFetcher : PrismicModelFetcher<PrismicShow>
{
    private readonly IDeserializer Deserializer;
    
    public ShowsFetcher(
        IDeserializer deserializer, 
        IWebAPIHttpClient httpClient, 
        ICacheServiceBuilder cacheServiceBuilder,
        LFConfiguration appConfiguration)
        : base(httpClient, cacheServiceBuilder, appConfiguration)
    {
        Deserializer = deserializer;
    }

    /// <summary>
    /// Gives one PrismicShow per JsonShow, in response order. No show is filtered here, so shows
    /// with unmatched artist or place ids are only dropped when the schedule is assembled.
    /// </summary>
    protected override List<PrismicShow> ParseResponse(string serializedResponse)
    {
        var jsonShows = Deserializer.DeserializeList<JsonShow>(serializedResponse);
        var list = new List<PrismicShow>();
        foreach (var show in jsonShows)
        {
            list.Add(new PrismicShow(show));
        }
        return list;
    }
    
    protected override string Path()
    {
        return "show";
    }

    public override string GetLocalFilePath()
    {
        return "files/shows.json";
    }
}
