/*
 * User settings implementing IData: a time zone string and a list of notification periods, which
 * the constructor starts empty.
 */
using JalvoFen;
using JalvoFen.ServerSchema;
using System.Collections.Generic;

namespace JalvoFen.ServerSchema
{
    public class UserSettings : IData
    {
        public UserSettings()
        {
            AcceptNotificationsPeriods = new List<AcceptNotificationsPeriod>();
        }

        public string LocalTimeZone { get; set; }

        public List<AcceptNotificationsPeriod> AcceptNotificationsPeriods { get; set; }
    }
}
