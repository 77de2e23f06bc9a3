using System;
using System.Threading.Tasks;
using Autofac;
using GalaSoft.MvvmLight.Views;
using JalvoFen.Interfaces;
using JalvoFen.IOC;

namespace JalvoFen.ViewModel
{
    /// <summary>
    /// The settings screen: who is signed in and where, the tenant switch, notification settings,
    /// analytics opt-in, offline download and log off.
    /// </summary>
    public class SettingsViewModel : BaseViewModel
    {
        private readonly ILogOnService logOnService;
        private readonly IUserPreferencesService userPreferencesService;
        private readonly INavigationService navigationService;
        private readonly IDataAccessService dataAccessService;
        private readonly IAnalytics analyticsService;

        public SettingsViewModel(ILogOnService logOnService, IUserPreferencesService userPreferencesService, INavigationService navigationService, IDataAccessService dataAccessService, IAnalytics analyticsService)
        {
            this.logOnService = logOnService;
            this.userPreferencesService = userPreferencesService;
            this.navigationService = navigationService;
            this.dataAccessService = dataAccessService;
            this.analyticsService = analyticsService;
        }

        public string UserEmail => logOnService.LoggedInUserEmail;

        public string TenantName => userPreferencesService.RetrieveStringUserPreference("SelectedTenantName");

        public string RegionName => userPreferencesService.RetrieveStringUserPreference("SelectedRegionName");

        public bool CanSwitchTenant => int.TryParse(userPreferencesService.RetrieveStringUserPreference("NumberOfTALDATRATenants"), out var count) && count > 1;

        public bool IsAnalyticsEnabled
        {
            get => analyticsService.IsEnabled;
            set { analyticsService.IsEnabled = value; RaisePropertyChangedEvent(nameof(IsAnalyticsEnabled)); }
        }

        public async Task SwitchTenant()
        {
            await IOCManager.Container.Resolve<ITenantPicker>().SelectTenant(await logOnService.RetrieveAccessToken());
            RaisePropertyChangedEvent(nameof(TenantName));
        }

        public void OpenNotificationSettings()
        {
            navigationService.NavigateTo(NavigationKeys.NotificationConfigurationKey);
        }

        /// <summary>
        /// Fills the offline cache with all content.
        /// </summary>
        public Task<JalvoFen.Services.TaskResponse> DownloadAll()
        {
            return dataAccessService.DownloadAll();
        }

        public void LogOff()
        {
            logOnService.LogOff();
        }
    }
}
