// Stand-in: the engine's small geometry and device helpers (this host has no screen density: one device unit is one pixel).
using System;
using Infragistics.Portable;

namespace Infragistics.Portable
{
    internal static class DeviceUtils
    {
        public static double ToPixelUnits(double value) { return value; }
        public static double FromPixelUnits(double value) { return value; }
        public static double ToFontPixelUnits(double value) { return value; }
        public static double FromFontPixelUnits(double value) { return value; }

        /// <summary>A scaling ratio below 1 is raised to 1; NaN (no ratio set) stays NaN.</summary>
        public static double ClampPixelScalingRatio(double ratio)
        {
            return double.IsNaN(ratio) ? ratio : Math.Max(1.0, ratio);
        }
    }

    internal static class RectUtil
    {
        public static double GetArea(Rect rect)
        {
            return rect.IsEmpty ? 0.0 : rect.Width * rect.Height;
        }

        public static double IntersectionArea(Rect a, Rect b)
        {
            a.Intersect(b);
            return GetArea(a);
        }

        public static Rect Inflate(Rect rect, double amount)
        {
            if (rect.IsEmpty)
                return rect;
            return new Rect(rect.Left - amount, rect.Top - amount, Math.Max(0, rect.Width + 2 * amount), Math.Max(0, rect.Height + 2 * amount));
        }

        /// <summary>The bounds of the rectangle turned by angle (radians) about (centerX, centerY).</summary>
        public static Rect RotateAboutPoint(Rect rect, double centerX, double centerY, double angle)
        {
            double cos = Math.Cos(angle), sin = Math.Sin(angle);
            double minX = double.PositiveInfinity, minY = double.PositiveInfinity, maxX = double.NegativeInfinity, maxY = double.NegativeInfinity;
            foreach (var p in new[] { new Point(rect.Left, rect.Top), new Point(rect.Right, rect.Top), new Point(rect.Right, rect.Bottom), new Point(rect.Left, rect.Bottom) })
            {
                double x = centerX + (p.X - centerX) * cos - (p.Y - centerY) * sin;
                double y = centerY + (p.X - centerX) * sin + (p.Y - centerY) * cos;
                minX = Math.Min(minX, x); maxX = Math.Max(maxX, x);
                minY = Math.Min(minY, y); maxY = Math.Max(maxY, y);
            }
            return new Rect(minX, minY, maxX - minX, maxY - minY);
        }
    }

    internal static class CoreGeometryUtil
    {
        /// <summary>
        /// The centre of the circle of the given radius through both points, on the side that an arc
        /// with these sweep and large-arc flags turns about (screen coordinates, y down).
        /// </summary>
        public static Point GetCenterFromArcSegment(Point startPoint, Point endPoint, double radius, bool isCounter, bool isLargeArc)
        {
            double hx = (startPoint.X - endPoint.X) / 2, hy = (startPoint.Y - endPoint.Y) / 2;
            double d2 = hx * hx + hy * hy;
            double coef = d2 == 0 ? 0 : Math.Sqrt(Math.Max(0, (radius * radius - d2) / d2));
            bool clockwise = !isCounter;
            if (isLargeArc == clockwise)
                coef = -coef;
            return new Point(coef * hy + (startPoint.X + endPoint.X) / 2, -coef * hx + (startPoint.Y + endPoint.Y) / 2);
        }
    }
}

namespace Infragistics.Core
{
    internal static class MathUtil
    {
        public static double Clamp(double value, double minimum, double maximum)
        {
            return Math.Min(Math.Max(value, minimum), maximum);
        }
    }
}
