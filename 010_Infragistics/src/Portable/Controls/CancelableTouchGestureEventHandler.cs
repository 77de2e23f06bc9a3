namespace Infragistics.Portable.Controls
{
    //	Summary:	Event handler for cancelable touch gesture events.
    internal delegate bool CancelableTouchGestureEventHandler(object sender, TouchGestureEventArgs args);
}
