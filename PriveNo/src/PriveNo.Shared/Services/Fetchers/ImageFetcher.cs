/*
 * Loads images by URL through its own cached HTTP client with an empty base, caching the raw bytes
 * under the URL for 24 hours. FetchCache reads only the cache. Fetch goes to the network, forcing
 * a refresh by default, and keeps the old bytes if the request fails. Both return an empty LFImage
 * when no data is available.
 */
using PriveNo.Shared.Services.Caching;
using PriveNo.Shared.Services.Clients;
using PriveNo.Shared.Theme;
using System;
using System.Threading.Tasks;

namespace PriveNo.Shared.Services.Fetchers
{
    public class ImageFetcher : IImageFetcher
    {
        private readonly ICachedHttpClient HttpClient;
        private readonly ICacheServiceBuilder CacheServiceBuilder;

        public ImageFetcher(ICacheServiceBuilder cacheServiceBuilder)
        {
            CacheServiceBuilder = cacheServiceBuilder;
            HttpClient = new CachedHttpClient("");
        }

        public ILFImage FetchCache(string url)
        {
            if (!string.IsNullOrEmpty(url))
            {
                ICacheService cacheService = GetCacheService(url);
                // Exists ignores expiry, so stale images are still shown from the cache.
                if (cacheService.Exists())
                {
                    return new LFImageData(cacheService.GetAsByteArray());
                }
            }
            return new LFImage();
        }

        public async Task<ILFImage> Fetch(string url, bool force = true)
        {
            var response = await HttpClient.Get(url, GetCacheService(url), force);
            if (response.Succeed)
            {
                return new LFImageData(await response.ReadAsByteAsync());
            }
            return new LFImage();
        }

        private ICacheService GetCacheService(String url)
        {
            return CacheServiceBuilder
                        .SetKey(url)
                        .SetExpirationDelay(TimeSpan.FromHours(24))
                        .Build();
        }
    }
}
