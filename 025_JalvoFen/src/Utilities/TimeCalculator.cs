/*
 * Picks a display unit for a duration in milliseconds, scales values into that unit and looks up
 * the unit's localized label. SelectTimeUnits chooses the unit from a maximum duration.
 * ConvertTime divides a millisecond value by the same unit's length, and UnitName maps the unit to
 * a localization key. A caller that passes one unit to both gets a number and a label that agree.
 */
using JalvoFen.Interfaces;

namespace JalvoFen.Utilities
{
    public class TimeCalculator
    {
        /// <summary>
        /// Every constant is a double in milliseconds, so conversions keep fractions: 1,500 ms
        /// becomes 1.5 seconds.
        /// </summary>
        const double OneSecond = 1000;
        const double OneMinute = 60 * OneSecond;
        const double OneHour   = 60 * OneMinute;
        const double OneDay    = 24 * OneHour;
        const double OneWeek   = 7  * OneDay;
        /// <summary>
        /// Months are fixed at 30 days and years at 365, so 31 days converts to about 1.03 months.
        /// </summary>
        const double OneMonth  = 30 * OneDay;
        const double OneYear   = 365 * OneDay;
        /// <summary>
        /// These thresholds delay the switch to a larger unit until a value is at least two of it.
        /// For example, 90 seconds stays 90 seconds rather than becoming 1.5 minutes.
        /// </summary>
        const double TwoMinutes = 2  * OneMinute;
        const double TwoHours   = 2  * OneHour;
        const double TwoDays    = 2  * OneDay;
        const double TwoWeeks   = 2  * OneWeek;
        const double TwoMonths  = 2  * OneMonth;
        const double TwoYears   = 2  * OneYear;

        /// <summary>
        /// Convert number value in miliseconds to the value in given time units.
        /// </summary>
        /// <param name="numberValue">Number value to be presented in different units.</param>
        /// <param name="timeUnits">Time units in which to present the value.</param>
        /// <returns>Number value in specified time units.</returns>
        public static double ConvertTime(double numberValue, TimeUnits timeUnits)
        {
            double retVal;
            switch (timeUnits)
            {
                case TimeUnits.MiliSeconds:
                    retVal = numberValue;
                    break;
                case TimeUnits.Seconds:
                    retVal = numberValue / OneSecond;
                    break;
                case TimeUnits.Minutes:
                    retVal = numberValue / OneMinute;
                    break;
                case TimeUnits.Hours:
                    retVal = numberValue / OneHour;
                    break;
                case TimeUnits.Days:
                    retVal = numberValue / OneDay;
                    break;
                case TimeUnits.Weeks:
                    retVal = numberValue / OneWeek;
                    break;
                case TimeUnits.Months:
                    retVal = numberValue / OneMonth;
                    break;
                case TimeUnits.Years:
                    retVal = numberValue / OneYear;
                    break;
                // An unlisted unit leaves the value in milliseconds, which matches UnitName's
                // default label.
                default:
                    retVal = numberValue;
                    break;
            }

            return retVal; 
        }

        /// <summary>
        /// Choose the appropriate time units for the time duration.
        /// </summary>
        /// <param name="maximumDurationInMilisec">Maximum time duration [ms]</param>
        /// <returns>Appropriate time units given the maximum duration.</returns>
        public static TimeUnits SelectTimeUnits(double maximumDurationInMilisec)
        {
            TimeUnits timeUnits;

            // NaN fails every comparison below and would fall through to Years, so it is caught
            // first and shown in milliseconds.
            if (double.IsNaN(maximumDurationInMilisec))
            {
                return TimeUnits.MiliSeconds;
            }

            // Negative durations also land here. Take 20 days (1,728,000,000 ms): it is past
            // TwoWeeks (1,209,600,000) but below TwoMonths (5,184,000,000), so Weeks is chosen,
            // and ConvertTime then gives about 2.86.
            if (maximumDurationInMilisec < OneSecond)
            {
                timeUnits = TimeUnits.MiliSeconds;
            }
            else if (maximumDurationInMilisec < TwoMinutes)
            {
                timeUnits = TimeUnits.Seconds;
            }
            else if (maximumDurationInMilisec < TwoHours)
            {
                timeUnits = TimeUnits.Minutes;
            }
            else if (maximumDurationInMilisec < TwoDays)
            {
                timeUnits = TimeUnits.Hours;
            }
            else if (maximumDurationInMilisec < TwoWeeks)
            {
                timeUnits = TimeUnits.Days;
            }
            else if (maximumDurationInMilisec < TwoMonths)
            {
                timeUnits = TimeUnits.Weeks;
            }
            else if (maximumDurationInMilisec < TwoYears)
            {
                timeUnits = TimeUnits.Months;
            }
            else
            {
                // Two years or more, including positive infinity, is shown in years.
                timeUnits = TimeUnits.Years;
            }

            return timeUnits;
        }

        /// <summary>
        /// Every branch calls the localization service, so it must not be null.
        /// </summary>
        public static string UnitName(TimeUnits timeUnits, ILocalizationService localizationService)
        {
            string retVal ;
            switch (timeUnits)
            {
                case TimeUnits.MiliSeconds:
                    retVal = localizationService.Localize("TimeMiliSeconds");
                    break;
                case TimeUnits.Seconds:
                    retVal = localizationService.Localize("TimeSeconds");
                    break;
                case TimeUnits.Minutes:
                    retVal = localizationService.Localize("TimeMinutes");
                    break;
                case TimeUnits.Hours:
                    retVal = localizationService.Localize("TimeHours");
                    break;
                case TimeUnits.Days:
                    retVal = localizationService.Localize("TimeDays");
                    break;
                case TimeUnits.Weeks:
                    retVal = localizationService.Localize("TimeWeeks");
                    break;
                case TimeUnits.Months:
                    retVal = localizationService.Localize("TimeMonths");
                    break;
                case TimeUnits.Years:
                    retVal = localizationService.Localize("TimeYears");
                    break;
                default:
                    // An unlisted unit gets the milliseconds label, consistent with ConvertTime
                    // leaving such values unscaled.
                    retVal = localizationService.Localize("TimeMiliSeconds");
                    break;
            }

            return retVal;
        }
    }
}
