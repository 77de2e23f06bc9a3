// Stand-in: DataChartPointerEventArgs of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal partial class DataChartPointerEventArgs : EventArgs
    {
        public object Item { get; set; }
        public Infragistics.Controls.Charts.Implementation.Series Series { get; set; }
    }
}
