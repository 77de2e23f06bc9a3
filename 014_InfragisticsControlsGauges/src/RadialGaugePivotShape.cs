/*
 * Radial gauge pivot shapes, None being zero; each even value adds a hole to the odd value before
 * it.
 */
namespace Infragistics.Controls.Gauges
{
    public enum RadialGaugePivotShape
    {
        None = 0,
        Circle = 1,
        CircleWithHole = 2,
        CircleOverlay = 3,
        CircleOverlayWithHole = 4,
        CircleUnderlay = 5,
        CircleUnderlayWithHole = 6
    }
}
