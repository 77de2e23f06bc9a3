// Stand-in: DomainChartSeriesPointerEventArgs of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal partial class DomainChartSeriesPointerEventArgs : EventArgs
    {
        public DomainChartSeriesPointerEventArgs() { }
        public DomainChartSeriesPointerEventArgs(object series, object item) { this.Series = (Series)series; this.Item = item; }
    }
}
