/*
 * Implements ISupportsMarkers so that markers are never displayed: ShouldDisplayMarkers is false,
 * and both update methods ignore their arguments and do nothing.
 */
#nullable enable

using Infragistics.Portable.Graphics.Shapes;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class DefaultSupportsMarkers : ISupportsMarkers
    {
        /// <inheritdoc />
        public bool ShouldDisplayMarkers => false;

        /// <inheritdoc />
        public void UpdateMarkerCount(int markerCount)
        {
        }

        /// <inheritdoc />
        public void UpdateMarkerTemplate(int markerCount, int itemIndex, int markerBucket)
        {
        }
    }
}
