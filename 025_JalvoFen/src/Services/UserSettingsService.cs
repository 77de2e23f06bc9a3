/*
 * Caches the user's notification acceptance periods, one for each weekday, and syncs them with the
 * server together with the device time zone. RefreshSettings must run first: it fetches and
 * deserializes the settings and rebuilds the list with exactly seven entries for days 1 to 7.
 * Update edits one cached entry in place and then uploads the whole list, while UpdateTimeZone
 * uploads only the time zone with no periods. Each server call is timed, and its duration is sent
 * to analytics only when the call completes without an exception.
 */
using Newtonsoft.Json;
using NodaTime;
using JalvoFen.Interfaces;
using JalvoFen.ServerSchema;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

namespace JalvoFen.Services
{
    public class UserSettingsService : IUserSettingsService
    {
        private IAnalytics analyticService;
        private IJalvoFenService jalvoFenService;
        private ILogOnService logOnService;

        /// <summary>
        /// RefreshSettings fills this list; until then it is empty, and lookups by day return null.
        /// </summary>
        public List<AcceptNotificationsPeriod> AcceptNotificationsPeriods { get; set; } = new List<AcceptNotificationsPeriod>();

        public UserSettingsService(IAnalytics analyticService, IJalvoFenService jalvoFenService, ILogOnService logOnService)
        {
            this.analyticService = analyticService;
            this.jalvoFenService = jalvoFenService;
            this.logOnService = logOnService;
        }

        /// <summary>
        /// Maps 1 to Monday through 7 to Sunday, matching the day numbers in
        /// AcceptNotificationsPeriods, and returns the localized name in upper case; any other
        /// number throws SGException.
        /// </summary>
        public static string GetDayName(int dayOfWeek, ILocalizationService localizationService)
        {
            switch (dayOfWeek)
            {
                case 1:
                    return localizationService.Localize("Monday").ToUpperInvariant();
                case 2:
                    return localizationService.Localize("Tuesday").ToUpperInvariant();
                case 3:
                    return localizationService.Localize("Wednesday").ToUpperInvariant();
                case 4:
                    return localizationService.Localize("Thursday").ToUpperInvariant();
                case 5:
                    return localizationService.Localize("Friday").ToUpperInvariant();
                case 6:
                    return localizationService.Localize("Saturday").ToUpperInvariant();
                case 7:
                    return localizationService.Localize("Sunday").ToUpperInvariant();
                default:
                    throw new SGException($"Invalid day of week: '{dayOfWeek}'");
            }
        }

        public async Task RefreshSettings()
        {
            Stopwatch stopwatch = Stopwatch.StartNew();

            string accessToken = await logOnService.RetrieveAccessToken();
            string userSettingJson = await jalvoFenService.GetUserSettings(accessToken);
            // Deserialization runs on the thread pool, and the rest of the method continues
            // without the captured context.
            UserSettings userSettings = await Task.Run(() => { return JsonConvert.DeserializeObject<UserSettings>(userSettingJson); }).ConfigureAwait(false);

            // Clearing before the loop keeps the list at seven entries even when refresh is called
            // repeatedly.
            AcceptNotificationsPeriods.Clear();

            for (int i = 1; i <= 7; i++)
            {
                // If the server sends several periods for one day, the first match is used; the
                // null-conditional treats a missing list as no periods at all.
                AcceptNotificationsPeriod acceptNotificationsPeriod = userSettings.AcceptNotificationsPeriods?.FirstOrDefault(p => p.DayOfWeek == i);
                if (acceptNotificationsPeriod == null)
                {
                    // A day the server omits defaults to accepting notifications all day; for
                    // example, a response with only day 3 yields that entry plus six AllDay
                    // entries.
                    acceptNotificationsPeriod = new AcceptNotificationsPeriod { AllDay = true, DayOfWeek = i };
                }

                AcceptNotificationsPeriods.Add(acceptNotificationsPeriod);
            }

            stopwatch.Stop();
            analyticService.TrackEventDuration("RefreshUserSettings", stopwatch.ElapsedMilliseconds);
        }

        public async Task Update(int dayOfWeek, AcceptNotificationsPeriod newPeriod)
        {
            // This returns null if RefreshSettings has not filled the list or dayOfWeek is outside
            // 1 to 7, and the assignments below then throw.
            AcceptNotificationsPeriod toUpdate = GetNotificationSettingPeriodForDayOfWeek(dayOfWeek);
            toUpdate.AllDay = newPeriod.AllDay;
            toUpdate.Never = newPeriod.Never;
            // DayOfWeek is copied as well, so the entry takes newPeriod's day rather than
            // dayOfWeek.
            toUpdate.DayOfWeek = newPeriod.DayOfWeek;
            toUpdate.End = newPeriod.End;
            toUpdate.Start = newPeriod.Start;
            toUpdate.SpansTwoDays = newPeriod.SpansTwoDays;

            Stopwatch stopwatch = Stopwatch.StartNew();

            string accessToken = await logOnService.RetrieveAccessToken();
            // The whole cached list is sent as a ToList copy, along with the device's time zone id
            // from the tz database.
            UserSettings userSettings = new UserSettings
            {
                LocalTimeZone = DateTimeZoneProviders.Tzdb.GetSystemDefault().Id,
                AcceptNotificationsPeriods = AcceptNotificationsPeriods.ToList()
            };

            await jalvoFenService.SaveUserSettings(userSettings, accessToken);

            stopwatch.Stop();
            analyticService.TrackEventDuration("SaveUserSettings", stopwatch.ElapsedMilliseconds);
        }

        /// <summary>
        /// <see cref="IUserSettingsService.UpdateTimeZone"/>
        /// </summary>
        public async Task UpdateTimeZone()
        {
            Stopwatch stopwatch = Stopwatch.StartNew();

            // Gets the token through RetrieveAccessTokenWithoutConsent, whereas the other server
            // calls use RetrieveAccessToken.
            string accessToken = await logOnService.RetrieveAccessTokenWithoutConsent();
            // The periods are null, so only the time zone is sent and the cached list is not
            // touched.
            UserSettings userSettings = new UserSettings
            {
                LocalTimeZone = DateTimeZoneProviders.Tzdb.GetSystemDefault().Id,
                AcceptNotificationsPeriods = null
            };

            await jalvoFenService.SaveUserSettings(userSettings, accessToken);

            stopwatch.Stop();
            analyticService.TrackEventDuration("SaveUserSettingsOnlyTimeZone", stopwatch.ElapsedMilliseconds);
        }

        public AcceptNotificationsPeriod GetNotificationSettingPeriodForDayOfWeek(int dayOfWeek)
        {
            // Returns null when no entry has that day.
            return AcceptNotificationsPeriods.FirstOrDefault(p => p.DayOfWeek == dayOfWeek);
        }
    }
}
