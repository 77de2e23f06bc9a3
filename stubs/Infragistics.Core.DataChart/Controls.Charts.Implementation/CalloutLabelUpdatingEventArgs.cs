// Stand-in: CalloutLabelUpdatingEventArgs of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal partial class CalloutLabelUpdatingEventArgs : EventArgs
    {
        public object Item { get; set; }
        public object Label { get; set; }
        public object XValue { get; set; }
        public object YValue { get; set; }
    }
}
