using Infragistics.Portable.Input;

namespace Infragistics.Portable.Controls
{
    //	Summary:	Delegate for contact handler.
    internal delegate void ContactHandler(Point point, bool isFinger);

    //	Summary:	Delegate for fling gesture handler.
    internal delegate bool FlingGestureHandler(Point point, double velocityX, double velocityY);

    //	Summary:	Delegate for gesture handler.
    internal delegate void GestureHandler(Point point, double scale);

    //	Summary:	Delegate for Mouse handler.
    internal delegate void MouseHandler(Point point);

    //	Summary:	Delegate for mouse over handler.
    internal delegate void MouseOverHandler(Point point, bool onMouseMove, bool isFinger);

    //	Summary:	Delegate for Mouse delta handler.
    internal delegate bool MouseWheelHandler(Point point, double delta);

    //	Summary:	Delegate for keyboard handler.
    internal delegate bool KeyHandler(Key key);

    //	Summary:	Delegate for touch handler.
    internal delegate void TouchHandler(Point point);

    //	Summary:	Delegate for zoom gesture handler.
    internal delegate void ZoomGestureHandler(Point point, double scaleX, double scaleY, double isoScale);
}
