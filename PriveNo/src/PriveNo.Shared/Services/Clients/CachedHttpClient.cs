/*
 * Adds caching to GET. The two-argument Get answers from a valid cache entry, or fetches from the
 * network and stores a successful response. The forced variant bypasses the cache but keeps the
 * old entry as a fallback.
 */
using PriveNo.Shared.Services.Caching;
using PriveNo.Shared.Services.Clients.Responses;
using PriveNo.Shared.Util;
using System;
using System.Threading.Tasks;

namespace PriveNo.Shared.Services.Clients
{
    public class CachedHttpClient : BaseHttpClient, ICachedHttpClient
    {
        public CachedHttpClient(string baseUrl) : base(baseUrl)
        {
        }

        public virtual async Task<IResponse> Get(string path, ICacheService cacheService, bool force)
        {
            // With force, the old bytes are saved and the entry is deleted, so the inner Get must
            // go to the network. If that request fails, the saved bytes are written back with a
            // fresh expiry.
            var cachedData = force && cacheService.Exists() ? cacheService.GetAsByteArray() : null;
            if (force)
            {
                cacheService.Delete();
            }
            var response = await this.Get(path, cacheService);
            if (response.Failed && cachedData != null)
            {
                cacheService.Create(cachedData);
            }
            return response;
        }

        public virtual async Task<IResponse> Get(string path, ICacheService cacheService)
        {
            if (cacheService.Valid())
            {
                LFLog.WriteLine("GET request is answering from cache " + path);
                return new CachedResponse(cacheService.GetAsByteArray());
            }

            var response = await base.Get(path);

            if (response.Succeed)
            {
                var contentResponse = await response.ReadAsByteAsync();
                cacheService.Create(contentResponse);
                return response;
            }

            return response;
        }
    }
}
