// Stand-in: ContainerSizeChangedMessage of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class ContainerSizeChangedMessage : Infragistics.Controls.Charts.Messaging.Implementation.InteractionMessage
    {
    }
}
