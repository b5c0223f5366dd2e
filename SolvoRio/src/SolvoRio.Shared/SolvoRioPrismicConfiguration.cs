/*
 * Prismic settings: the API base URL comes from PRISMIC_API_URL when set, otherwise from a
 * built-in default, and the access token is a fixed string.
 */
using PriveNo.Shared.Configurations;

namespace SolvoRio.Shared
{
    public class SolvoRioPrismicConfiguration : PrismicConfiguration
    {
        protected override string BaseUrl
        {
            get { return Environment.GetEnvironmentVariable("PRISMIC_API_URL") ?? "https://festival-repo.prismic.example/api/v2"; }
        }

        protected override string AccessToken
        {
            get { return "PRISMIC_ACCESS_TOKEN"; }
        }
    }
}
