/*
 * Keeps the signed-in user's access token available. A parsed token is cached in the accessToken
 * field, backed by refresh and access tokens in the token persistence service. RetrieveAccessToken
 * reloads the token, refreshes it, or as a last step runs the sign-in loop around the subclass's
 * ShowLogOnPage. A refresh is posted through a one-retry policy, and a 401 or 403 reply logs off
 * and signs in again. LogOff clears what sign-in stores (tokens, tenant and region preferences,
 * the UserEmail keychain value) plus local data and shortcuts. Authenticate's results, tagged with
 * connection ids, are the input FindAuthenticatedRegion expects.
 */
using Autofac;
using GalaSoft.MvvmLight.Messaging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NodaTime;
using Polly;
using Polly.Retry;
using JalvoFen.IOC;
using JalvoFen.Interfaces;
using JalvoFen.Resources;
using JalvoFen.ServerSchema;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace JalvoFen.Services
{
    public abstract class BaseLogOnService : ILogOnService
    {
        /// <summary>
        /// Null means the next RetrieveAccessToken must read the persisted token and refresh it if
        /// that is missing or expired. LogOff, ForceUpdateRefreshToken, a 401/403 refresh reply and
        /// the start of each sign-in loop all set it to null.
        /// </summary>
        private AccessTokenHolder accessToken;
        private ITokenParsingService tokenParsingService;
        private IUserPreferencesService userPreferencesService;
        private ILocalizationService localizationService;
        private ILauncherShortcutManager launcherShortcutManager;
        private IFileAccessService fileAccessService;
        private readonly IPlatformInformation platformInformation;
        private IKeyChainService keyChainService;

        /// <summary>
        /// Built in the constructor with a single 500 ms delay. Any exception inside the refresh
        /// callback in RefreshTokens therefore gets exactly one more attempt before it propagates,
        /// and LogRetry records the first failure.
        /// </summary>
        private AsyncRetryPolicy policy;

        public event EventHandler<UserLoggedInEventArgs> UserLoggedIn;
        public event EventHandler UserLoggedOff;

        protected BaseLogOnService(ITokenPersistenceService tokenPersistenceService, IAnalytics analyticsService, ITokenParsingService tokenParsingService, IUserPreferencesService userPreferencesService, ILocalizationService localizationService, ILauncherShortcutManager launcherShortcutManager, IFileAccessService fileAccessService, IJalvoFenService jalvofenService, IPlatformInformation platformInformation, IKeyChainService keyChainService)
        {
            TokenPersistenceService = tokenPersistenceService;
            AnalyticsService = analyticsService;
            this.tokenParsingService = tokenParsingService;
            this.userPreferencesService = userPreferencesService;
            this.localizationService = localizationService;
            this.launcherShortcutManager = launcherShortcutManager;
            this.fileAccessService = fileAccessService;
            this.JalvoFenService = jalvofenService;
            this.platformInformation = platformInformation;
            this.keyChainService = keyChainService;
            policy = Policy.Handle<Exception>().WaitAndRetryAsync(new[]
            {
                TimeSpan.FromMilliseconds(500)
            }, onRetry: LogRetry);
        }

        public string LoggedInUserEmail
        {
            get
            {
                // Reads the value written at sign-in and by each successful refresh and deleted by
                // LogOff. It blocks the calling thread until the asynchronous keychain lookup
                // completes.
                return keyChainService.RetrieveKeyChainValue("UserEmail").GetAwaiter().GetResult();
            }
        }

        protected ITokenPersistenceService TokenPersistenceService { get; private set; }

        protected IAnalytics AnalyticsService { get; private set; }

        protected IJalvoFenService JalvoFenService { get; private set; }

        public static Dictionary<AuthenticationConnection, string> FindUserAuthenticationConnections(string email, IEnumerable<AuthenticationConnection> authenticationConnections)
        {
            var userAuthenticationConnections = new Dictionary<AuthenticationConnection, string>();
            if (authenticationConnections != null)
            {
                foreach (var authenticationConnection in authenticationConnections)
                {
                    if (authenticationConnection.ActiveDirectoryList != null)
                    {
                        foreach (var azureActiveDirectory in authenticationConnection.ActiveDirectoryList)
                        {
                            foreach (var userDomain in azureActiveDirectory.Domains)
                            {
                                // The key check keeps the first matching directory name for a
                                // connection; without it a second match would make Add throw on
                                // the duplicate key.
                                if (email.ToLowerInvariant().EndsWith(userDomain.ToLowerInvariant()) && !userAuthenticationConnections.Keys.Contains(authenticationConnection))
                                {
                                    userAuthenticationConnections.Add(authenticationConnection, azureActiveDirectory.Name);
                                }
                            }
                        }
                    }
                }
            }

            return userAuthenticationConnections;
        }

        public async Task<string> RetrieveAccessToken()
        {
            // Forwards false as bypassConsent to RefreshTokens and, through it, to the sign-in
            // loop.
            return await RetrieveAccessToken(false);
        }

        public async Task<string> RetrieveAccessTokenWithoutConsent()
        {
            // Same path as RetrieveAccessToken, with bypassConsent set to true.
            return await RetrieveAccessToken(true);
        }

        public async Task ForceUpdateRefreshToken()
        {
            // Dropping the cached token means the persisted refresh token is posted even when the
            // cached token has not expired. With no refresh token stored, the sign-in loop runs
            // instead.
            accessToken = null;
            await RefreshTokens(true);
        }

        public void LogOff()
        {
            // Both messages go out before any token or preference is removed, so receivers that
            // act during Send still find the session in place.
            Messenger.Default.Send(MessengerMessage.UnregisterPushIdRequired);
            Messenger.Default.Send(MessengerMessage.LogOff);

            accessToken = null;
            TokenPersistenceService.DeleteTokens();
            // A failure to clear local data is only tracked, so the preference, keychain and
            // shortcut cleanup and the UserLoggedOff event still run.
            try
            {
                fileAccessService.ClearAllData();
            }
            catch (Exception exception)
            {
                AnalyticsService.TrackException(exception, "Error occurred in the BaseLogOnService.LogOff method while trying to clear all data.");
            }

            userPreferencesService.DeleteUserPreference("HowToConfigureAlertHintForTagReportOnQuickViewWasShown");
            userPreferencesService.DeleteUserPreference("HowToConfigureAlertHintForTagReportOnGridViewWasShown");
            userPreferencesService.DeleteUserPreference("HowToConfigureAlertHintForTableReportOnGridViewWasShown");
            userPreferencesService.DeleteUserPreference("NumberOfTALDATRATenants");
            userPreferencesService.DeleteUserPreference("SelectedTenantId");
            userPreferencesService.DeleteUserPreference("SelectedTenantName");
            userPreferencesService.DeleteUserPreference("SelectedRegionName");
            userPreferencesService.DeleteUserPreference("UserBanners");
            userPreferencesService.DeleteUserPreference("DataHubEnable");
            keyChainService.DeleteKeyChainValue("TALDATRADemoUserEmail");
            keyChainService.DeleteKeyChainValue("TALDATRADemoUserPassword");
            keyChainService.DeleteKeyChainValue("UserEmail");
            launcherShortcutManager.ClearShorcuts();
            this.UserLoggedOff?.Invoke(this, new EventArgs());

            AnalyticsService.TrackEvent("Logout");
        }

        /// <summary>
        /// Logged in means a refresh token is persisted; the access token and its expiry are not
        /// checked. A true result can still lead RetrieveAccessToken into a refresh or, if that is
        /// rejected, into the sign-in loop.
        /// </summary>
        public bool IsUserLoggedIn()
        {
            bool isLoggedIn = false;
            if (TokenPersistenceService.RetrieveRefreshToken() != null)
            {
                isLoggedIn = true;
            }

            return isLoggedIn;
        }

        /// <summary>
        /// Posts a password-realm grant for one connection and reports a rejected sign-in instead
        /// of throwing. A 200 gives Success with both tokens, a 401 whose error_description reads
        /// 'email is not verified' in any case gives EmailNotVerified, and any other status stays
        /// AuthenticationFailed. A body that is not a JSON object, or a 200 reply lacking either
        /// token field, throws.
        /// </summary>
        public async Task<AuthenticationInfo> RetrieveTokens(string userName, string password, string auth0DomainName, string auth0ClientIdentification, string auth0Connection)
        {
            string tokenUrl = TokenUrl(auth0DomainName);
            var grantType = new
            {
                grant_type = "http://auth0.com/oauth/grant-type/password-realm",
                username = userName,
                password = password,
                scope = "openid email offline_access",
                client_id = auth0ClientIdentification,
                realm = auth0Connection,
                target_audience = CommonConfiguration.MobileConfiguration.WWOnlineAPITargetAudience,
                device = platformInformation.PlatformName
            };
            string postContent = JsonConvert.SerializeObject(grantType);
            using (var httpClient = new HttpClient())
            {
                AuthenticationInfo authenticationResponse = new AuthenticationInfo() { AuthenticationResult = AuthenticationResult.AuthenticationFailed };
                using (var content = new StringContent(postContent, Encoding.UTF8, "application/json"))
                {
                    var response = await httpClient.PostAsync(tokenUrl, content);
                    // Parsed before the status check because both the success branch and the
                    // email-not-verified branch read it.
                    Dictionary<string, string> jsonObject = JObject.Parse(await response.Content.ReadAsStringAsync()).ToObject<Dictionary<string, string>>();
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        string refreshToken = jsonObject["refresh_token"];
                        string accessToken = jsonObject["access_token"];

                        authenticationResponse.AuthenticationResult = AuthenticationResult.Success;
                        authenticationResponse.AccessToken = accessToken;
                        authenticationResponse.RefreshToken = refreshToken;
                    }
                    else if (response.StatusCode == HttpStatusCode.Unauthorized && jsonObject.ContainsKey("error_description") && jsonObject["error_description"].ToUpperInvariant() == "EMAIL IS NOT VERIFIED")
                    {
                        authenticationResponse.AuthenticationResult = AuthenticationResult.EmailNotVerified;
                    }
                }

                return authenticationResponse;
            }
        }

        /// <summary>
        /// For each successful sign-in, tries every region with the same connection id and keeps
        /// the region when the user has at least one tenant there. An exception is tracked and only
        /// drops that region. A region is added twice if two successful results share its
        /// connection id.
        /// </summary>
        public async Task<Collection<RegionInformation>> FindAuthenticatedRegion(IEnumerable<AuthenticationInfo> authenticationInfos, IEnumerable<RegionInformation> regions)
        {
            Collection<RegionInformation> authenticatedRegions = new Collection<RegionInformation>();
            foreach (var authenticationInfo in authenticationInfos.Where(a => a.AuthenticationResult == AuthenticationResult.Success))
            {
                foreach (var region in regions.Where(r => r.ConnectionId == authenticationInfo.AuthenticationConnectionId))
                {
                    try
                    {
                        AccessTokenHolder accessTokenInfo = IOCManager.Container.Resolve<ITokenParsingService>().ParseAccessToken(authenticationInfo.AccessToken);
                        IEnumerable<Tenant> tenants = await IOCManager.Container.Resolve<IJalvoFenService>().GetUserTenants(accessTokenInfo.AccessToken, region.Id, region.ServerBaseUrl);
                        if (tenants.Count() > 0)
                        {
                            authenticatedRegions.Add(region);
                        }
                    }
                    catch (Exception exception)
                    {
                        IOCManager.Container.Resolve<IAnalytics>().TrackException(exception, "BaseLogOnService.FindAuthenticatedRegion");
                    }
                }
            }

            return authenticatedRegions;
        }

        /// <summary>
        /// Takes the region from a token's RegionName and saves it, with the tenant id, as
        /// preferences. It then switches EnvironmentManager by the display name of the listed
        /// region with that id, reruns default configuration and builds the result from the
        /// server's region list; the regions argument only decides the switch. Example: RegionName
        /// 'EU' and a listed region with Id 'eu' and Name 'Europe' select ConnectRegion.Europe, and
        /// the server regions with Id 'eu' are returned.
        /// </summary>
        public async Task<Collection<RegionInformation>> FindAuthenticatedRegionForUsers(IEnumerable<RegionInformation> regions, string idToken)
        {
            Collection<RegionInformation> authenticatedRegions = new Collection<RegionInformation>();
            AccessTokenHolder accessTokenInfo = tokenParsingService.ParseAccessToken(idToken);
            IOCManager.Container.Resolve<IUserPreferencesService>().SaveUserPreference("SelectedTenantId", accessTokenInfo.UserSelectedTenantId);
            IOCManager.Container.Resolve<IUserPreferencesService>().SaveUserPreference("SelectedRegionName", accessTokenInfo.RegionName);
            var regionConnectResult = regions.ToList().Where(region => region.Id.ToLower() == accessTokenInfo.RegionName.ToLower());

            // FirstOrDefault returns null when no region id matches the token; like a name not
            // listed here, that leaves the current connect region unchanged.
            if (regionConnectResult.FirstOrDefault()?.Name == "Dev Region")
            {
                // Display names are compared exactly, so 'europe' in lower case would match none
                // of these branches.
                EnvironmentManager.UpdateCurrentConnectRegion(ConnectRegion.DevRegion);
            }
            else if (regionConnectResult.FirstOrDefault()?.Name == "QA Region")
            {
                EnvironmentManager.UpdateCurrentConnectRegion(ConnectRegion.QARegion);
            }
            else if (regionConnectResult.FirstOrDefault()?.Name == "Integration Region")
            {
                EnvironmentManager.UpdateCurrentConnectRegion(ConnectRegion.IntegrationRegion);
            }
            else if (regionConnectResult.FirstOrDefault()?.Name == "North America")
            {
                EnvironmentManager.UpdateCurrentConnectRegion(ConnectRegion.NorthAmerica);
            }
            else if (regionConnectResult.FirstOrDefault()?.Name == "Australia")
            {
                EnvironmentManager.UpdateCurrentConnectRegion(ConnectRegion.Australia);
            }
            else if (regionConnectResult.FirstOrDefault()?.Name == "Europe")
            {
                EnvironmentManager.UpdateCurrentConnectRegion(ConnectRegion.Europe);
            }

            CommonConfiguration.ConfigureDefaultInformation();
            var response = await IOCManager.Container.Resolve<IJalvoFenService>().RetrieveRegionsInformation();
            foreach (var regionitem in response.AvailableRegions)
            {
                if (regionitem.Id.ToLower() == accessTokenInfo.RegionName.ToLower())
                {
                    authenticatedRegions.Add(regionitem);
                }
            }
            return authenticatedRegions;
        }

        /// <summary>
        /// Signs in to the connections one after another with the same credentials. Rejected
        /// sign-ins are kept, tagged with their connection id like successes. A connection that
        /// throws is tracked and left out, so the result can be shorter than the input.
        /// </summary>
        public async Task<Collection<AuthenticationInfo>> Authenticate(string userName, string password, IEnumerable<AuthenticationConnection> authenticationConnections)
        {
            Collection<AuthenticationInfo> authenticationInfos = new Collection<AuthenticationInfo>();
            foreach (var authenticationConnection in authenticationConnections)
            {
                try
                {
                    AuthenticationInfo authenticationInfo = await RetrieveTokens(userName, password, authenticationConnection.Auth0Domain, authenticationConnection.Auth0OidcClientIdentifier, authenticationConnection.Auth0Connection);
                    authenticationInfo.AuthenticationConnectionId = authenticationConnection.ConnectionId;
                    authenticationInfos.Add(authenticationInfo);
                }
                catch (Exception exception)
                {
                    IOCManager.Container.Resolve<IAnalytics>().TrackException(exception, "BaseLogOnService.Authenticate");
                }
            }

            return authenticationInfos;
        }

        /// <summary>
        /// Builds and sends the refresh grant and returns the raw reply; RefreshTokens judges the
        /// status and reads the body. The scope carries the selected tenant: tenant '42' gives
        /// 'openid email tenantid:42'. The accessToken argument is sent as target_tenant_id.
        /// </summary>
        protected virtual async Task<HttpResponseMessage> ExecuteRefreshTokenHttpPost(string refreshToken, string accessToken)
        {
            bool demoModeLogin = false;
            string refreshTokenUrl = TokenUrl(CommonConfiguration.Auth0Domain);
            object grantType;
            string tenantId = userPreferencesService.RetrieveStringUserPreference("SelectedTenantId");
            // Without the key, demo mode stays off and Auth0OidcConnectTokenClientIdentifier is
            // sent; a stored true sends Auth0ClientIdentifier.
            if (this.userPreferencesService.DoesKeyExist("DemoModeLogin"))
            {
                demoModeLogin = this.userPreferencesService.RetrieveBoolUserPreference("DemoModeLogin");
            }

            grantType = new
            {
                client_id = demoModeLogin ? CommonConfiguration.Auth0ClientIdentifier : CommonConfiguration.Auth0OidcConnectTokenClientIdentifier,
                grant_type = "refresh_token",
                refresh_token = refreshToken,
                target_audience = CommonConfiguration.MobileConfiguration.WWOnlineAPITargetAudience,
                scope = "openid email tenantid:" + tenantId,
                target_tenant_id = accessToken,
            };
            string postContent = JsonConvert.SerializeObject(grantType);
            using (var httpClient = new HttpClient())
            {
                using (var content = new StringContent(postContent, Encoding.UTF8, "application/json"))
                {
                    return await httpClient.PostAsync(refreshTokenUrl, content);
                }
            }
        }

        /// <summary>
        /// The token endpoint of the sign-in domain, over https; a domain that names its own scheme
        /// (a local sign-in server, http://127.0.0.1:port) is used as it is.
        /// </summary>
        private static string TokenUrl(string auth0DomainName)
        {
            return (auth0DomainName.Contains("://") ? auth0DomainName : "https://" + auth0DomainName) + "/oauth/token";
        }

        private void LogRetry(Exception exception, TimeSpan timespan)
        {
            // Called by the policy before its single retry; the delay argument is not recorded.
            AnalyticsService.TrackException(exception, "BaseLogOnservice_RETRY: ");
        }

        /// <summary>
        /// Shows the sign-in page until a token is parsed. A TaskCanceledException is tracked as
        /// CancelLogin and the page is shown again, so cancelling never leaves the loop; any other
        /// exception reaches the caller. The loop ends once accessToken is set, even if a later
        /// step in that pass is cancelled.
        /// </summary>
        private async Task ExecuteLoginWorkflow(bool bypassConsent)
        {
            this.accessToken = null;

            while (this.accessToken == null)
            {
                try
                {
                    AnalyticsService.TrackScreen("Login");
                    var authenticationInfo = await ShowLogOnPage();

                    AnalyticsService.TrackEvent("Login");
                    // Parsing comes before anything is persisted, so if it throws, storage is left
                    // as it was.
                    this.accessToken = this.tokenParsingService.ParseAccessToken(authenticationInfo.AccessToken);

                    TokenPersistenceService.SaveRefreshToken(authenticationInfo.RefreshToken);
                    TokenPersistenceService.SaveAccessToken(authenticationInfo.AccessToken);

                    // In demo mode the tenant is changed on the server and the tokens are
                    // refreshed at once. When that refresh succeeds, accessToken and the tenant,
                    // region and email saved below come from the refreshed token, not the one the
                    // page returned.
                    if (userPreferencesService.DoesKeyExist("DemoModeLogin") && userPreferencesService.RetrieveBoolUserPreference("DemoModeLogin"))
                    {
                        await IOCManager.Container.Resolve<IDemoService>().UpdateDemoTenant(authenticationInfo.AccessToken);
                        await RefreshTokens(bypassConsent);
                    }
                    this.userPreferencesService.SaveUserPreference("SelectedTenantId", this.accessToken.UserSelectedTenantId);
                    this.userPreferencesService.SaveUserPreference("SelectedRegionName", this.accessToken.RegionName);
                    this.keyChainService.SaveKeyChainValue("UserEmail", this.accessToken.UserEmail);

                    UserLoggedIn?.Invoke(this, new UserLoggedInEventArgs() { Token = this.accessToken.AccessToken });

                    CommonConfiguration.LoadUserSessionDetailsConfigurationAsync();
                }
                catch (TaskCanceledException)
                {
                    this.AnalyticsService.TrackEvent("CancelLogin");
                }
            }
        }

        /// <summary>
        /// Each platform supplies this: it shows the sign-in screen and returns its tokens.
        /// Throwing TaskCanceledException marks a cancel, which makes the loop show the page again.
        /// </summary>
        protected abstract Task<AuthenticationInfo> ShowLogOnPage();

        /// <summary>
        /// Uses the cached token, else the persisted one, and refreshes when either is missing or
        /// expired. A storage read failure is tracked and treated as no token. RefreshTokens
        /// returns normally only after setting accessToken, by a refresh or by the sign-in loop;
        /// otherwise its exception reaches the caller.
        /// </summary>
        private async Task<string> RetrieveAccessToken(bool bypassConsent)
        {
            if (this.accessToken == null)
            {
                try
                {
                    string idToken = this.TokenPersistenceService.RetrieveAccessToken();
                    if (idToken != null)
                    {
                        this.accessToken = tokenParsingService.ParseAccessToken(idToken);
                    }
                }
                catch (Exception exception)
                {
                    AnalyticsService.TrackException("LogOnService_RetrieveIdToken: Error occurred when retrieving IdToken from token persistence service: " + exception?.ToString());
                }
            }

            if (this.accessToken == null || this.accessToken.IsExpired())
            {
                await RefreshTokens(bypassConsent);
            }

            return this.accessToken.AccessToken;
        }

        /// <summary>
        /// Reads both persisted tokens and tracks each one that is missing. A read failure is
        /// tracked and keeps whichever value was read before it.
        /// </summary>
        private async Task RefreshTokens(bool bypassConsent)
        {
            string refreshToken = null;
            string accessToken = null;
            try
            {
                refreshToken = this.TokenPersistenceService.RetrieveRefreshToken();
                if (refreshToken == null)
                {
                    string message = "LogOnService_RefreshTokens: (RetrieveRefreshToken) Error occurred when retrieving the refresh token.";

                    AnalyticsService.TrackException(message);
                }

                accessToken = this.TokenPersistenceService.RetrieveAccessToken();
                if (accessToken == null)
                {
                    string message = "LogOnService_RefreshTokens: (RetrieveRefreshToken) Error occurred when retrieving the access token.";

                    AnalyticsService.TrackException(message);
                }
            }
            catch (Exception exception)
            {
                AnalyticsService.TrackException("LogOnService_RefreshIdToken: Error occurred when retrieving refreshtoken from token persistence service: " + exception?.ToString());
            }

            if (refreshToken == null)
            {
                await this.ExecuteLoginWorkflow(bypassConsent);
            }
            else
            {
                await this.policy.ExecuteAsync(async () =>
                {
                    string responseContent = null;
                    var response = await ExecuteRefreshTokenHttpPost(refreshToken, accessToken);
                    responseContent = await response.Content.ReadAsStringAsync();
                    // Runs on every attempt, before the status is checked.
                    CommonConfiguration.LoadUserSessionDetailsConfigurationAsync();
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        // On success only the access token is replaced and persisted; the stored
                        // refresh token is kept.
                        string idToken = JObject.Parse(responseContent).ToObject<Dictionary<string, string>>()["access_token"];
                        this.accessToken = tokenParsingService.ParseAccessToken(idToken);
                        this.TokenPersistenceService.SaveAccessToken(idToken);
                        this.keyChainService.SaveKeyChainValue("UserEmail", this.accessToken.UserEmail);

                        // A token without a tenant id leaves the saved SelectedTenantId as it is.
                        if (this.accessToken.UserSelectedTenantId != null)
                        {
                            userPreferencesService.SaveUserPreference("SelectedTenantId", this.accessToken.UserSelectedTenantId);
                        }
                    }
                    else
                    {
                        // The refresh token is not accepted, so the session is cleared and the
                        // user signs in again inside this same callback.
                        if (response.StatusCode == HttpStatusCode.Unauthorized ||
                            response.StatusCode == HttpStatusCode.Forbidden)
                        {
                            this.accessToken = null;
                            this.TokenPersistenceService.DeleteTokens();

                            var message = $"LogOnService_RefreshTokens: (Unauthorized/Forbidden) Error occurred when retrieving the id token. Error code: '{response.StatusCode}', " +
                            $"Reason Phrase: '{response.ReasonPhrase}', Response Content: '{responseContent}'";

                            this.AnalyticsService.TrackException(message);
                            this.LogOff();
                            await this.ExecuteLoginWorkflow(bypassConsent);
                        }
                        else
                        {
                            // Any other status throws, so the policy repeats the POST once after
                            // 500 ms; a second failure propagates to the caller.
                            throw new SGException($"LogOnService_RefreshTokens: Error occurred when retrieving the id token. RefreshTokenLenght: '{refreshToken?.Length}' Error code: '{response.StatusCode}', Reason Phrase: '{response.ReasonPhrase}', Response Content: '{responseContent}'");
                        }
                    }
                });
            }
        }
    }
}
