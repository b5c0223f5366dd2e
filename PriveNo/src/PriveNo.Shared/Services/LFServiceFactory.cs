/*
 * Builds the app's services from one LFConfiguration and is reached app-wide through
 * PriveNo.Instance. Each call creates new objects. The fetchers get a fresh deserializer, web
 * client and cache builder each time, while every web client receives the same
 * PrismicConfiguration from the configuration.
 */
using PriveNo.Shared.Configurations;
using PriveNo.Shared.Services.Caching;
using PriveNo.Shared.Services.Clients;
using PriveNo.Shared.Services.Deserializers;
using PriveNo.Shared.Services.Fetchers;
using PriveNo.Shared.Services.Persistence;
using PriveNo.Shared.Services.Persisters;

namespace PriveNo.Shared.Services
{
    public class LFServiceFactory
    {
        protected LFConfiguration Configuration { get; set; }

        public static LFServiceFactory Instance => PriveNo.Instance.ServiceFactory;

        public LFServiceFactory(LFConfiguration configuration)
        {
            Configuration = configuration;
        }

        protected IDeserializer Deserializer()
        {
            return new Deserializer();
        }

        protected IWebAPIHttpClient WebAPIHttpClient()
        {
            return new WebAPIHttpClient(Configuration.PrismicConfiguration);
        }

        protected ICacheServiceBuilder CacheServiceBuilder()
        {
            return new CacheServiceBuilder();
        }

        public PlacesFetcher PlacesFetcher()
        {
            // Places and news fetchers also receive the whole configuration, not just the Prismic
            // part.
            return new PlacesFetcher(Deserializer(), WebAPIHttpClient(), CacheServiceBuilder(), Configuration);
        }

        public NewsFetcher NewsFetcher()
        {
            return new NewsFetcher(Deserializer(), WebAPIHttpClient(), CacheServiceBuilder(), Configuration);
        }

        /// <summary>
        /// Each favourite fetcher and persister gets its own new LocalPersistence object.
        /// </summary>
        private IPersistence LocalPersistence()
        {
            return new LocalPersistence();
        }

        public IFavoriteFetcher FavoriteFetcher()
        {
            return new FavoriteFetcher(LocalPersistence());
        }

        public IFavoritePersister FavoritePersister()
        {
            return new FavoritePersister(LocalPersistence());
        }
    }
}
