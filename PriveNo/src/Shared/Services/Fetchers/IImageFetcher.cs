/*
 * Image fetcher with a synchronous cache read and an async fetch that can be forced.
 */
using PriveNo.Shared.Theme;
using System.Threading.Tasks;

namespace PriveNo.Shared.Services.Fetchers
{
    public interface IImageFetcher
    {
        ILFImage FetchCache(string url);
        Task<ILFImage> Fetch(string url, bool force = false);
    }
}
