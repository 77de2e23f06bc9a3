/*
 * Implements ISupportsErrorBars with no axes: XAxis and YAxis both return null.
 */
using Infragistics.Core.Controls.Charts;
using Infragistics.Portable;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class DefaultSupportsErrorBars : ISupportsErrorBars
    {
        Axis ISupportsErrorBars.XAxis => null;

        Axis ISupportsErrorBars.YAxis => null;
    }
}
