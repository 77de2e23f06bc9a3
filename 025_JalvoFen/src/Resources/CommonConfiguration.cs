/*
 * Holds the current region endpoints, sign-in connection and mobile configuration in static
 * fields, loading each lazily from user preferences as JSON. When no usable region or connection
 * is stored, ConfigureDefaultInformation builds both from EnvironmentManager.CurrentConnectRegion
 * and saves them back. The three Load...Async methods start fire-and-forget tasks that, when
 * online, fetch from the server, overwrite the fields and save the JSON, so later reads see server
 * values. The URL and sign-in accessors read through CurrentRegionInformation or
 * CurrentAuthenticationConnection, so their first use can trigger loading. Failures go to
 * IAnalytics and are not rethrown.
 */
using System;
using Autofac;
using System.Linq;
using System.Threading.Tasks;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.Model;
using JalvoFen.ServerSchema;
using JalvoFen.Services;
using Newtonsoft.Json;

namespace JalvoFen.Resources
{
    public static class CommonConfiguration
    {
        /// <summary>
        /// Cache behind CurrentRegionInformation; null means not loaded yet, and
        /// LoadCurrentRegionConfigurationAsync and ConfigureDefaultInformation write it directly
        /// without the setter.
        /// </summary>
        private static RegionInformation currentRegionInformation;

        /// <summary>
        /// Cache behind CurrentAuthenticationConnection, filled from preferences, from the defaults
        /// or from the server region response.
        /// </summary>
        private static AuthenticationConnection currentAuthenticationConnection;

        /// <summary>
        /// Cache behind MobileConfiguration; the getter's fallback object is never stored here.
        /// </summary>
        private static MobileConfiguration mobileConfiguration;

