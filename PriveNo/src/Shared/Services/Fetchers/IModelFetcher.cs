/*
 * Model fetcher: a synchronous cache read, or an async fetch with an optional force flag.
 */
using System.Threading.Tasks;

namespace PriveNo.Shared.Services.Fetchers
{
    public interface IModelFetcher<T>
    {
        T FetchCache();
        Task<T> Fetch(bool force = false);
    }
}
