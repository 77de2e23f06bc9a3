// Stand-in: what the Android gauge views (014) call on the gauge models beyond what the engine uses: the note that a
// label event gained or lost a handler, and the needle hit test with the finger flag.
using Infragistics.Portable;

namespace Infragistics.Controls.Gauges.Implementation
{
    internal partial class XamRadialGauge
    {
        /// <summary>A label event's handlers changed: arrange again, so the labels go through them.</summary>
        internal void OnEventChanged(string name) { this.View.ScheduleArrange(); }

        internal bool NeedleContainsPoint(Point point, bool isFinger) { return this.NeedleContainsPoint(point); }
    }

    internal partial class XamLinearGauge
    {
        internal void OnEventChanged(string name) { this.View.ScheduleArrange(); }

        internal bool NeedleContainsPoint(Point point, bool isFinger) { return this.NeedleContainsPoint(point); }
    }

    internal partial class XamBulletGraph
    {
        internal void OnEventChanged(string name) { this.View.ScheduleArrange(); }
    }
}
