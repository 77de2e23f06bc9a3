// Stand-in: ChartCursorEventArgs of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal partial class ChartCursorEventArgs : EventArgs
    {
    }
}
