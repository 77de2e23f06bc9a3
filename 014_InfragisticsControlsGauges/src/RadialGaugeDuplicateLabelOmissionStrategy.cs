/*
 * Picks which duplicate radial gauge labels are omitted; OmitLast is the zero default.
 */
namespace Infragistics.Controls.Gauges
{
    public enum RadialGaugeDuplicateLabelOmissionStrategy
    {
        OmitLast = 0,
        OmitFirst = 1,
        OmitNeither = 2,
        OmitBoth = 3
    }
}
