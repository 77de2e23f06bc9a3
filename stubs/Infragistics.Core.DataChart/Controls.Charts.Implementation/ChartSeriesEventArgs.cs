// Stand-in: ChartSeriesEventArgs of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class ChartSeriesEventArgs : EventArgs
    {
        public ChartSeriesEventArgs() { }
        public ChartSeriesEventArgs(object series) { }
    }
}
