// Stand-in: LabelPanelsArrangeState of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class LabelPanelsArrangeState
    {
        public double Bottom { get; set; }
        public double InsideBottom { get; set; }
        public double InsideLeft { get; set; }
        public double InsideRight { get; set; }
        public double InsideTop { get; set; }
        public double Left { get; set; }
        public double Right { get; set; }
        public double Top { get; set; }
    }
}
