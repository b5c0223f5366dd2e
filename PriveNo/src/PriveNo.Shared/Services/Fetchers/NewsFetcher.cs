/*
 * Fetches news documents through the cached web client and maps each deserialized JsonNews to a
 * News model. It uses "news" as both the document type and the cache key.
 */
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
            // The output list keeps the deserialized order; an empty input list gives an empty
            // output list.
            var jsonNewsList = Deserializer.DeserializeList<JsonNews>(serializedResponse);
            var newsList = new List<INews>();
            foreach (var jsonNews in jsonNewsList)
            {
                newsList.Add(new News(jsonNews));
            }
            return newsList;
        }

        protected override string Path()
        {
            return "news";
        }
    }
}
