// Stand-in: QuadTreeBoundingBox of the chart engine, with the members its callers use.
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class QuadTreeBoundingBox
    {
        public double CenterX { get; set; }
        public double CenterY { get; set; }
        public object Data { get; set; }
        public double HalfHeight { get; set; }
        public double HalfWidth { get; set; }
    }
}
