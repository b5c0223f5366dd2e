/*
 * A fixed failed response flagged Unauthorized, with empty string and byte content.
 */
using System.Threading.Tasks;

namespace PriveNo.Shared.Services.Clients.Responses
{
    public class UnauthorizedResponse : Response
    {
        public override bool Succeed => false;

        public override bool Unauthorized => true;

        public override bool Unreachable => false;

        public override bool Forbidden => false;

        public override bool BadRequest => false;

        /// <summary>
        /// Both readers return already-completed tasks, so awaiting them never waits.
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
