// Stand-in: ChartSeriesEventArgs of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal partial class ChartSeriesEventArgs : EventArgs
    {
        public ChartSeriesEventArgs() { }
        public ChartSeriesEventArgs(object series) { this.Series = (Series)series; }
    }
}
