// Stand-in: the gauge engine's small helpers: frame interpolation, tooltip data, label events and needle/pivot shapes.
using System;
using System.Collections.Generic;
using Infragistics.Portable;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Controls.Gauges.Implementation
{
    internal static class InterpolationUtil
    {
        /// <summary>The points p of the way from the previous points to the next (extra points of the longer list are taken as they are).</summary>
        public static void InterpolatePoints(List<Point> target, double p, List<Point> previous, List<Point> next)
        {
            target.Clear();
            for (int i = 0; i < next.Count; i++)
            {
                var b = next[i];
                var a = i < previous.Count ? previous[i] : b;
                target.Add(new Point(a.X + p * (b.X - a.X), a.Y + p * (b.Y - a.Y)));
            }
        }

        /// <summary>Each value p of the way between the previous and next one at its place (interpolate gets p and 1 - p); missing ones come from a new value.</summary>
        public static void InterpolateValues<T>(List<T> target, double p, List<T> previous, List<T> next, Func<T> create, Func<double, double, T, T, T> interpolate)
        {
            int count = Math.Max(previous.Count, next.Count);
            while (target.Count < count)
                target.Add(create());
            while (target.Count > count)
                target.RemoveAt(target.Count - 1);
            for (int i = 0; i < count; i++)
            {
                var a = i < previous.Count ? previous[i] : create();
                var b = i < next.Count ? next[i] : create();
                target[i] = interpolate(p, 1 - p, a, b);
            }
        }
    }

    internal class LinearGraphTooltipDataContext
    {
        public Brush Brush { get; set; }
        public Brush Outline { get; set; }
        public double Thickness { get; set; }
        public object Item { get; set; }
        public string ItemName { get; set; }
        public string Label { get; set; }
    }

    internal class ToolTipInfo
    {
        public LinearGraphTooltipDataContext DataContext { get; set; }
        public int Index { get; set; }
        public Point Point { get; set; }
        public string Type { get; set; }
    }

    internal class AlignRadialGaugeLabelEventArgs : FormatRadialGaugeLabelEventArgs
    {
        public double OffsetX;
        public double OffsetY;
        public double Width;
        public double Height;
    }

    internal class AlignLinearGraphLabelEventArgs : FormatLinearGraphLabelEventArgs
    {
        public double OffsetX;
        public double OffsetY;
        public double Width;
        public double Height;
    }

    internal delegate void FormatRadialGaugeLabelHandler(object sender, FormatRadialGaugeLabelEventArgs args);
    internal delegate void AlignRadialGaugeLabelHandler(object sender, AlignRadialGaugeLabelEventArgs args);
    internal delegate void FormatLinearGraphLabelHandler(object sender, FormatLinearGraphLabelEventArgs args);
    internal delegate void AlignLinearGraphLabelHandler(object sender, AlignLinearGraphLabelEventArgs args);

    internal enum RadialGaugeNeedleShape { None, Rectangle, Triangle, Needle, Trapezoid, RectangleWithBulb, TriangleWithBulb, NeedleWithBulb, TrapezoidWithBulb }
    internal enum RadialGaugePivotShape { None, Circle, CircleWithHole, CircleOverlay, CircleOverlayWithHole, CircleUnderlay, CircleUnderlayWithHole }
    internal enum RadialGaugeBackingShape { Circular, Fitted }
    internal enum RadialGaugeScaleOversweepShape { Auto, Circular, Fitted }
    internal enum RadialGaugeDuplicateLabelOmissionStrategy { OmitLast, OmitFirst, OmitNeither, OmitBoth }
    internal enum LinearGraphNeedleShape { Custom, Rectangle, Triangle, Needle, Trapezoid }
    internal enum LinearScaleOrientation { Horizontal, Vertical }
}
