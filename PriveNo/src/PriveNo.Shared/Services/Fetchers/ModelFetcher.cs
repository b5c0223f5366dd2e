/*
 * Fetches a versioned model from the API and caches it indefinitely under the subclass Path. It
 * downloads again only when the remote version number is greater than the locally cached one.
 * Subclasses supply the path and the parser, and a missing cache yields new T(). A forced fetch
 * refreshes the version and always downloads the model.
 */
using PriveNo.Shared.Services.Caching;
using PriveNo.Shared.Services.Clients;
using System;
using System.Threading.Tasks;

namespace PriveNo.Shared.Services.Fetchers
{
    public abstract class ModelFetcher<T> : IModelFetcher<T>, ICachedFetcher where T : new()
    {
        private readonly IAPIHttpClient HttpClient;
        private readonly ICacheServiceBuilder CacheServiceBuilder;
        private readonly IModelVersionFetcher ModelVersionFetcher;
        protected abstract string Path { get; }

        protected abstract T ParseResponse(string serializedResponse);

        public ICacheService CacheService
        {
            get
            {
                // Built anew on each access from the shared builder, which also resets that
                // builder's key and delay.
                return CacheServiceBuilder.SetKey(Path)
                    .SetExpirationDelay(TimeSpan.MaxValue)
                    .Build();
            }
        }

        public ModelFetcher(IAPIHttpClient httpClient, ICacheServiceBuilder cacheServiceBuilder, IModelVersionFetcher modelVersionFetcher)
        {
            HttpClient = httpClient;
            CacheServiceBuilder = cacheServiceBuilder;
            ModelVersionFetcher = modelVersionFetcher;
        }

        public virtual T FetchCache()
        {
            if (CacheService.Exists())
            {
                var stringReponseContent = CacheService.GetAsString();
                return ParseResponse(stringReponseContent);
            }

            return new T();
        }

        public async Task<T> Fetch(bool force = false)
        {
            if (force)
            {
                await ModelVersionFetcher.FetchRemote();
                return await FetchRemoteModel();
            }


            // Read before FetchRemote, which overwrites the cached version on success. For
            // example, local 3 and remote 4 trigger a download, while local 3 and remote 3 answer
            // from the cache.
            uint localVersion = ModelVersionFetcher.FetchLocal();

            if (await ModelVersionFetcher.FetchRemote() > localVersion)
            {
                return await FetchRemoteModel();
            }

            return FetchCache();
        }

        private async Task<T> FetchRemoteModel()
        {
            // A forced GET, so on failure the client restores the previous cached model and
            // FetchCache can still parse it.
            var response = await HttpClient.Get(Path, CacheService, true);
            if (response.Failed)
            {
                return FetchCache();
            }
            var stringReponseContent = response.ReadStringContent();

            return ParseResponse(stringReponseContent);
        }
    }
}
