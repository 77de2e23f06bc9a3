/*
 * Immutable pairing of a DateTime with two preformatted strings, one for date and time and one for
 * time only; all three are set once through the constructor.
 */
using System;

namespace JalvoFen.ServerSchema
{
    public class DateTimeInfo
    {
        public DateTimeInfo(DateTime dateTimeValue, string formattedDateTime, string formattedTime)
        {
            DateTimeValue = dateTimeValue;
            FormattedDateTime = formattedDateTime;
            FormattedTime = formattedTime;
        }
        public DateTime DateTimeValue { get; private set; }
        public string FormattedDateTime { get; private set; }
        public string FormattedTime { get; private set; }
    }
}
