/*
 * Supplies a model version number as an unsigned integer, cached indefinitely under the subclass
 * Path. FetchLocal reads the cache and returns 0 when there is none. FetchRemote downloads the
 * current version and falls back to the local value on failure.
 */
using PriveNo.Shared.Services.Caching;
using PriveNo.Shared.Services.Clients;
using System;
using System.Threading.Tasks;

namespace PriveNo.Shared.Services.Fetchers
{
    public abstract class ModelVersionFetcher : IModelVersionFetcher, ICachedFetcher
    {
        private readonly IAPIHttpClient HttpClient;
        private readonly ICacheServiceBuilder CacheServiceBuilder;
        protected abstract string Path { get; }

        public ModelVersionFetcher(IAPIHttpClient httpClient, ICacheServiceBuilder cacheServiceBuilder)
        {
            HttpClient = httpClient;
            CacheServiceBuilder = cacheServiceBuilder;
        }

        public ICacheService CacheService
        {
            get
            {
                return CacheServiceBuilder
                    .SetKey(Path)
                    .SetExpirationDelay(TimeSpan.MaxValue)
                    .Build();
            }
        }

        public uint FetchLocal()
        {
            if (CacheService.Exists())
            {
                // Convert.ToUInt32 throws if the cached text is not an integer within the uint
                // range.
                return Convert.ToUInt32(CacheService.GetAsString());
            }
            return 0;
        }

        public async Task<uint> FetchRemote()
        {
            // The forced GET deletes the cached version first and writes the old value back if the
            // request fails, so FetchLocal still finds it.
            var response = await HttpClient.Get(Path, CacheService, true);
            return response.Failed ? FetchLocal() : Convert.ToUInt32(await response.ReadAsStringAsync());
        }
    }
}
