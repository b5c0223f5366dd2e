/*
 * A cached client whose cached GET turns a document type into a full query URL built from the
 * configured URL.
 */
using PriveNo.Shared.Configurations;
using PriveNo.Shared.Services.Caching;
using PriveNo.Shared.Services.Clients.Responses;
using System.Threading.Tasks;

namespace PriveNo.Shared.Services.Clients
{
    public class WebAPIHttpClient : CachedHttpClient, IWebAPIHttpClient
    {
        private readonly IURLConfiguration Configuration;

        /// <summary>
        /// The base URL is empty because BuildQuery yields an absolute URL, which BuildUri then
        /// uses unchanged.
        /// </summary>
        public WebAPIHttpClient(IURLConfiguration configuration) : base("")
        {
            Configuration = configuration;
        }

        public override async Task<IResponse> Get(string documentType, ICacheService cacheService)
        {
            return await base.Get(BuildQuery(documentType), cacheService);
        }

        private string BuildQuery(string documentType)
        {
            // Places the document type between fixed percent-encoded fragments and requests up to
            // 100 results per page.
            return Configuration.URL + "&q=%5B%5Bat(document.type%2C%22" + documentType + "%22)%5D%5D&pageSize=100";
        }
    }
}
