/*
 * Holds one notification-acceptance window for a DayOfWeek: Start and End Moment times plus flags
 * for all day, never, or spanning two days.
 */
namespace JalvoFen.ServerSchema
{
    public class AcceptNotificationsPeriod
    {
        public bool AllDay { get; set; }
        public int DayOfWeek { get; set; }
        public bool SpansTwoDays { get; set; }
        public bool Never { get; set; }
        public Moment Start { get; set; }
        public Moment End { get; set; }
    }
}
