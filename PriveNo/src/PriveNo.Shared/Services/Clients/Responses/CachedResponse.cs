/*
 * A response built from cached bytes that always reports success and no error state. Byte reads
 * return the stored data, and string reads return its LFEncoding decoding.
 */
using PriveNo.Shared.Util;
using System.Threading.Tasks;

namespace PriveNo.Shared.Services.Clients.Responses
{
    public class CachedResponse : Response
    {
        private readonly byte[] Data;

        public CachedResponse(byte[] data)
        {
            Data = data;
        }

        public override bool Succeed => true;

        public override bool Unauthorized => false;

        public override bool Unreachable => false;

        public override bool Forbidden => false;

        public override bool BadRequest => false;

        public override async Task<string> ReadAsStringAsync()
        {
            return LFEncoding.Decode(await ReadAsByteAsync());
        }

        public override async Task<byte[]> ReadAsByteAsync()
        {
            // Runs on the thread pool only to produce a task; every call returns the same array
            // instance.
            return await Task.Run(() => Data);
        }
    }
}
