/*
 * Turns .NET DateTime values into strings shaped by the device locale, using Java text formatters.
 * The constructor reads the current activity's 12/24-hour setting once and builds two reusable
 * time patterns, one with seconds and one without. Each format call converts its DateTime to a
 * Java Date that is disposed right after use. Full date-time output joins the short locale date
 * and the time-with-seconds text. Dispose releases the time formatter.
 */
using Android.Content;
using Java.Text;
using Java.Util;
using JalvoFen.Droid.Utilities;
using JalvoFen.Interfaces;
using System;

namespace JalvoFen.Droid.Services
{
    /// <summary>
    /// This class allows the take a datetime and convert it to a string in the appropriate format
    /// </summary>
    public class DateFormatterService : IDateFormatterService
    {
        private SimpleDateFormat timeFormat;
        private SimpleDateFormat timeFormatWithoutSecond;

        public DateFormatterService(ActivityService activityService)
        {
            if (activityService == null)
            {
                throw new ArgumentNullException(nameof(activityService));
            }

            // The hour style is fixed here, so a later change to the device's 24-hour setting only
            // shows up in a new instance.
            SetTimeFormat(Android.Text.Format.DateFormat.Is24HourFormat(activityService.CurrentActivity));
        }

        public string GetFormattedTime(DateTime dateToFormat)
        {
            using (Date date = dateToFormat.ToJavaDate())
            {
                return timeFormat.Format(date);
            }
        }

        public string GetFormattedTimeWithoutSecond(int hour, int minute)
        {
            // Uses today's date with seconds set to zero, so only hour and minute affect the
            // output; hour 14, minute 5 gives "14:05" or "2:05" plus the AM/PM marker. An hour
            // outside 0 to 23 makes the DateTime constructor throw.
            using (Date date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hour, minute, 0, DateTimeKind.Local).ToJavaDate())
            {
                return timeFormatWithoutSecond.Format(date);
            }
        }

        public string GetFormattedDate(DateTime dateToFormat)
        {
            using (Date date = dateToFormat.ToJavaDate())
            {
                return Java.Text.DateFormat.GetDateInstance(Java.Text.DateFormat.Short, Locale.Default).Format(date);
            }
        }

        public string GetFormattedDateTime(DateTime dateToFormat)
        {
            // Each part converts the same DateTime separately, and a single space joins them.
            return $"{GetFormattedDate(dateToFormat)} {GetFormattedTime(dateToFormat)}";
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Nulling the field after disposal makes a second Dispose call skip it.
            if (disposing && timeFormat != null)
            {
                timeFormat.Dispose();
                timeFormat = null;
            }
        }

        private void SetTimeFormat(bool timeFormatIs24Hour)
        {
            if (timeFormatIs24Hour)
            {
                // "H" prints hours 0 to 23 without padding, so 9:05:07 shows as "9:05:07".
                timeFormat = new SimpleDateFormat("H:mm:ss", Locale.Default);
                timeFormatWithoutSecond = new SimpleDateFormat("H:mm", Locale.Default);
            }
            else
            {
                // "h" prints hours 1 to 12, and "aa" adds the locale's AM/PM marker.
                timeFormat = new SimpleDateFormat("h:mm:ss aa", Locale.Default);
                timeFormatWithoutSecond = new SimpleDateFormat("h:mm aa", Locale.Default);
            }
        }
    }
}
