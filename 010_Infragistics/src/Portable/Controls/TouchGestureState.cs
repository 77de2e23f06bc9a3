namespace Infragistics.Portable.Controls
{
    //	Summary:	Enum that defines different touch gestures states.
    internal enum TouchGestureState
    {
		/// <summary>
		/// The none
		/// </summary>
        None,
		/// <summary>
		/// The pan
		/// </summary>
        Pan,
		/// <summary>
		/// The zoom
		/// </summary>
        Zoom,
		/// <summary>
		/// The hold
		/// </summary>
        Hold,
		/// <summary>
		/// The pending pan
		/// </summary>
        PendingPan,
		/// <summary>
		/// The flinging
		/// </summary>
        Flinging
    }
}
