using PriveNo.Shared.Configurations;
using PriveNo.Shared.Models;
using PriveNo.Shared.Services.Caching;
using PriveNo.Shared.Services.Clients;
using PriveNo.Shared.Services.Deserializers;
using System.Collections.Generic;

namespace PriveNo.Shared.Services.Fetchers
{
    public class NewsFetcher : PrismicModelFetcher<INews>
    {
        private readonly IDeserializer Deserializer;

        public NewsFetcher(IDeserializer deserializer, IWebAPIHttpClient httpClient, ICacheServiceBuilder cacheServiceBuilder, LFConfiguration appConfiguration) : base(httpClient, cacheServiceBuilder, appConfiguration)
        {
            Deserializer = deserializer;
        }

        protected override List<INews> ParseResponse(string serializedResponse)
        {
            var jsonPlaces = Deserializer.DeserializeList<JsonNews>(serializedResponse);
            var petitPlaces = new List<INews>();
            foreach (var jsonPlace in jsonPlaces)
            {
                petitPlaces.Add(new News(jsonPlace));
            }
            return petitPlaces;
        }

        protected override string Path()
        {
            return "news";
        }
    }
}
