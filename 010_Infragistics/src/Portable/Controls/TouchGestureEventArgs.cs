/*
 * Holds a snapshot of the recognizer's state, filled by TouchGestureRecognizer.GetGestureArgs:
 * per-frame scale and translation deltas, the centroid and the velocity.
 */
namespace Infragistics.Portable.Controls
{
    class TouchGestureEventArgs
    {
        public double ScaleDeltaX { get; set; }
        public double ScaleDeltaY { get; set; }
        public double IsoScaleDelta { get; set; }
        public double TranslationDeltaX { get; set; }
        public double TranslationDeltaY { get; set; }
        public double CentroidX { get; set; }
        public double CentroidY { get; set; }
        public double VelocityX { get; set; }
        public double VelocityY { get; set; }
    }
}
