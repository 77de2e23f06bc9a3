/*
 * Holds one content item's tags, timestamps and time window, and turns a chosen timeframe into
 * concrete StartTime and EndTime values. UpdateContentTimeFrame reads NowDatetime once, computes
 * local bounds for the given TimeframeType and then converts both bounds to UTC. The analog and
 * string-tag checks and GetTag all read the Tags collection.
 */
using Newtonsoft.Json;
using JalvoFen.Interfaces;
using JalvoFen.ServerSchema;
using JalvoFen.Services;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace JalvoFen.Model
{
    public class TALDATRAContentDetails
    {
        public string ContentId { get; set; }
        public string SourceEntityId { get; set; }
        public string Title { get; set; }
        public DisplayType DefaultDisplay { get; set; }
        public Collection<TALDATRATag> Tags { get; set; } = new Collection<TALDATRATag>();
        public Collection<DateTime> Timestamps { get; set; } = new Collection<DateTime>();
        public TimeframeType TimeFrame { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }

        public bool DataCroppedByDataSubscription { get; set; }

        /// <summary>
        /// When set, NowDatetime returns this fixed value instead of the clock, so timeframe math
        /// can be checked against a known moment.
        /// </summary>
        private DateTime? nowDatetimeForTest = null;
        public DateTime NowDatetime
        {
            get
            {
                if (nowDatetimeForTest != null) { return (DateTime)nowDatetimeForTest; }
                return DateTime.Now;
            }
            set { nowDatetimeForTest = value; }
        }

        public DateTime ContentConfigurationStartTime { get; set; }
        public DateTime ContentConfigurationEndTime { get; set; }
        public DataAccessState ContentDataState { get; set; }
        /// <summary>
        /// True only when every tag is analog; an empty collection gives true because 0 equals 0,
        /// and a null collection gives false.
        /// </summary>
        public bool IsAnalogContent
        {
            get
            {
                var result = false;
                if (Tags != null)
                {
                    result = Tags.Where(t => t.TagType == TagType.Analog).Count() == Tags.Count;
                }
                return result;
            }
        }

        public bool IsStringTagContent
        {
            get
            {
                var result = false;
                if (Tags != null)
                {
                    result = Tags.Where(t => t.TagType == TagType.String).Count() == Tags.Count;
                }
                return result;
            }
        }

        /// <summary>
        /// Returns the first tag whose Fqn matches exactly, or null when none does.
        /// </summary>
        public TALDATRATag GetTag(string tagFQN)
        {
            return Tags.FirstOrDefault(t => t.Fqn == tagFQN);
        }

        /// <summary>
        /// Both bounds come from one read of NowDatetime, so start and end share the same instant;
        /// a value outside the listed cases throws ArgumentOutOfRangeException.
        /// </summary>
        public void UpdateContentTimeFrame(TimeframeType timeframe, DateTime? startTime = null, DateTime? endTime = null)
        {
            var now = NowDatetime;
            TimeFrame = timeframe;

            switch (timeframe)
            {
                case TimeframeType.NotSet:
                    StartTime = null;
                    EndTime = null;
                    break;
                case TimeframeType.Custom:
                    // Custom needs both arguments, because casting a null DateTime? throws
                    // InvalidOperationException.
                    StartTime = (DateTime)startTime;
                    EndTime = (DateTime)endTime;
                    break;
                case TimeframeType.Last30Days:
                    // Starts at midnight 29 days back, so today counts as one of the 30 days; the
                    // 7-day and 3-day cases follow the same pattern.
                    StartTime = now.Date.AddDays(-29);
                    EndTime = now;
                    break;
                case TimeframeType.Last7Days:
                    StartTime = now.Date.AddDays(-6);
                    EndTime = now;
                    break;
                case TimeframeType.Last3Days:
                    StartTime = now.Date.AddDays(-2);
                    EndTime = now;
                    break;
                case TimeframeType.Yesterday:
                    // Runs from midnight yesterday to midnight today, so it ends at the start of
                    // today rather than at now.
                    StartTime = now.Date.AddDays(-1);
                    EndTime = now.Date;
                    break;
                case TimeframeType.Today:
                    StartTime = now.Date;
                    EndTime = now;
                    break;
                case TimeframeType.LastHour:
                    StartTime = now.AddHours(-1);
                    EndTime = now;
                    break;
                case TimeframeType.Last12Hours:
                    StartTime = now.AddHours(-12);
                    EndTime = now;
                    break;
                case TimeframeType.Last24Hours:
                    StartTime = now.AddHours(-24);
                    EndTime = now;
                    break;
                case TimeframeType.ThisWeek:
                    StartTime = now.Date;
                    // Steps back one day at a time until Monday: on a Wednesday this gives the
                    // Monday two days earlier at midnight, and on a Monday it stays on today.
                    while (StartTime.Value.DayOfWeek != DayOfWeek.Monday)
                    {
                        StartTime = StartTime.Value.AddDays(-1);
                    }
                    EndTime = now;
                    break;
                case TimeframeType.LastWeek:
                    EndTime = now.Date;
                    // The end is this week's Monday at midnight and the start is seven days before
                    // it: on a Wednesday the range runs from the Monday nine days back to the
                    // Monday two days back.
                    while (EndTime.Value.DayOfWeek != DayOfWeek.Monday)
                    {
                        EndTime = EndTime.Value.AddDays(-1);
                    }
                    StartTime = EndTime.Value.Date.AddDays(-7);
                    break;
                case TimeframeType.ThisMonth:
                    // Subtracting Day minus 1 days lands on the 1st: on the 15th it goes back 14
                    // days.
                    StartTime = now.Date.AddDays(-(now.Date.Day - 1));
                    EndTime = now;
                    break;
                case TimeframeType.LastMonth:
                    // The end is midnight on the 1st of this month and the start is one month
                    // before it: on the 15th, the range runs from the 1st of the previous month to
                    // the 1st of this month.
                    EndTime = now.Date.AddDays(-(now.Date.Day - 1));
                    StartTime = EndTime.Value.AddMonths(-1);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(timeframe), timeframe, null);
            }

            // The time is being stored in terms of GMT and not relative to the user's timezone.
            StartTime = StartTime?.ToUniversalTime();

            // ToUniversalTime converts Local and Unspecified values as local time and leaves Utc
            // values as they are, so Custom inputs already in UTC are not shifted.
            EndTime = EndTime?.ToUniversalTime();
        }
    }
}
