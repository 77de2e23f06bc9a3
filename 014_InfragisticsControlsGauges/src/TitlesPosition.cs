/*
 * Places titles at the scale start, the zero default, or at its end.
 */
namespace Infragistics.Controls.Gauges
{
    public enum TitlesPosition
    {
        ScaleStart = 0,
        ScaleEnd = 1
    }
}
