/*
 * Holds the app-wide settings: the Prismic configuration, fixed when the object is built, and the
 * theme, set later through Configure. The static Instance reads them from PriveNo.Instance.
 */
using PriveNo.Shared.Theme.App;

namespace PriveNo.Shared.Configurations
{
    public class LFConfiguration
    {
        public PrismicConfiguration PrismicConfiguration { get; }

        /// <summary>
        /// Null until Configure runs.
        /// </summary>
        public ILFTheme AppTheme { get; private set; }

        public LFConfiguration(PrismicConfiguration prismicConfiguration)
        {
            PrismicConfiguration = prismicConfiguration;
        }

        public void Configure(ILFTheme appTheme)
        {
            AppTheme = appTheme;
        }

        public static LFConfiguration Instance
        {
            get { return PriveNo.Instance.Configuration; }
        }
    }
}
