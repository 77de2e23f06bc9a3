/*
 * Radial scale oversweep shapes; Auto is zero, so it is the default.
 */
namespace Infragistics.Controls.Gauges
{
    public enum RadialGaugeScaleOversweepShape
    {
        Auto = 0,
        Circular = 1,
        Fitted = 2
    }
}
