/*
 * Exposes the installed Android package's version name and build number through one lazily created
 * instance, wrapped as LFString values for display. Every property asks the package manager again
 * through GetPackageInfo, using the application context held by LFSettings.Instance, so that
 * context must be set before any property is read.
 */
using System;
using Android.Content.PM;
using PriveNo.Shared.Theme;

namespace PriveNo.Shared.Models
{
    public class App : IApp
    {
        /// <summary>
        /// Created on the first read; every later read returns that same instance.
        /// </summary>
        public static App Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new App();
                }

                return _Instance;
            }
        }
        private static App _Instance { get; set; }

        private App()
        {

        }

        public ILFString FormattedVersion
        {
            get
            {
                // Example: a VersionName of "2.1" yields "Version 2.1".
                return new LFString($"Version {Version}");
            }
        }

        public ILFString FormattedBuild
        {
            get
            {
                return new LFString($"Build {Build}");
            }
        }

        public ILFString Version
        {
            get
            {
                return new LFString(GetPackageInfo().VersionName);
            }
        }

        public uint Build
        {
            get
            {
                try
                {
                    // LongVersionCode is tried first. Any exception, such as an OverflowException
                    // from Convert.ToUInt32 when the value is negative or above uint.MaxValue,
                    // falls back to the older int VersionCode.
                    return System.Convert.ToUInt32(GetPackageInfo().LongVersionCode);
                }
                catch (Exception)
                {
                    return System.Convert.ToUInt32(GetPackageInfo().VersionCode);
                }
            }
        }

        private PackageInfo GetPackageInfo()
        {
            var context = LFSettings.Instance.ApplicationContext;
            var packageName = context.PackageName;
            // Flags 0 asks for basic package data only, which is enough for the version fields.
            return context.PackageManager.GetPackageInfo(packageName, 0);
        }
    }
}
