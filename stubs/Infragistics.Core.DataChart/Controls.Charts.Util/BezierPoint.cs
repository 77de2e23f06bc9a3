// Stand-in: BezierPoint of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Util
{
    internal class BezierPoint
    {
    }
}
