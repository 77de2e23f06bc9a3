namespace Infragistics.Core
{
    /// <summary>
    /// Specifies where a UIElement is positioned within a container's inner space.
    /// </summary>
    public enum HorizontalAlignment
    {
        /// <summary>
        /// Min alignment
        /// </summary>
        Left = 0,

        /// <summary>
        /// Center around the middle point of the alignment space
        /// </summary>
        Center = 1,

        /// <summary>
        /// Max alignment
        /// </summary>
        Right = 2,

        /// <summary>
        /// Span the whole allied space
        /// </summary>
        Stretch = 3
    }

    /// <summary>
    /// Specifies the explicit visibility of an object.
    /// </summary>
    public enum Visibility
    {
        /// <summary>
        /// Explicitly makes object visible.
        /// </summary>
        Visible = 0,

        /// <summary>
        /// Explicitly sets object to be not visible.
        /// </summary>
        Collapsed = 1
    }

    /// <summary>
    /// Specifies where a UIElement is positioned within a container's inner space.
    /// </summary>
    public enum VerticalAlignment
    {
        /// <summary>
        /// Min alignment
        /// </summary>
        Top = 0,

        /// <summary>
        /// Center around the middle point of the alignment space
        /// </summary>
        Center = 1,

        /// <summary>
        /// Max alignment
        /// </summary>
        Bottom = 2,

        /// <summary>
        /// Span the whole allied space
        /// </summary>
        Stretch = 3
    }
}
