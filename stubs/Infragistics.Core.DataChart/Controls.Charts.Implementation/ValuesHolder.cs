// Stand-in: ValuesHolder of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class ValuesHolder
    {
        public virtual int Count { get { return default; } }
    }
}
