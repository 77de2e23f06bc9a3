/*
 * Mutable per-axis velocity; UpdateFling decays it in place during a fling.
 */
namespace Infragistics.Portable.Controls
{
    class TouchVelocityReading
    {
        public double X { get; set; }
        public double Y { get; set; }
    }
}
