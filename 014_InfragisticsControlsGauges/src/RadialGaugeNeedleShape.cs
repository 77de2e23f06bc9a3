/*
 * Radial gauge needle shapes, None being zero; values 5 to 8 repeat shapes 1 to 4 with an added
 * bulb.
 */
namespace Infragistics.Controls.Gauges
{
    public enum RadialGaugeNeedleShape
    {
        None = 0,
        Rectangle = 1,
        Triangle = 2,
        Needle = 3,
        Trapezoid = 4,
        RectangleWithBulb = 5,
        TriangleWithBulb = 6,
        NeedleWithBulb = 7,
        TrapezoidWithBulb = 8
    }
}
