/*
 * Sends event logs to the API as fire-and-forget PUT requests on "/log".
 */
using PriveNo.Shared.Models;
using PriveNo.Shared.Services.Clients;
using System;
using System.Threading;

namespace PriveNo.Shared.Services.Logger
{
    public class EventLogger : IEventLogger
    {
        private const string PATH = "/log";
        private readonly IAPIHttpClient HttpClient;

        public EventLogger(IAPIHttpClient httpClient)
        {
            HttpClient = httpClient;
        }

        public void Log(IEventLog ev)
        {

            // Log returns at once. The lambda's own try/catch drops any failure, so callers never
            // learn whether the PUT succeeded.
            new Thread(async () =>
            {
                try
                {
                    await HttpClient.Put(PATH, ev.Serialize());
                }
                catch (Exception)
                {
                }
            }).Start();
        }
    }
}
