/*
 * HTTP response outcome flags, plus synchronous and async readers for the body as a string or as
 * bytes.
 */
namespace PriveNo.Shared.Services.Clients.Responses
{
    public interface IResponse
    {
        bool Succeed { get; }
        bool Failed { get; }
        bool Unauthorized { get; }
        bool Unreachable { get; }
        bool Forbidden { get; }
        bool BadRequest { get; }

        string ReadStringContent();
        System.Threading.Tasks.Task<string> ReadAsStringAsync();
        byte[] ReadByteContent();
        System.Threading.Tasks.Task<byte[]> ReadAsByteAsync();
    }
}
