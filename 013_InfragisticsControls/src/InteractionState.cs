namespace Infragistics.Controls
{
    /// <summary>
    /// Represent possible interaction states.
    /// </summary>
    public enum InteractionState
    {
        /// <summary>
        /// No interaction from the user.
        /// </summary>
        None,

        /// <summary>
        /// Performing zoom action.
        /// </summary>
        DragZoom,

        /// <summary>
        /// Performing pan action.
        /// </summary>
        DragPan,

        /// <summary>
        /// Performing automatic action.
        /// </summary>
        Auto
    }
}
