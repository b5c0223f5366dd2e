/*
 * Adapts an HttpResponseMessage to IResponse, reading its status code for the flags and its
 * content for the body.
 */
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace PriveNo.Shared.Services.Clients.Responses
{
    public class HttpResponse : Response
    {
        private readonly HttpResponseMessage ResponseMessage;

        public HttpResponse(HttpResponseMessage responseMessage)
        {
            ResponseMessage = responseMessage;
        }

        /// <summary>
        /// True for any 2xx status, per HttpResponseMessage.IsSuccessStatusCode.
        /// </summary>
        public override bool Succeed => ResponseMessage.IsSuccessStatusCode;

        public override bool Unauthorized => ResponseMessage.StatusCode == HttpStatusCode.Unauthorized;

        /// <summary>
        /// Only a 503 status counts as unreachable here. Network failures never produce an
        /// HttpResponse; BaseHttpClient turns them into UnreachableResponse.
        /// </summary>
        public override bool Unreachable => ResponseMessage.StatusCode == HttpStatusCode.ServiceUnavailable;

        public override bool Forbidden => ResponseMessage.StatusCode == HttpStatusCode.Forbidden;

        public override bool BadRequest => ResponseMessage.StatusCode == HttpStatusCode.BadRequest;

        public override async Task<string> ReadAsStringAsync()
        {
            return await ResponseMessage.Content.ReadAsStringAsync();
        }

        public override async Task<byte[]> ReadAsByteAsync()
        {
            return await ResponseMessage.Content.ReadAsByteArrayAsync();
        }
    }
}
