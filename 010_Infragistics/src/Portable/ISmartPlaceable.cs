using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Runtime;

namespace Infragistics.Portable
{
    /// <summary>
    /// Defines position a specific smart framewrok element can take using distilled smart positions
    /// </summary>
    internal enum SmartPosition
    {
        /// <summary>
        /// The nine positions form a three by three grid; each name gives the horizontal part
        /// first, then the vertical part.
        /// </summary>
        LeftTop,
        CenterTop,
        RightTop,

        /// <summary>
        /// Middle row of the grid, vertically centered.
        /// </summary>
        LeftCenter,
        CenterCenter,
        RightCenter,

        /// <summary>
        /// Bottom row of the grid.
        /// </summary>
        LeftBottom,
        CenterBottom,
        RightBottom
    }

    /// <summary>
    /// Provides an interface for a framework element that can be placed using the Smart Framework
    /// </summary>
    internal interface ISmartPlaceable
    {
        /// <summary>
        /// Retrieves a list of smart positions available for this element
        /// </summary>
        /// <returns></returns>
        SmartPosition[] GetSmartPositions();

        /// <summary>
        /// Retrieves the bounds of the item for the specified smart position for sizing/placing other elements based on it
        /// </summary>
        Rect GetSmartBounds(SmartPosition position);

        /// <summary>
        /// Gets/Sets the current smart position of the item
        /// </summary>
        SmartPosition SmartPosition { get; set; }

        /// <summary>
        /// Opacity of the element, so placement logic can show or hide it.
        /// </summary>
        double Opacity { get; set; }
    }
}
