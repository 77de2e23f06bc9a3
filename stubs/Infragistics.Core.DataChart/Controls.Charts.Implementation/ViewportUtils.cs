// Stand-in: conversions between world units (0..1 of the whole plot, seen through the zoom window) and viewport pixels.
using Infragistics.Portable;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class ViewportUtils
    {
        public static double TransformXToViewport(double x, Rect windowRect, Rect viewportRect) { return viewportRect.Left + viewportRect.Width * (x - windowRect.Left) / windowRect.Width; }
        public static double TransformYToViewport(double y, Rect windowRect, Rect viewportRect) { return viewportRect.Top + viewportRect.Height * (y - windowRect.Top) / windowRect.Height; }
        public static double TransformXToViewportLength(double length, Rect windowRect, Rect viewportRect) { return viewportRect.Width * length / windowRect.Width; }
        public static double TransformYToViewportLength(double length, Rect windowRect, Rect viewportRect) { return viewportRect.Height * length / windowRect.Height; }
        public static double TransformXFromViewportLength(double length, Rect windowRect, Rect viewportRect) { return windowRect.Width * length / viewportRect.Width; }
    }
}
