/*
 * A cached HTTP client whose base address comes from the configured URL.
 */
using PriveNo.Shared.Configurations;

namespace PriveNo.Shared.Services.Clients
{
    public class APIHttpClient : CachedHttpClient, IAPIHttpClient
    {
        public APIHttpClient(IURLConfiguration configuration) : base(configuration.URL)
        {
        }

    }
}
