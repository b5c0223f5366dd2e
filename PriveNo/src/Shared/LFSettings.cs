/*
 * Holds app-wide settings. Map filter flags live in memory and start enabled for every place type.
 * The application id can be set once and is also given to MonkeyCache's Barrel. Language, schedule
 * filter and map type are read from and written to LocalPersistence on every access, and the
 * Android application context is kept for later use.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using PriveNo.Shared.Configurations;
using PriveNo.Shared.Models;
using MonkeyCache.FileStore;
using PriveNo.Shared.Util;
using Newtonsoft.Json.Linq;
using PriveNo.Shared.Services.Persistence;
using PriveNo.Shared.Services;
using Android.Content;

namespace PriveNo.Shared
{
	public class LFSettings
	{
		public Dictionary<ePlaceType, bool> MapFilterEnable { get; set; } = new Dictionary<ePlaceType, bool>();

		public LFSettings()
		{
			foreach (ePlaceType type in Enum.GetValues(typeof(ePlaceType)))
			{
                // One entry per ePlaceType value, all true, so MapController's indexer always
                // finds its key.
                MapFilterEnable.Add(type, true);
            }
		}


        #region Instance

        public static LFSettings Instance
		{
			get
			{
				// This is the singleton's Settings, which stays null until PriveNo.Configure has
				// run.
				return PriveNo.Instance.Settings;
			}
		}

        #endregion

        #region Application Id

        public string ApplicationId { get; private set; }

		public void  Configure(string applicationId)
		{
			// A second call after a non-empty id throws; a first call with null or empty leaves
			// the id open to be set again.
			if (!string.IsNullOrEmpty(ApplicationId))
			{
				throw new ArgumentException("Application ID has already been setted");
			}

            this.ApplicationId = applicationId;
            // Barrel is MonkeyCache's file-store cache, which needs an application id before it
            // can store entries.
            Barrel.ApplicationId = applicationId;
		}

        #endregion

        #region Data peristence

        #region Laguage
        public eLanguage CurrentLanguage
		{
			get
			{
				// A new LocalPersistence is created on each access, nothing is cached here, and
				// the stored integer is cast to the enum without a range check.
				return (eLanguage)new LocalPersistence().IntegerForKey(PersistenceKey.CURRENT_LANGUAGE);
			}
			set
			{
				new LocalPersistence().SaveIntegerForKey(PersistenceKey.CURRENT_LANGUAGE, (int)value);
			}
		}

        #endregion


        #region Schedule filter type

        public ScheduleFilterType ScheduleFilter
        {
            get
            {
                return (ScheduleFilterType)new LocalPersistence().UIntegerForKey(PersistenceKey.SCHEDULE_FILTER);
            }
            set
            {
                // The enum is stored as an unsigned integer and cast back on read; MapType follows
                // the same scheme.
                uint rawValue = (uint)value;
                new LocalPersistence().SaveUIntegerForKey(PersistenceKey.SCHEDULE_FILTER, rawValue);
            }
        }
        #endregion

        #region Map type

        public eMapType MapType
        {
            get
            {
                return (eMapType)new LocalPersistence().UIntegerForKey(PersistenceKey.MAP_TYPE);
            }
            set
            {
                new LocalPersistence().SaveUIntegerForKey(PersistenceKey.MAP_TYPE, (uint)value);
            }
        }

        #endregion

        #endregion

        #region Application context

        public Context ApplicationContext { get; private set; }

        public void SetApplicationContext(Context applicationContext)
        {
            this.ApplicationContext = applicationContext;
        }


        #endregion

    }
}
