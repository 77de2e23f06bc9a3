// Stand-in: SetAreaSizeMessage of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class SetAreaSizeMessage : Infragistics.Controls.Charts.Messaging.Implementation.RenderingMessage
    {
        public double Width { get; set; }
    }
}
