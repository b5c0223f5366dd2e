/*
 * A fetcher that exposes the cache service it uses.
 */
using PriveNo.Shared.Configurations;
using PriveNo.Shared.Services.Caching;
using PriveNo.Shared.Services.Clients;
using PriveNo.Shared.Services.Deserializers;

namespace PriveNo.Shared.Services.Fetchers
{
    public interface ICachedFetcher
    {
        ICacheService CacheService { get; }
    }
}
