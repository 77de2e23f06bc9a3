/*
 * Declares notification settings per day of week: a settable list of AcceptNotificationsPeriod, an
 * async refresh, an async time-zone update, and get and update calls keyed by an integer day of
 * week.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using JalvoFen.ServerSchema;

namespace JalvoFen.Interfaces
{
    public interface IUserSettingsService
    {
        List<AcceptNotificationsPeriod> AcceptNotificationsPeriods { get; set; }

        Task RefreshSettings();

        Task Update(int dayOfWeek, AcceptNotificationsPeriod newPeriod);

        AcceptNotificationsPeriod GetNotificationSettingPeriodForDayOfWeek(int dayOfWeek);
        Task UpdateTimeZone();
    }
}
