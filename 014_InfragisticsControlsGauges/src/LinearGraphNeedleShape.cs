/*
 * Lists linear graph needle shapes; Custom is zero, so it is the default.
 */
namespace Infragistics.Controls.Gauges
{
    public enum LinearGraphNeedleShape
    {
        Custom = 0,
        Rectangle = 1,
        Triangle = 2,
        Needle = 3,
        Trapezoid = 4
    }
}
