// Stand-in: what the label collision manager knows of one label: its target point, its size and where it was placed.
using Infragistics.Portable;

namespace Infragistics
{
    internal class LabelCollisionInfo
    {
        public double TargetX { get; set; }
        public double TargetY { get; set; }
        public double TargetHalfWidth { get; set; }
        public double TargetHalfHeight { get; set; }
        public double LabelHalfWidth { get; set; }
        public double LabelHalfHeight { get; set; }
        public double ActualCenterX { get; set; }
        public double ActualCenterY { get; set; }
        public Rect ActualLabelBox { get; set; }
        public object Data { get; set; }
        public object TargetBox { get; set; }
    }
}
