/*
 * Fetches lists of documents of the type named by Path through the web client, caching the
 * serialized response for five minutes under that same name. Fetch answers from the cache or the
 * network and falls back to FetchCache on failure. FetchCache tries the cache, then an optional
 * local file, and otherwise returns an empty list. A forced fetch first asks the configuration to
 * refresh its API reference.
 */
using PriveNo.Shared.Configurations;
using PriveNo.Shared.Services.Caching;
using PriveNo.Shared.Services.Clients;
using PriveNo.Shared.Util;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PriveNo.Shared.Services.Fetchers
{
    public abstract class PrismicModelFetcher<T> : IPrismicModelFetcher<T>
    {
        protected readonly IWebAPIHttpClient HttpClient;
        protected abstract string Path();
        protected abstract List<T> ParseResponse(string stringResponseContent);
        private readonly ICacheServiceBuilder CacheServiceBuilder;
        private readonly LFConfiguration Configuration;

        /// <summary>
        /// A new cache service is built on every access, each time resetting the shared builder's
        /// key and expiry.
        /// </summary>
        protected ICacheService CacheService
            => CacheServiceBuilder.SetKey(Path())
                .SetExpirationDelay(TimeSpan.FromMinutes(5))
                .Build();

        public PrismicModelFetcher(IWebAPIHttpClient httpClient, ICacheServiceBuilder cacheServiceBuilder, LFConfiguration configuration)
        {
            HttpClient = httpClient;
            CacheServiceBuilder = cacheServiceBuilder;
            Configuration = configuration;
        }

        public virtual string GetLocalFilePath()
        {
            return "";
        }

        public List<T> FetchCache()
        {
            // Exists ignores expiry, so the fallback can use data older than five minutes; an
            // empty cached string falls through to the file.
            if (CacheService.Exists())
            {
                var serializedResponse = CacheService.GetAsString();
                if (!string.IsNullOrEmpty(serializedResponse))
                {
                    return ParseResponse(serializedResponse);
                }
            }

            if (!string.IsNullOrEmpty(GetLocalFilePath()))
            {
                var serializedResponse = File.ReadAllText(GetLocalFilePath());

                return ParseResponse(serializedResponse);
            }

            return new List<T>();
        }

        public async Task<List<T>> Fetch(bool force = false)
        {
            if (force)
            {
                await Configuration.PrismicConfiguration.RefreshApiRef();
            }

            // Without force, a still-valid cached response is returned without a network call.
            var remoteResponse = await HttpClient.Get(Path(), CacheService, force);
            if (remoteResponse.Failed)
            {
                return FetchCache();
            }

            var serializedResponse = await remoteResponse.ReadAsStringAsync();

            return ParseResponse(serializedResponse);
        }
    }
}
