/*
 * Carries the same polar geometry (length limits, centre, angle limits, crossing angle in radians
 * and effective maximum) for a category axis, so both share IPolarRadialRenderingParameters.
 */
using Infragistics.Portable;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class RadialAxisRenderingParameters : CategoryAxisRenderingParameters, IPolarRadialRenderingParameters
    {
        public double MinLength { get; set; }

        public double MaxLength { get; set; }

        public Point Center { get; set; }

        public double CrossingAngleRadians { get; set; }

        public double MinAngle { get; set; }

        public double MaxAngle { get; set; }

        public double EffectiveMaximum { get; set; }     
    }
}
