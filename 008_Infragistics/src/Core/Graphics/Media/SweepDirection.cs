namespace Infragistics.Core.Graphics.Media
{
    #region Inner Enum Declarations

    /// <summary>
    /// Specifies the direction in which an elliptical arc is drawn.
    /// </summary>
    [Infragistics.Portable.Runtime.TSWidget]
    public enum SweepDirection
    {
        /// <summary>
        /// Counterclockwise direction.
        /// </summary>
        Counterclockwise = 0,

        /// <summary>
        /// Clockwise direction.
        /// </summary>
        Clockwise = 1
    }

    #endregion Inner Enum Declarations
}
