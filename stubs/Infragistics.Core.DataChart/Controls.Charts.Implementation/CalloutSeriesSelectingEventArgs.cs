// Stand-in: CalloutSeriesSelectingEventArgs of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal partial class CalloutSeriesSelectingEventArgs : EventArgs
    {
        public object Item { get; set; }
        public Infragistics.Controls.Charts.Implementation.Series Series { get; set; }
        public string SeriesName { get; set; }
        public object XValue { get; set; }
        public object YValue { get; set; }
    }
}
