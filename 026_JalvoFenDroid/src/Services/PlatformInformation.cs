/*
 * Reports platform facts to shared code. The platform and app names are fixed. The version name
 * comes from the package manager, the screen width in pixels from display metrics, and the device
 * id from Settings.Secure.AndroidId. The HTTP handler is a new AndroidClientHandler on each read.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Provider;
using Android.Widget;
using Autofac;
using JalvoFen.Droid.Utilities;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using System;
using System.Net.Http;
using Xamarin.Android.Net;

namespace JalvoFen.Droid.Services
{
    public class PlatformInformation : IPlatformInformation
    {
        public string PlatformName
        {
            get { return "ANDROID"; }
        }

        public string Version
        {
            get { return Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0).VersionName; }
        }

        public string AppName
        {
            get { return "insightmobile2"; }
        }

        public int DeviceWidth
        {
            get { return Application.Context.Resources.DisplayMetrics.WidthPixels; }
        }

        public string DeviceID
        {
            get
            {
                // "N/A" is returned only when the lookup throws. If the lookup returns null
                // without throwing, that null is passed on.
                var deviceID = "N/A";

                try
                {
                    deviceID = Settings.Secure.GetString(Application.Context.ContentResolver, Settings.Secure.AndroidId);
                }
                catch (Exception ex)
                {
                    // The failure is reported to analytics instead of reaching the caller.
                    IOCManager.Container.Resolve<IAnalytics>().TrackException(ex, "PlatformInformation.DeviceID");
                }

                return deviceID;
            }
        }

        public HttpClientHandler clientHandler
        {
            get
            {
                // Each read creates a separate handler, owned by whoever reads it.
                return new AndroidClientHandler();
            }
        }
    }
}
