// Stand-in: RingCollection of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class RingCollection
    {
    }
}
