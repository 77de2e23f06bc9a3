// Stand-in: Canvas of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Portable.Components.UI.Controls
{
    public class Canvas
    {
    }
}
