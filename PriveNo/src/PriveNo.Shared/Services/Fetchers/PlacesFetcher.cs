/*
 * Fetches place documents under the type and cache key "place" and maps each JsonPlace to a
 * PrismicPlace. It also names a local JSON file that the base class parses when the cache holds
 * nothing.
 */
using PriveNo.Shared.Configurations;
using PriveNo.Shared.Models;
using PriveNo.Shared.Services.Caching;
using PriveNo.Shared.Services.Clients;
using PriveNo.Shared.Services.Deserializers;
using System.Collections.Generic;

namespace PriveNo.Shared.Services.Fetchers
{
    public class PlacesFetcher : PrismicModelFetcher<IPlace>
    {
        private readonly IDeserializer Deserializer;

        public PlacesFetcher(IDeserializer deserializer, IWebAPIHttpClient httpClient, ICacheServiceBuilder cacheServiceBuilder, LFConfiguration appConfiguration) : base(httpClient, cacheServiceBuilder, appConfiguration)
        {
            Deserializer = deserializer;
        }

        protected override List<IPlace> ParseResponse(string serializedResponse)
        {
            var jsonPlaces = Deserializer.DeserializeList<JsonPlace>(serializedResponse);
            var places = new List<IPlace>();
            foreach (var jsonPlace in jsonPlaces)
            {
                places.Add(new PrismicPlace(jsonPlace));
            }
            return places;
        }

        protected override string Path()
        {
            return "place";
        }

        /// <summary>
        /// A non-empty path turns on the file fallback in FetchCache. The path is relative, so it
        /// resolves against the process working directory.
        /// </summary>
        public override string GetLocalFilePath()
        {
            return "files/places.json";
        }
    }
}
