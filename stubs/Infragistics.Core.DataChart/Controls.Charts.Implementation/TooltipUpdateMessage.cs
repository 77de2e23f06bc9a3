// Stand-in: TooltipUpdateMessage of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class TooltipUpdateMessage : Infragistics.Controls.Charts.Messaging.Implementation.RenderingMessage
    {
    }
}
