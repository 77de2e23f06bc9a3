// Stand-in: the arguments of the engine's AssigningCategoryStyle / AssigningCategoryMarkerStyle events (the look of a range of items).
using System;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class AssigningCategoryStyleEventArgs : AssigningCategoryStyleEventArgsBase
    {
        public double RadiusX { get; set; }
        public double RadiusY { get; set; }
        public DoubleCollection StrokeDashArray { get; set; }
        public PenLineCap StrokeDashCap { get; set; }
        public double StrokeThickness { get; set; }
    }

    internal class AssigningCategoryMarkerStyleEventArgs : AssigningCategoryStyleEventArgs
    {
    }
}
