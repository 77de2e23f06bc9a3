/*
 * Holds the app's current connection environment and region in static fields, loaded lazily from
 * user preferences and written back on change. Each getter reads its preference only on first
 * access and parses the stored enum name. If the key is missing or parsing fails, the getter keeps
 * its default (prod, NorthAmerica), still marks itself loaded and does not try again while the
 * process runs. The Update methods set the cached value and persist its ToString() name, which is
 * the same form the getters parse back.
 */
using System;
using Autofac;
using JalvoFen.Interfaces;
using JalvoFen.IOC;

namespace JalvoFen.Services
{
    public static class EnvironmentManager
    {
        private static ConnectEnviroment currentConnectEnvironment = ConnectEnviroment.prod;
        private static ConnectRegion currentConnectRegion = ConnectRegion.NorthAmerica;
        private static bool currentEnvironmentWasLoaded = false;
        private static bool currentConnectRegionWasLoaded = false;

        public static ConnectRegion CurrentConnectRegion
        {
            get
            {
                if (!currentConnectRegionWasLoaded)
                {
                    try
                    {
                        var userPreferenceService = IOCManager.Container.Resolve<IUserPreferencesService>();
                        if (userPreferenceService.DoesKeyExist("CurrentConnectRegion"))
                        {
                            // Enum.Parse here is case-sensitive and throws on a name that is not a
                            // ConnectRegion member; that goes to the catch and the default stays.
                            currentConnectRegion = (ConnectRegion)Enum.Parse(typeof(ConnectRegion), userPreferenceService.RetrieveStringUserPreference("CurrentConnectRegion"));
                        }
                    }
                    catch (Exception ex)
                    {
                        IOCManager.Container.Resolve<IAnalytics>().TrackException("EnvironmentManager.currentConnectRegion:" + ex.ToString());
                    }

                    // This is set outside the try, so a failed load is not attempted again on
                    // later reads.
                    currentConnectRegionWasLoaded = true;
                }

                return currentConnectRegion;
            }
        }

        public static ConnectEnviroment CurrentConnectEnvironment
        {
            get
            {
                if (!currentEnvironmentWasLoaded)
                {
                    try
                    {
                        var userPreferenceService = IOCManager.Container.Resolve<IUserPreferencesService>();
                        if (userPreferenceService.DoesKeyExist("CurrentEnvironment"))
                        {
                            currentConnectEnvironment = (ConnectEnviroment)Enum.Parse(typeof(ConnectEnviroment), userPreferenceService.RetrieveStringUserPreference("CurrentEnvironment"));
                        }
                    }
                    catch (Exception ex)
                    {
                        IOCManager.Container.Resolve<IAnalytics>().TrackException("EnvironmentManager.currentConnectEnvironment:" + ex.ToString());
                    }

                    currentEnvironmentWasLoaded = true;
                }

                return currentConnectEnvironment;
            }
        }

        /// <summary>
        /// Assigns the same defaults as the field initializers. The loaded flags are not touched,
        /// so preference loading still happens on the first getter access.
        /// </summary>
        static EnvironmentManager()
        {
            currentConnectEnvironment = ConnectEnviroment.prod;
            currentConnectRegion = ConnectRegion.NorthAmerica;
        }

        public static void UpdateCurrentEnvironment(ConnectEnviroment newEnvironment)
        {
            var userPreferenceService = IOCManager.Container.Resolve<IUserPreferencesService>();

            // The cache is updated before saving. The loaded flag is not set, so a getter that has
            // not run yet will still read the preference, which by then holds this same name.
            currentConnectEnvironment = newEnvironment;
            userPreferenceService.SaveUserPreference("CurrentEnvironment", newEnvironment.ToString());
        }

        public static void UpdateCurrentConnectRegion(ConnectRegion newRegion)
        {
            var userPreferenceService = IOCManager.Container.Resolve<IUserPreferencesService>();

            currentConnectRegion = newRegion;
            userPreferenceService.SaveUserPreference("CurrentConnectRegion", newRegion.ToString());
        }
    }
}
