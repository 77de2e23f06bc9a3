// Stand-in: MouseButtonEventArgs of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class MouseButtonEventArgs : EventArgs
    {
        public Infragistics.Portable.Point Position { get; set; }
    }
}
