/*
 * Lazily created singleton holding the app's settings, configuration and service factory. All
 * three stay null until Configure runs, so it must be called before controllers use them.
 */
using PriveNo.Shared.Configurations;
using PriveNo.Shared.Services;
using PriveNo.Shared.Theme.App;

namespace PriveNo.Shared
{
	public class PriveNo
	{

		#region Singleton shared instance

		private static PriveNo _Instance;

		public static PriveNo Instance
        {
			get
            {
				return GetInstance();
            }
		}

		private static PriveNo GetInstance()
		{
            if (_Instance == null)
            {
                _Instance = new PriveNo();
            }
            return _Instance;
		}

        #endregion

        public LFSettings Settings { get; private set; }

        public LFConfiguration Configuration { get; private set; }

        public LFServiceFactory ServiceFactory { get; private set; }

        /// <summary>
        /// The steps must run in order because the factory is built from the configuration. Calling
        /// this again replaces Settings with a new instance, so its set-once id check does not
        /// fire.
        /// </summary>
        public void Configure(ILFTheme appTheme, string applicationId, PrismicConfiguration prismicConfiguration)
        {
			Settings = new LFSettings();
            Settings.Configure(applicationId);

            Configuration = new LFConfiguration(prismicConfiguration);
            Configuration.Configure(appTheme);

            ServiceFactory = new LFServiceFactory(Configuration);
        }
    }
}
