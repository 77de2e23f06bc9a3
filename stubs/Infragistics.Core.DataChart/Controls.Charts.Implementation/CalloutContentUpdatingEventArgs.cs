// Stand-in: CalloutContentUpdatingEventArgs of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal partial class CalloutContentUpdatingEventArgs : EventArgs
    {
        public object Content { get; set; }
        public object Item { get; set; }
        public object XValue { get; set; }
        public object YValue { get; set; }
    }
}
