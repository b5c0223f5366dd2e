/*
 * A fixed failed response flagged Unreachable, which BaseHttpClient produces when sending throws.
 * Its content reads as an empty string or an empty byte array.
 */
using System.Threading.Tasks;

namespace PriveNo.Shared.Services.Clients.Responses
{
    public class UnreachableResponse : Response
    {
        public override bool Succeed => false;

        public override bool Unauthorized => false;

        public override bool Unreachable => true;

        public override bool Forbidden => false;

        public override bool BadRequest => false;

        /// <summary>
        /// The fetchers check Failed before reading, then fall back to their cache.
        /// </summary>
        public override Task<string> ReadAsStringAsync()
        {
            return Task.FromResult(string.Empty);
        }

        public override Task<byte[]> ReadAsByteAsync()
        {
            return Task.FromResult(new byte[] { });
        }
    }
}
