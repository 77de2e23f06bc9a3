/*
 * Linear scale orientation; Horizontal is zero, so it is the default.
 */
namespace Infragistics.Controls.Gauges
{
    public enum LinearScaleOrientation
    {
        Horizontal = 0,
        Vertical = 1
    }
}
