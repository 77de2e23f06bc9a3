// Stand-in: what the Android wrappers (012-015) use of the engine's core: the converter between the public
// (Infragistics.Core) geometry, colour and brush types and the engine's own, the animators' frame ticker, a designer marker.
using System.Linq;
using PV = Infragistics.Portable;
using PVG = Infragistics.Portable.Graphics.Media;

namespace Infragistics.Core
{
    public partial class DoubleAnimator
    {
        /// <summary>The host's frame ticker (an ITickProvider); the first Android view sets it.</summary>
        public static object TickProvider { get; set; }
    }

    /// <summary>Converts the public types the wrappers expose into the engine's and back.</summary>
    internal static partial class APIConverter
    {
        public static PV.Point Convert(Point point)
        {
            return point == null ? new PV.Point() : new PV.Point(point.X, point.Y);
        }

        public static Point Convert(PV.Point point)
        {
            return new Point(point.X, point.Y);
        }

        public static PV.Rect Convert(Rect rect)
        {
            if (rect == null || rect.IsEmpty)
                return PV.Rect.Empty;
            return new PV.Rect(rect.Left, rect.Top, rect.Width, rect.Height);
        }

        public static Rect Convert(PV.Rect rect)
        {
            return rect.IsEmpty ? Rect.Empty : new Rect(rect.Left, rect.Top, rect.Width, rect.Height);
        }

        public static PVG.Thickness Convert(Graphics.Thickness thickness)
        {
            return new PVG.Thickness(thickness.Left, thickness.Top, thickness.Right, thickness.Bottom);
        }

        public static Graphics.Thickness Convert(PVG.Thickness thickness)
        {
            return new Graphics.Thickness(thickness.Left, thickness.Top, thickness.Right, thickness.Bottom);
        }

        public static PVG.Color Convert(Graphics.Color color)
        {
            return PVG.Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        public static Graphics.Color Convert(PVG.Color color)
        {
            return Graphics.Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        /// <summary>A solid brush keeps its colour; a linear gradient its direction and stops (in their order).</summary>
        public static PVG.Brush Convert(Graphics.Brush brush)
        {
            if (brush == null)
                return null;
            var linear = brush as Graphics.LinearGradientBrush;
            if (linear == null)
                return new PVG.Brush { Color = Convert(((Graphics.SolidColorBrush)brush).Color) };
            return new PVG.LinearGradientBrush
            {
                UseCustomDirection = linear.StartX != 0 || linear.StartY != 0 || linear.EndX != 1 || linear.EndY != 1,
                StartX = linear.StartX,
                StartY = linear.StartY,
                EndX = linear.EndX,
                EndY = linear.EndY,
                GradientStops = linear.GradientStops.Select(s => new PVG.GradientStop { Color = Convert(s.Color), Offset = s.Offset }).ToArray()
            };
        }

        public static Graphics.Brush Convert(PVG.Brush brush)
        {
            if (brush == null)
                return null;
            var linear = brush as PVG.LinearGradientBrush;
            if (linear == null)
                return new Graphics.SolidColorBrush(Convert(brush.Color));
            var result = new Graphics.LinearGradientBrush { StartX = linear.StartX, StartY = linear.StartY, EndX = linear.EndX, EndY = linear.EndY };
            foreach (var stop in linear.GradientStops)
                result.GradientStops.Add(new Graphics.GradientStop { Color = Convert(stop.Color), Offset = stop.Offset });
            return result;
        }
    }
}

namespace System.ComponentModel
{
    internal enum DesignerBrowsableState { Never, Advanced }

    /// <summary>Designer marker: how a member shows in a design surface. No runtime effect.</summary>
    [AttributeUsage(AttributeTargets.All)]
    internal sealed class DesignerBrowsableAttribute : Attribute
    {
        public DesignerBrowsableAttribute(DesignerBrowsableState state) { this.State = state; }
        public DesignerBrowsableState State { get; private set; }
    }
}
