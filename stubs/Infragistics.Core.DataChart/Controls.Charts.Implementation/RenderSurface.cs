// Stand-in: RenderSurface of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class RenderSurface
    {
        internal Infragistics.Portable.RenderingContext Surface { get; set; }
    }
}
