/*
 * Holds one snapshot of a radial gauge's drawing state: a needle frame, a scale frame, a backing
 * frame and a radius multiplier. Interpolate blends two such snapshots into this one by delegating
 * to each part.
 */
namespace Infragistics.Controls.Gauges.Implementation
{
    using System.ComponentModel;

	[EditorBrowsable(EditorBrowsableState.Never)]
    internal class RadialGaugeFrame
    {
        public RadialGaugeFrame()
        {
            this.NeedleFrame = new RadialGaugeNeedleFrame();
            this.ScaleFrame = new RadialGaugeScaleFrame();
            this.BackingFrame = new BackingFrame();
        }

        public RadialGaugeNeedleFrame NeedleFrame { get; set; }
        public RadialGaugeScaleFrame ScaleFrame { get; set; }
        public BackingFrame BackingFrame { get; set; }

        public double RadiusMultiplier { get; set; }

        public void Interpolate(double p, RadialGaugeFrame previous, RadialGaugeFrame next)
        {
            // This is a linear blend, with no clamp on p. For example, 1.0 to 2.0 at p = 0.25
            // gives 1.0 + 1.0 * 0.25 = 1.25.
            this.RadiusMultiplier = previous.RadiusMultiplier + (next.RadiusMultiplier - previous.RadiusMultiplier) * p;

            this.NeedleFrame.Interpolate(p, previous.NeedleFrame, next.NeedleFrame);
            this.ScaleFrame.Interpolate(p, previous.ScaleFrame, next.ScaleFrame);
            this.BackingFrame.Interpolate(p, previous.BackingFrame, next.BackingFrame);
        }
    }
}
