/*
 * One state of a string tag with its time in state, percentage and cumulative percentage.
 */
namespace JalvoFen.Model
{
    public class TALDATRATagState
    {
        public string StateName { get; set; }
        public double TimeInState { get; set; }
        public double Percentage { get; set; }
        public double PercentCumulative { get; set; }
    }
}
