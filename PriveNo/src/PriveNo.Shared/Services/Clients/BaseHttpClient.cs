/*
 * Sends GET, POST, PUT and DELETE requests relative to a base URL and wraps every outcome in an
 * IResponse. Each verb builds a message through BuildRequest, then SendRequest sends it. A
 * completed exchange becomes an HttpResponse, and any thrown exception, including a timeout,
 * becomes an UnreachableResponse, so sending never throws to callers. Subclasses can override the
 * verbs and SendRequest, and can set DefaultHttpContent to replace the body of every non-GET
 * request.
 */
using PriveNo.Shared.Services.Clients.Responses;
using PriveNo.Shared.Util;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace PriveNo.Shared.Services.Clients
{
    public class BaseHttpClient : IHttpClient
    {
        private readonly string BaseUrl;
        protected readonly HttpClient Client;
        protected HttpContent DefaultHttpContent { get; set; }

        public BaseHttpClient(string baseUrl)
        {
            BaseUrl = baseUrl;
            var httpClientHandler = new HttpClientHandler();
            Client = new HttpClient(httpClientHandler);
            // A request that runs longer than ten seconds is cancelled and ends as an
            // UnreachableResponse.
            Client.Timeout = TimeSpan.FromSeconds(10);

            // An empty base URL leaves BaseAddress unset; BuildUri still concatenates, so the path
            // must then be an absolute URL.
            if (!string.IsNullOrEmpty(baseUrl))
            {
                Client.BaseAddress = new Uri(baseUrl);
            }
        }

        public virtual async Task<IResponse> Get(string path)
        {
            var requestMessage = BuildRequest(path, HttpMethod.Get);
            return await SendRequest(requestMessage);
        }

        public virtual async Task<IResponse> Post(string path, string content)
        {
            var requestMessage = BuildRequest(path, HttpMethod.Post, new StringContent(content, LFEncoding.Encoding, "application/json"));
            return await SendRequest(requestMessage);
        }

        public virtual async Task<IResponse> Put(string path, string content)
        {
            var requestMessage = BuildRequest(path, HttpMethod.Put, new StringContent(content, LFEncoding.Encoding, "application/json"));
            return await SendRequest(requestMessage);
        }

        public virtual async Task<IResponse> Delete(string path)
        {
            var requestMessage = BuildRequest(path, HttpMethod.Delete);
            return await SendRequest(requestMessage);
        }

        private HttpRequestMessage BuildRequest(string path, HttpMethod httpMethod, HttpContent content = null)
        {
            var uri = BuildUri(path);
            var httpRequestMessage = new HttpRequestMessage(httpMethod, uri);
            // GET requests carry no body. Other verbs always get one, an empty string when none is
            // given, unless DefaultHttpContent overrides it.
            if (httpMethod != HttpMethod.Get)
            {
                httpRequestMessage.Content = content ?? new StringContent("");
                if (DefaultHttpContent != null)
                {
                    httpRequestMessage.Content = DefaultHttpContent;
                }
            }
            return httpRequestMessage;
        }

        protected Uri BuildUri(string path)
        {
            // No separator is inserted, so a base without a trailing slash needs a path that
            // starts with one.
            return new Uri(BaseUrl + path);
        }

        protected virtual async Task<IResponse> SendRequest(HttpRequestMessage httpRequestMessage)
        {
            try
            {
                LFLog.WriteLine("Before SendAsync " + httpRequestMessage.RequestUri?.ToString());
                var httpResponseMessage = await Client.SendAsync(httpRequestMessage);
                LFLog.WriteLine("After SendAsync " + $"({httpResponseMessage.StatusCode}) " + httpRequestMessage.RequestUri?.ToString());
                return new HttpResponse(httpResponseMessage);
            }
            catch (HttpRequestException exception)
            {
                LFLog.WriteLine(exception);
                return new UnreachableResponse();
            }
            catch (Exception exception)
            {
                LFLog.WriteLine(exception);
                return new UnreachableResponse();
            }
        }
    }
}
