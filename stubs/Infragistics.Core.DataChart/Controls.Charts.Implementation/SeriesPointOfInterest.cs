// Stand-in: SeriesPointOfInterest of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class SeriesPointOfInterest
    {
        public DataContext DataContext { get; set; }
        public string Label { get; set; }
        public object XValue { get; set; }
        public object YValue { get; set; }
    }
}
