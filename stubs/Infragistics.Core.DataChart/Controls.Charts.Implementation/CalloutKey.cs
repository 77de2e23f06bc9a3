// Stand-in: CalloutKey of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class CalloutKey
    {
        public CalloutKey() { }
        public CalloutKey(object item, object dataSeries) { }
    }
}
