/*
 * Radial gauge backing shapes; Circular is zero, so it is the default.
 */
namespace Infragistics.Controls.Gauges
{
    public enum RadialGaugeBackingShape
    {
        Circular = 0,
        Fitted = 1
    }
}
