/*
 * One timestamped centroid sample in TouchVelocityTracker's ring buffer.
 */
namespace Infragistics.Portable.Controls
{
    class TouchHistoryItem
    {
        public double X { get; set; }
        public double Y { get; set; }
        public long Time { get; set; }
    }
}
