/*
 * Adds nothing to CategoryFrame beyond passing the count to it.
 */
namespace Infragistics.Controls.Charts.Implementation
{
    internal class RadialFrame : CategoryFrame
    {
        public RadialFrame(int count)
            : base(count)
        {
        }
    }
}
