/*
 * Holds the geometry a polar numeric axis is drawn with: length limits, centre point, angle
 * limits, crossing angle in radians and an effective maximum, alongside the inherited numeric
 * parameters.
 */
using Infragistics.Portable;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class PolarAxisRenderingParameters : NumericAxisRenderingParameters, IPolarRadialRenderingParameters
    {
        public double MinLength { get; set; }

        public double MaxLength { get; set; }

        public Point Center { get; set; }

        public double MinAngle { get; set; }

        public double MaxAngle { get; set; }

        public double CrossingAngleRadians { get; set; }

        public double EffectiveMaximum { get; set; }
    }
}
