// Stand-in: CalloutViewHelper of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class CalloutViewHelper
    {
        internal static Infragistics.Portable.Graphics.Media.Thickness UpdateLeader(Infragistics.Portable.Point targetPoint, double w, double h, Infragistics.Portable.Graphics.Shapes.Line line) { return default; }
    }
}
