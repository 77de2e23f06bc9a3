using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Views;
using JalvoFen.Interfaces;
using JalvoFen.ServerSchema;
using JalvoFen.Services;

namespace JalvoFen.ViewModel
{
    /// <summary>
    /// The notification settings: for each weekday, when alert notifications are accepted.
    /// </summary>
    public class NotificationSettingViewModel : BaseViewModel
    {
        private readonly IUserSettingsService userSettingsService;
        private readonly ILocalizationService localizationService;
        private readonly INavigationService navigationService;
        private readonly IAnalytics analyticsService;
        private bool isRefreshing;

        public NotificationSettingViewModel(IUserSettingsService userSettingsService, ILocalizationService localizationService, INavigationService navigationService, IAnalytics analyticsService)
        {
            this.userSettingsService = userSettingsService;
            this.localizationService = localizationService;
            this.navigationService = navigationService;
            this.analyticsService = analyticsService;
        }

        public List<AcceptNotificationsPeriod> Days => userSettingsService.AcceptNotificationsPeriods ?? new List<AcceptNotificationsPeriod>();

        public bool IsRefreshing
        {
            get => isRefreshing;
            set { isRefreshing = value; RaisePropertyChangedEvent(nameof(IsRefreshing)); }
        }

        public string DayName(int dayOfWeek) => UserSettingsService.GetDayName(dayOfWeek, localizationService);

        /// <summary>
        /// "Never", "All day" or "hh:mm - hh:mm" for the day's period.
        /// </summary>
        public string PeriodText(AcceptNotificationsPeriod period)
        {
            if (period.Never) return localizationService.Localize("Never");
            if (period.AllDay) return localizationService.Localize("AllDay");
            return $"{period.Start.Hour:00}:{period.Start.Minute:00} - {period.End.Hour:00}:{period.End.Minute:00}";
        }

        public async Task Refresh()
        {
            IsRefreshing = true;
            try
            {
                await userSettingsService.RefreshSettings();
                RaisePropertyChangedEvent(nameof(Days));
            }
            catch (Exception ex)
            {
                analyticsService.TrackException(ex, "NotificationSettingViewModel.Refresh");
                await DisplayErrorMessage(localizationService.Localize("UnexpectedErrorMessage"));
            }
            finally
            {
                IsRefreshing = false;
            }
        }

        public void ConfigureDay(int dayOfWeek)
        {
            navigationService.NavigateTo(NavigationKeys.NotificationDayConfigurationKey, dayOfWeek);
        }
    }
}
