/*
 * Async HTTP client for GET, POST, PUT and DELETE on a path. POST and PUT send string content.
 */
using PriveNo.Shared.Services.Clients.Responses;
using System.Threading.Tasks;

namespace PriveNo.Shared.Services.Clients
{
    public interface IHttpClient
    {
        Task<IResponse> Get(string path);
        Task<IResponse> Post(string path, string content);
        Task<IResponse> Put(string path, string content);
        Task<IResponse> Delete(string path);
    }
}
