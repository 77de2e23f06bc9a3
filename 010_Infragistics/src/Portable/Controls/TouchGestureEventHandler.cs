namespace Infragistics.Portable.Controls
{
    //	Summary:	Delegate for touch gesture event handler.
    internal delegate void TouchGestureEventHandler(object sender, TouchGestureEventArgs args);

}
