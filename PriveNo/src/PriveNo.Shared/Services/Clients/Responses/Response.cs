/*
 * Base for all responses. Subclasses supply the status flags and the async readers, while this
 * class derives Failed as the negation of Succeed and adds blocking readers.
 */
using System.Threading.Tasks;

namespace PriveNo.Shared.Services.Clients.Responses
{
    public abstract class Response : IResponse
    {
        public abstract bool Succeed { get; }

        public abstract bool Unauthorized { get; }

        public abstract bool Unreachable { get; }

        public abstract bool Forbidden { get; }

        public abstract bool BadRequest { get; }
        public bool Failed => !Succeed;

        public abstract Task<string> ReadAsStringAsync();

        public virtual string ReadStringContent()
        {
            // GetAwaiter().GetResult() rethrows the original exception rather than wrapping it in
            // an AggregateException.
            return ReadAsStringAsync().GetAwaiter().GetResult();
        }

        public byte[] ReadByteContent()
        {
            return ReadAsByteAsync().GetAwaiter().GetResult();
        }

        public abstract Task<byte[]> ReadAsByteAsync();

        public override string ToString()
        {
            // Any non-success, whether unauthorized, forbidden or unreachable, prints as Failed.
            if (!Succeed)
            {
                return "Failed";
            }
            return "Success";
        }
    }
}
