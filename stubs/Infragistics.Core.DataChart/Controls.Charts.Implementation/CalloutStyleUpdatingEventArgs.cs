// Stand-in: CalloutStyleUpdatingEventArgs of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal partial class CalloutStyleUpdatingEventArgs : EventArgs
    {
        internal Infragistics.Portable.Graphics.Media.Brush Background { get; set; }
        public object Item { get; set; }
        internal Infragistics.Portable.Graphics.Media.Brush LeaderBrush { get; set; }
        internal Infragistics.Portable.Graphics.Media.Brush Outline { get; set; }
        public object Series { get; set; }
        public double StrokeThickness { get; set; }
        internal Infragistics.Portable.Graphics.Media.Brush TextColor { get; set; }
        public object XValue { get; set; }
        public object YValue { get; set; }
    }
}
