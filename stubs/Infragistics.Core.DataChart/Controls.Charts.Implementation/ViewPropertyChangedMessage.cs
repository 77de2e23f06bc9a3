// Stand-in: ViewPropertyChangedMessage of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class ViewPropertyChangedMessage : Infragistics.Controls.Charts.Messaging.Implementation.InteractionMessage
    {
        internal Infragistics.Controls.Charts.Implementation.XamFunnelView NewValue { get; set; }
        public object OldValue { get; set; }
        public string PropertyName { get; set; }
    }
}
