/*
 * HTTP client with GET overloads that take a cache service; one of them also takes a force flag.
 */
using PriveNo.Shared.Services.Caching;
using PriveNo.Shared.Services.Clients.Responses;
using System.Threading.Tasks;

namespace PriveNo.Shared.Services.Clients
{
    public interface ICachedHttpClient : IHttpClient
    {
        Task<IResponse> Get(string path, ICacheService cacheService, bool force);
        Task<IResponse> Get(string path, ICacheService cacheService);
    }
}
