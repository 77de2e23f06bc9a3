/*
 * Pairs an Alarm with the chart category series drawn for it; both are set once in the constructor
 * and are read-only to other classes.
 */
using Infragistics.Controls.Charts;
using JalvoFen.Model;

namespace JalvoFen.Droid.Activities.ReportDetails
{
    public class OverlaySeries
    {
        public Alarm Alarm { get; private set; }
        public HorizontalAnchoredCategorySeries Series { get; private set; }

        public OverlaySeries(Alarm alarm, HorizontalAnchoredCategorySeries overlaySeries)
        {
            Alarm = alarm;
            Series = overlaySeries;
        }
    }
}
