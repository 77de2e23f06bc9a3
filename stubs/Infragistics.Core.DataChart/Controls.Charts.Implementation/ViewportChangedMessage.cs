// Stand-in: ViewportChangedMessage of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class ViewportChangedMessage : Infragistics.Controls.Charts.Messaging.Implementation.InteractionMessage
    {
        public double NewHeight { get; set; }
        public double NewWidth { get; set; }
    }
}
