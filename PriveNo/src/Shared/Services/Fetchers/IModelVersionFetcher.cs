/*
 * Reads a version number locally, or asynchronously from a remote source.
 */
using System.Threading.Tasks;

namespace PriveNo.Shared.Services.Fetchers
{
    public interface IModelVersionFetcher
    {
        uint FetchLocal();
        Task<uint> FetchRemote();
    }
}
