using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using JalvoFen.Interfaces;
using JalvoFen.Resources;
using JalvoFen.ServerSchema;
using Newtonsoft.Json;

namespace JalvoFen.ViewModel
{
    /// <summary>
    /// The log-on screen: signs the user in with email and password (password-realm grant) on the
    /// connections that serve the email's domain, keeps the regions where the user has tenants,
    /// makes the chosen region current and hands the tokens to Callback. Demo mode signs in with
    /// the demo account the server gives.
    /// </summary>
    public class LoginViewModel : BaseViewModel, ITokensProvider
    {
        private readonly ILogOnService logOnService;
        private readonly IJalvoFenService jalvoFenService;
        private readonly IUserPreferencesService userPreferencesService;
        private readonly ILocalizationService localizationService;
        private readonly IAnalytics analyticsService;
        private readonly IDemoService demoService;
        private bool isBusy;
        private string errorMessage;
        private Collection<AuthenticationInfo> authenticationInfos = new Collection<AuthenticationInfo>();
        private RegionInformationResponse regionInformationResponse;

        public LoginViewModel(ILogOnService logOnService, IJalvoFenService jalvoFenService, IUserPreferencesService userPreferencesService,
            ILocalizationService localizationService, IAnalytics analyticsService, IDemoService demoService)
        {
            this.logOnService = logOnService;
            this.jalvoFenService = jalvoFenService;
            this.userPreferencesService = userPreferencesService;
            this.localizationService = localizationService;
            this.analyticsService = analyticsService;
            this.demoService = demoService;
        }

        public Action<AuthenticationInfo> Callback { private get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// The regions the user can choose from when the account has tenants in several.
        /// </summary>
        public Collection<RegionInformation> Regions { get; private set; } = new Collection<RegionInformation>();

        public bool IsBusy
        {
            get => isBusy;
            set { isBusy = value; RaisePropertyChangedEvent(nameof(IsBusy)); }
        }

        public string ErrorMessage
        {
            get => errorMessage;
            set { errorMessage = value; RaisePropertyChangedEvent(nameof(ErrorMessage)); }
        }

        /// <summary>
        /// Signs in; true when the tokens were handed on. With several regions nothing is handed
        /// on until SelectRegion.
        /// </summary>
        public async Task<bool> LogIn()
        {
            userPreferencesService.SaveUserPreference("DemoModeLogin", false);
            return await Authenticate(UserName, Password);
        }

        public async Task<bool> LogInAsDemo()
        {
            await demoService.UpdateDemoAccount();
            userPreferencesService.SaveUserPreference("DemoModeLogin", true);
            return await Authenticate(demoService.DemoUserEmail, demoService.DemoUserPassword);
        }

        /// <summary>
        /// Makes the region and its sign-in connection current and hands on the tokens got there.
        /// </summary>
        public bool SelectRegion(RegionInformation region)
        {
            var authenticationInfo = authenticationInfos.FirstOrDefault(a => a.AuthenticationResult == AuthenticationResult.Success && a.AuthenticationConnectionId == region.ConnectionId);
            var connection = regionInformationResponse?.AuthenticationConnections.FirstOrDefault(c => c.ConnectionId == region.ConnectionId);
            if (authenticationInfo == null || connection == null)
            {
                return false;
            }

            CommonConfiguration.CurrentRegionInformation = region;
            CommonConfiguration.CurrentAuthenticationConnection = connection;
            userPreferencesService.SaveUserPreference("CurrentRegionInformation", JsonConvert.SerializeObject(region));
            userPreferencesService.SaveUserPreference("CurrentAuthenticationConnectionInformation", JsonConvert.SerializeObject(connection));
            userPreferencesService.SaveUserPreference("SelectedRegionName", region.Name);
            analyticsService.UpdateDataCenterLocationDimension(region.Name);
            Callback?.Invoke(authenticationInfo);
            return true;
        }

        private async Task<bool> Authenticate(string userName, string password)
        {
            ErrorMessage = null;
            if (string.IsNullOrWhiteSpace(userName) || string.IsNullOrEmpty(password))
            {
                ErrorMessage = localizationService.Localize("WrongEmailOrPassword");
                return false;
            }

            IsBusy = true;
            try
            {
                regionInformationResponse = await jalvoFenService.RetrieveRegionsInformation();
                var connections = regionInformationResponse.AuthenticationConnections.ToList();
                var directoryConnections = JalvoFen.Services.BaseLogOnService.FindUserAuthenticationConnections(userName, connections);
                if (directoryConnections.Any())
                {
                    connections = directoryConnections.Keys.ToList();
                    analyticsService.UpdateLoginTypeDimension(directoryConnections.Values.First());
                }

                authenticationInfos = await logOnService.Authenticate(userName, password, connections);
                if (authenticationInfos.Any(a => a.AuthenticationResult == AuthenticationResult.EmailNotVerified))
                {
                    ErrorMessage = localizationService.Localize("AccountNotVerified");
                    return false;
                }

                Regions = await logOnService.FindAuthenticatedRegion(authenticationInfos, regionInformationResponse.AvailableRegions);
                RaisePropertyChangedEvent(nameof(Regions));
                if (!Regions.Any())
                {
                    ErrorMessage = localizationService.Localize("WrongEmailOrPassword");
                    return false;
                }

                return Regions.Count == 1 && SelectRegion(Regions[0]);
            }
            catch (Exception ex)
            {
                analyticsService.TrackException(ex, "LoginViewModel.Authenticate");
                ErrorMessage = localizationService.Localize("UnexpectedErrorMessage");
                return false;
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
