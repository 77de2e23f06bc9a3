/*
 * Holds settable values for trend drawing: the bucket range, viewport, window, resolution and
 * offset. CalculateFit reads only Viewport.Width and Offset.
 */
using Infragistics.Portable;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class TrendResolutionParams
    {
        public int FirstBucket { get; set; }
        public int LastBucket { get; set; }
        public int BucketSize { get; set; }
        public Rect Viewport { get; set; }
        public Rect Window { get; set; }
        public double Resolution { get; set; }
        public double Offset { get; set; }
    }
}
