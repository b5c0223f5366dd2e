/*
 * Fetcher of lists of T, with a synchronous read from cache and an async fetch that can be forced.
 */
using PriveNo.Shared.Models;
using PriveNo.Shared.Services.Caching;
using PriveNo.Shared.Services.Clients;
using PriveNo.Shared.Services.Deserializers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PriveNo.Shared.Services.Fetchers
{
    public interface IPrismicModelFetcher<T>
    {
        List<T> FetchCache();
        Task<List<T>> Fetch(bool force = false);
    }
}
