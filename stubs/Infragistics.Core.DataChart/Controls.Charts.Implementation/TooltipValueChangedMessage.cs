// Stand-in: TooltipValueChangedMessage of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class TooltipValueChangedMessage : Infragistics.Controls.Charts.Messaging.Implementation.RenderingMessage
    {
        public string Value { get; set; }
    }
}
