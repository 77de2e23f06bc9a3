/*
 * Declares formatting of a DateTime as a time, date or combined string, plus a time string built
 * from separate hour and minute integers.
 */
using System;


namespace JalvoFen.Interfaces
{
    public interface IDateFormatterService
    {
        string GetFormattedTime(DateTime dateToFormat);

        string GetFormattedTimeWithoutSecond(int hour, int minute);

        string GetFormattedDate(DateTime dateToFormat);

        string GetFormattedDateTime(DateTime dateToFormat);
    }
}
