using System;
using System.Threading.Tasks;
using JalvoFen.Interfaces;
using JalvoFen.ServerSchema;
using JalvoFen.Services;

namespace JalvoFen.ViewModel
{
    /// <summary>
    /// The notification period of one weekday: never, all day, or from a start to an end time
    /// (an end before the start runs into the next day).
    /// </summary>
    public class NotificationDaySettingConfigureViewModel : BaseViewModel
    {
        private readonly IUserSettingsService userSettingsService;
        private readonly ILocalizationService localizationService;
        private readonly IAnalytics analyticsService;

        public NotificationDaySettingConfigureViewModel(IUserSettingsService userSettingsService, ILocalizationService localizationService, IAnalytics analyticsService)
        {
            this.userSettingsService = userSettingsService;
            this.localizationService = localizationService;
            this.analyticsService = analyticsService;
        }

        public int DayOfWeek { get; private set; }

        public string DayName => UserSettingsService.GetDayName(DayOfWeek, localizationService);

        public bool Never { get; set; }

        public bool AllDay { get; set; }

        public Moment Start { get; set; } = new Moment();

        public Moment End { get; set; } = new Moment();

        public void Initialize(int dayOfWeek)
        {
            DayOfWeek = dayOfWeek;
            var period = userSettingsService.GetNotificationSettingPeriodForDayOfWeek(dayOfWeek) ?? new AcceptNotificationsPeriod { DayOfWeek = dayOfWeek, AllDay = true };
            Never = period.Never;
            AllDay = period.AllDay;
            Start = period.Start ?? new Moment();
            End = period.End ?? new Moment();
            RaisePropertyChangedEvent(string.Empty);
        }

        /// <summary>
        /// Saves the day's period on the server.
        /// </summary>
        public async Task<bool> Save()
        {
            var period = new AcceptNotificationsPeriod
            {
                DayOfWeek = DayOfWeek,
                Never = Never,
                AllDay = !Never && AllDay,
                Start = Start,
                End = End,
                SpansTwoDays = !Never && !AllDay && (End.Hour * 60 + End.Minute) < (Start.Hour * 60 + Start.Minute)
            };
            try
            {
                await userSettingsService.Update(DayOfWeek, period);
                return true;
            }
            catch (Exception ex)
            {
                analyticsService.TrackException(ex, "NotificationDaySettingConfigureViewModel.Save");
                await DisplayErrorMessage(localizationService.Localize("UnexpectedErrorMessage"));
                return false;
            }
        }
    }
}
