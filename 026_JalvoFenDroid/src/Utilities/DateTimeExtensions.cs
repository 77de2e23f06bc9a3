using System;
using Java.Util;

namespace JalvoFen.Droid.Utilities
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// The same moment as a Java date; a time of unspecified kind is taken as local time.
        /// </summary>
        public static Date ToJavaDate(this DateTime dateTime)
        {
            var utc = dateTime.Kind == DateTimeKind.Utc ? dateTime : dateTime.ToUniversalTime();
            return new Date(new DateTimeOffset(utc).ToUnixTimeMilliseconds());
        }
    }
}