        /// <summary>
        /// On the first read it deserializes the "CurrentRegionInformation" preference, and if that
        /// is missing, empty, unparsable or JSON null it installs the defaults. After that first
        /// read the value is non-null unless the setter assigns null, in which case the next read
        /// loads again.
        /// </summary>
        public static RegionInformation CurrentRegionInformation
        {
            get
            {
                if (currentRegionInformation == null)
                {
                    try
                    {
                        // Services are resolved from IOCManager.Container on each use, so the
                        // container must be built before any member of this class is read.
                        var regionInformation = IOCManager.Container.Resolve<IUserPreferencesService>().RetrieveStringUserPreference("CurrentRegionInformation");

                        if (!string.IsNullOrEmpty(regionInformation))
                        {
                            currentRegionInformation = JsonConvert.DeserializeObject<RegionInformation>(regionInformation);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Read and parse errors are only logged; the finally block then supplies
                        // defaults.
                        IOCManager.Container.Resolve<IAnalytics>().TrackException("CommonConfiguration.CurrentRegionInformation - " + ex.ToString());
                    }
                    finally
                    {
                        // Runs whether or not an exception occurred. ConfigureDefaultInformation
                        // replaces both this field and the connection field and overwrites both
                        // stored preferences.
                        if (currentRegionInformation == null)
                        {
                            ConfigureDefaultInformation();
                        }
                    }
                }

                return currentRegionInformation;
            }

            set
            {
                currentRegionInformation = value;
            }
        }

        /// <summary>
        /// Loads the same way as CurrentRegionInformation, but from the
        /// "CurrentAuthenticationConnectionInformation" preference.
        /// </summary>
        public static AuthenticationConnection CurrentAuthenticationConnection
        {
            get
            {
                if (currentAuthenticationConnection == null)
                {
                    try
                    {
                        var authenticationConnection = IOCManager.Container.Resolve<IUserPreferencesService>().RetrieveStringUserPreference("CurrentAuthenticationConnectionInformation");

                        if (!string.IsNullOrEmpty(authenticationConnection))
                        {
                            currentAuthenticationConnection = JsonConvert.DeserializeObject<AuthenticationConnection>(authenticationConnection);
                        }
                    }
                    catch (Exception ex)
                    {
                        IOCManager.Container.Resolve<IAnalytics>().TrackException("CommonConfiguration.CurrentAuthenticationConnection - " + ex.ToString());
                    }
                    finally
                    {
                        // The defaults also overwrite any cached or stored region, so a stored
                        // region is replaced when no connection is stored and this property is
                        // read first.
                        if (currentAuthenticationConnection == null)
                        {
                            ConfigureDefaultInformation();
                        }
                    }
                }

                return currentAuthenticationConnection;
            }

            set
            {
                currentAuthenticationConnection = value;
            }
        }

        /// <summary>
        /// Tenant id saved when the user has no TALDATRA tenant, so the classic content is used.
        /// </summary>
        public static string JalvoFenClassicTenantId
        {
            get
            {
                return "classic";
            }
        }

        /// <summary>
        /// Returned as fixed literals that do not depend on region or environment, like
        /// GoogleAnalyticsTrackingId below.
        /// </summary>
        public static string AndroidAppCenterAppSecret
        { 
           get
            {
                return "<android-app-center-secret>";
            }
        }

        public static string IOSAppCenterAppSecret
        {
            get
            {
                return "<ios-app-center-secret>";
            }
        }

        /// <summary>
        /// This and the next three accessors read through CurrentAuthenticationConnection, so the
        /// first call may load preferences or install defaults, and the values change once
        /// LoadCurrentRegionConfigurationAsync finds a matching connection.
        /// </summary>
        public static string Auth0ClientIdentifier
        {
            get
            {
                return CurrentAuthenticationConnection.Auth0OidcClientIdentifier;
            }
        }

        public static string Auth0OidcConnectTokenClientIdentifier
        {
            get
            {
                return CurrentAuthenticationConnection.Auth0OidcConnectTokenClientIdentifier;
            }
        }

        public static string Auth0Domain
        {
            get
            {
                return CurrentAuthenticationConnection.Auth0Domain;
            }
        }

        public static string Auth0Connection
        {
            get
            {
                return CurrentAuthenticationConnection.Auth0Connection;
            }
        }


        public static string GoogleAnalyticsTrackingId
        {
            get
            {
                return "<google-analytics-tracking-id>";
            }
        }

        /// <summary>
        /// Returns the cached configuration, else the parsed "MobileConfiguration" preference, else
        /// a new object with only WWOnlineAPITargetAudience set.
        /// </summary>
        public static MobileConfiguration MobileConfiguration
        {
            get
            {
                try
                {
                    if (mobileConfiguration != null) return mobileConfiguration;

                    var mobileConfigurationString = IOCManager.Container.Resolve<IUserPreferencesService>().RetrieveStringUserPreference("MobileConfiguration");

                    // Unlike the region getters, whitespace-only text also counts as absent here.
                    if (!string.IsNullOrWhiteSpace(mobileConfigurationString))
                    {
                        mobileConfiguration = JsonConvert.DeserializeObject<MobileConfiguration>(mobileConfigurationString);

                        // Stored JSON null parses to null and falls through to the fallback.
                        if (mobileConfiguration != null) return mobileConfiguration;
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged and the fallback is still returned.
                    IOCManager.Container.Resolve<IAnalytics>().TrackException(ex, "CommonConfiguration.MobileConfiguration");
                }

                // The fallback is built fresh on each call and not cached, so later reads try the
                // preference again until a configuration is loaded or set.
                return new MobileConfiguration
                {
                    WWOnlineAPITargetAudience = "https://online.example",
                };
            }

            set { mobileConfiguration = value;  }
        }

        /// <summary>
        /// This and the following URL accessors read through CurrentRegionInformation, so they can
        /// trigger loading or defaults; ConfigureDefaultInformation sets every URL used here except
        /// GraphicChartWebsiteUrl.
        /// </summary>
        public static string GraphicChartWebsiteUrl
        {
            get
            {
                return CurrentRegionInformation.GraphicChartWebsiteUrl;
            }
        }

        public static string MapsWebsiteUrl
        {
            get
            {
                return CurrentRegionInformation.MapsWebsiteUrl;
            }
        }

        public static string NewsSiteUrl
        {
            get
            {
                return CurrentRegionInformation.NewsSiteUrl;
            }
        }

        public static string DashboardNewSiteUrl
        {
            get
            {
                return CurrentRegionInformation.DashboardNewSiteUrl;
            }
        }

        public static string ServerBaseUrl
        {
            get
            {
                return CurrentRegionInformation.ServerBaseUrl;
            }
        }

        public static string ServerBaseUrlV1
        {
            get
            {
                return ServerBaseUrl + "/v1";
            }
        }

        /// <summary>
        /// V2 to V7 follow the same pattern with their own version number.
        /// </summary>
        public static string ServerBaseUrlV2
        {
            get
            {
                return ServerBaseUrl + "/v2";
            }
        }

        public static string ServerBaseUrlV3
        {
            get
            {
                return ServerBaseUrl + "/v3";
            }
        }

        public static string ServerBaseUrlV4
        {
            get
            {
                return ServerBaseUrl + "/v4";
            }
        }

        public static string ServerBaseUrlV5
        {
            get
            {
                return ServerBaseUrl + "/v5";
            }
        }

        public static string ServerBaseUrlV6
        {
            get
            {
                return ServerBaseUrl + "/v6";
            }
        }

        public static string ServerBaseUrlV7
        {
            get
            {
                return ServerBaseUrl + "/v7";
            }
        }

        /// <summary>
        /// Starts a background task and returns at once; when online it fetches the user's session
        /// details and stores the "IsViewerRoleUser" and "DataHubEnable" preferences. Callers
        /// cannot await it, and any failure, including a null response or role list, is only
        /// logged.
        /// </summary>
        public static void LoadUserSessionDetailsConfigurationAsync()
        {
            Task.Run(async () =>
            {
                try
                {
                    // Offline, nothing is fetched and the existing preferences stay as they are.
                    if (await IOCManager.Container.Resolve<IInternetConnectivityService>().IsConnected())
                    {
                        bool IsViewerRoleUser=false;                    
                        SessionDetails sessiondetails = await IOCManager.Container.Resolve<IDataAccessService>().GetUserDetails().ConfigureAwait(false);
                    
                        // Viewer counts only as the single role: ["Viewer"] gives true, while
                        // ["Viewer","Admin"] or an empty list gives false.
                        if(sessiondetails.Roles.Length==1 && sessiondetails.Roles[0]=="Viewer") {
                            IsViewerRoleUser=true;
                        }
                    
                        // Each of the two preferences is deleted when present and then saved again
                        // with the new value.
                        if (IOCManager.Container.Resolve<IUserPreferencesService>().DoesKeyExist("IsViewerRoleUser"))
                        {
                            IOCManager.Container.Resolve<IUserPreferencesService>().DeleteUserPreference("IsViewerRoleUser");
                        }
                        
                        IOCManager.Container.Resolve<IUserPreferencesService>().SaveUserPreference("IsViewerRoleUser", IsViewerRoleUser);

                        if (IOCManager.Container.Resolve<IUserPreferencesService>().DoesKeyExist("DataHubEnable"))
                        {
                            IOCManager.Container.Resolve<IUserPreferencesService>().DeleteUserPreference("DataHubEnable");
                        }

                        // Stores the server's IsDataHubIntegrated flag unchanged.
                        IOCManager.Container.Resolve<IUserPreferencesService>().SaveUserPreference("DataHubEnable", sessiondetails.IsDataHubIntegrated);
                    }
                }
                catch (Exception ex)
                {
                    IOCManager.Container.Resolve<IAnalytics>().TrackException(ex, "CommonConfiguration.LoadUserSessionDetailsConfigurationAsync");
                }
            });
        }

        /// <summary>
        /// Background task that, when online, replaces the cached mobile configuration with the
        /// server's and saves it as JSON, so the MobileConfiguration getter can read it from
        /// preferences when the field is empty; errors are only logged.
        /// </summary>
        public static void LoadMobileConfigurationAsync()
        {
            Task.Run(async () =>
            {
                try
                {
                    if (await IOCManager.Container.Resolve<IInternetConnectivityService>().IsConnected())
                    {
                        // The field is set before saving, so a null result is cached and saved as
                        // JSON null, which the getter later treats as absent.
                        mobileConfiguration = await IOCManager.Container.Resolve<IJalvoFenService>().GetMobileConfiguration();

                        IOCManager.Container.Resolve<IUserPreferencesService>().SaveUserPreference("MobileConfiguration", JsonConvert.SerializeObject(mobileConfiguration));
                    }
                }
                catch (Exception ex)
                {
                    IOCManager.Container.Resolve<IAnalytics>().TrackException(ex, "CommonConfiguration.LoadMobileConfigurationAsync");
                }
            });
        }

        /// <summary>
        /// Background task that, when online, fetches the server's region list, swaps the cached
        /// region for the server copy of the current one and picks the sign-in connection whose
        /// ConnectionId matches it; both are saved as JSON. If no region matches, nothing changes;
        /// errors are only logged.
        /// </summary>
        public static void LoadCurrentRegionConfigurationAsync()
        {
            Task.Run(async () =>
            {
                try
                {
                    if (await IOCManager.Container.Resolve<IInternetConnectivityService>().IsConnected())
                    {
                        var regionInformationResponse = await IOCManager.Container.Resolve<IJalvoFenService>().RetrieveRegionsInformation();

                        // Reading the property loads the stored region or the defaults first; the
                        // defaults carry no Id, so a region may also be matched by its server URL.
                        if (CurrentRegionInformation != null)
                        {
                            var regionInformation = regionInformationResponse.AvailableRegions.FirstOrDefault(r => r.Id == CurrentRegionInformation.Id)
                                ?? regionInformationResponse.AvailableRegions.FirstOrDefault(r => r.ServerBaseUrl == CurrentRegionInformation.ServerBaseUrl);

                            if (regionInformation != null)
                            {
                                currentRegionInformation = regionInformation;

                                // Serializes through the property, which now returns the server
                                // region just assigned to the field.
                                IOCManager.Container.Resolve<IUserPreferencesService>().SaveUserPreference("CurrentRegionInformation", JsonConvert.SerializeObject(CurrentRegionInformation));

                                // If no connection matches, the previous cached and stored
                                // connection is kept.
                                var authenticationConnectionInformation = regionInformationResponse.AuthenticationConnections.FirstOrDefault(a => a.ConnectionId == regionInformation.ConnectionId);

                                if (authenticationConnectionInformation != null)
                                {
                                    currentAuthenticationConnection = authenticationConnectionInformation;

                                    IOCManager.Container.Resolve<IUserPreferencesService>().SaveUserPreference("CurrentAuthenticationConnectionInformation", JsonConvert.SerializeObject(CurrentAuthenticationConnection));
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    IOCManager.Container.Resolve<IAnalytics>().TrackException(ex, "CommonConfiguration.LoadCurrentRegionConfigurationAsync");
                }
            });
        }

        /// <summary>
        /// Builds region URLs and sign-in settings for EnvironmentManager.CurrentConnectRegion,
        /// saves both as JSON preferences, then replaces both cached fields. Both lazy getters use
        /// it as their fallback, and calling it discards any server-provided region or connection.
        /// </summary>
        public static void ConfigureDefaultInformation()
        {
            RegionInformation regionInformation = new RegionInformation();
            AuthenticationConnection authenticationConnection = new AuthenticationConnection();

            // A region not listed below leaves both new objects with none of these properties
            // assigned, and they are still saved and cached.
            switch (EnvironmentManager.CurrentConnectRegion)
            {
                // Development and QA share the same sign-in settings and differ only in their
                // URLs.
                case ConnectRegion.DevRegion:

                    authenticationConnection.Auth0OidcClientIdentifier = "<dev-auth0-client-id>";
                    authenticationConnection.Auth0OidcConnectTokenClientIdentifier = "<dev-auth0-token-client-id>";
                    authenticationConnection.Auth0Domain = "signin.dev-connect.example";
                    authenticationConnection.Auth0Connection = "UmbrellaDB";

                    regionInformation.ServerBaseUrl = "https://mobilegateway.dev.insight.capdev-connect.example/api";
                    regionInformation.MapsWebsiteUrl = "https://mobilegateway.dev.insight.capdev-connect.example/map/index.html";
                    regionInformation.NewsSiteUrl = "https://dev.insight.capdev-connect.example/News/mobile.html";
                    regionInformation.DashboardNewSiteUrl = "https://dev.insight.capdev-connect.example/framework/dashboard/";
                    regionInformation.ServerBaseOnlineUrl = "https://dev.insight.capdev-connect.example/";

                    break;

                case ConnectRegion.QARegion:

                    authenticationConnection.Auth0OidcClientIdentifier = "<dev-auth0-client-id>";
                    authenticationConnection.Auth0OidcConnectTokenClientIdentifier = "<dev-auth0-token-client-id>";
                    authenticationConnection.Auth0Domain = "signin.dev-connect.example";
                    authenticationConnection.Auth0Connection = "UmbrellaDB";

                    regionInformation.ServerBaseUrl = "https://mobilegateway.qa-insight.capdev-connect.example/api";
                    regionInformation.MapsWebsiteUrl = "https://mobilegateway.qa-insight.capdev-connect.example/map/index.html";
                    regionInformation.NewsSiteUrl = "https://portal.qa-insight.capdev-connect.example/News/mobile.html";
                    regionInformation.DashboardNewSiteUrl = "https://portal.qa-insight.capdev-connect.example/framework/dashboard/";
                    regionInformation.ServerBaseOnlineUrl = "https://portal.qa-insight.capdev-connect.example/";

                    break;

                // Integration has its own sign-in settings and domain.
                case ConnectRegion.IntegrationRegion:

                    authenticationConnection.Auth0OidcClientIdentifier = "<int-auth0-client-id>";
                    authenticationConnection.Auth0OidcConnectTokenClientIdentifier = "<int-auth0-token-client-id>";
                    authenticationConnection.Auth0Domain = "signin.test-connect.example";
                    authenticationConnection.Auth0Connection = "UmbrellaDB";

                    regionInformation.ServerBaseUrl = "https://mobilegateway.int-insight.test-connect.example/api";
                    regionInformation.MapsWebsiteUrl = "https://mobilegateway.int-insight.test-connect.example/map/index.html";
                    regionInformation.NewsSiteUrl = "https://portal.int-insight.test-connect.example/News/mobile.html";
                    regionInformation.DashboardNewSiteUrl = "https://portal.int-insight.test-connect.example/framework/dashboard/";
                    regionInformation.ServerBaseOnlineUrl = "https://portal.int-insight.test-connect.example/";

                    break;

                // North America, Australia and Europe share one sign-in setup; only their regional
                // URLs differ.
                case ConnectRegion.NorthAmerica:

                    authenticationConnection.Auth0OidcClientIdentifier = "<prod-auth0-client-id>";
                    authenticationConnection.Auth0OidcConnectTokenClientIdentifier = "<prod-auth0-token-client-id>";
                    authenticationConnection.Auth0Domain = "signin.connect.example";
                    authenticationConnection.Auth0Connection = "UmbrellaDB";

                    regionInformation.ServerBaseUrl = "https://mobilegateway.us-insight.connect.example/api";
                    regionInformation.MapsWebsiteUrl = "https://mobilegateway.us-insight.connect.example/map/index.html";
                    regionInformation.NewsSiteUrl = "https://portal.us-insight.connect.example/News/mobile.html";
                    regionInformation.DashboardNewSiteUrl = "https://portal.us-insight.connect.example/framework/dashboard/";
                    regionInformation.ServerBaseOnlineUrl = "https://portal.us-insight.connect.example/";

                    break;

                case ConnectRegion.Australia:

                    authenticationConnection.Auth0OidcClientIdentifier = "<prod-auth0-client-id>";
                    authenticationConnection.Auth0OidcConnectTokenClientIdentifier = "<prod-auth0-token-client-id>";
                    authenticationConnection.Auth0Domain = "signin.connect.example";
                    authenticationConnection.Auth0Connection = "UmbrellaDB";

                    regionInformation.ServerBaseUrl = "https://mobilegateway.au-insight.connect.example/api";
                    regionInformation.MapsWebsiteUrl = "https://mobilegateway.au-insight.connect.example/map/index.html";
                    regionInformation.NewsSiteUrl = "https://portal.au-insight.connect.example/News/mobile.html";
                    regionInformation.DashboardNewSiteUrl = "https://portal.au-insight.connect.example/framework/dashboard/";
                    regionInformation.ServerBaseOnlineUrl = "https://portal.au-insight.connect.example/";

                    break;

                case ConnectRegion.Europe:

                    authenticationConnection.Auth0OidcClientIdentifier = "<prod-auth0-client-id>";
                    authenticationConnection.Auth0OidcConnectTokenClientIdentifier = "<prod-auth0-token-client-id>";
                    authenticationConnection.Auth0Domain = "signin.connect.example";
                    authenticationConnection.Auth0Connection = "UmbrellaDB";

                    regionInformation.ServerBaseUrl = "https://mobilegateway.eu-insight.connect.example/api";
                    regionInformation.MapsWebsiteUrl = "https://mobilegateway.eu-insight.connect.example/map/index.html";
                    regionInformation.NewsSiteUrl = "https://portal.eu-insight.connect.example/News/mobile.html";
                    regionInformation.DashboardNewSiteUrl = "https://portal.eu-insight.connect.example/framework/dashboard/";
                    regionInformation.ServerBaseOnlineUrl = "https://portal.eu-insight.connect.example/";

                    break;

            }

            // Preferences are saved before the fields are assigned, so if saving throws, the
            // cached fields keep their previous values.
            IOCManager.Container.Resolve<IUserPreferencesService>().SaveUserPreference("CurrentRegionInformation", JsonConvert.SerializeObject(regionInformation));
            IOCManager.Container.Resolve<IUserPreferencesService>().SaveUserPreference("CurrentAuthenticationConnectionInformation", JsonConvert.SerializeObject(authenticationConnection));

            currentRegionInformation = regionInformation;
            currentAuthenticationConnection = authenticationConnection;
        }
    }
}
