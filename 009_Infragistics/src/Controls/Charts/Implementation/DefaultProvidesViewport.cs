/*
 * Implements IProvidesViewport with empty rectangles: the viewport, the window and the effective
 * viewport are all Rect.Empty.
 */
using Infragistics.Portable;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class DefaultProvidesViewport : IProvidesViewport
    {
        /// <inheritdoc />
        public void GetViewInfo(out Rect viewportRect, out Rect windowRect)
        {
            viewportRect = Rect.Empty;
            windowRect = Rect.Empty;
        }

        /// <inheritdoc />
        public Rect GetEffectiveViewport()
        {
            return Rect.Empty;
        }
    }
}
