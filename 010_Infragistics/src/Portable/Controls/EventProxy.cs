using System;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Input;

namespace Infragistics.Portable.Controls
{
    /// <summary>
    /// Platform-neutral source of pointer, touch and key input; every Raise helper drops the event
    /// while IsInteractionDisabled is set.
    /// </summary>
    abstract class EventProxy
    {
        private bool _isInteractionDisabled = false;
        public abstract EventProxy Clone();
        public abstract void Destroy();
        public Rect Viewport { get; set; }
        public ModifierKeys CurrentModifiers { get; set; }
        public bool RightButton { get; set; }

        /// <summary>
        /// A function used to decide if interactions with the given point should be taken into account.
        /// A point argument is provided and if the intended behavior is to not allow interactions the function
        /// should return false.
        /// This is considered to be an identity checking the "should interact" condition and only, not the isInteractionDisabled properties.
        /// The "isInteractionDisabled" property should still be set in order to ensure correct behaviour.
        /// </summary>
        public System.Func<Point, bool> ShouldInteract { get; set; }

        /// <summary>
        /// A function used to decide if interactions with the given point relative to the reported input method 
        /// (mouse or finger) should be taken into account.
        /// A point argument is provided as well as boolean flag to disntinguish between finger input and mouse input,
        /// and lastly boolean flag to distinguish between a mouse wheel interaction or otherwise mouse interaction. 
        /// If the intended behavior is to not allow interactions the function should return false.
        /// This is considered to be an identity checking the "should interact" condition and only, not the isInteractionDisabled properties.
        /// The "isInteractionDisabled" property should still be set in order to ensure correct behaviour.
        /// </summary>
        public System.Func<Point, bool, bool, bool> ShouldInteractForInput { get; set; }

        /// <summary>
        /// The input-specific filter wins when set; otherwise ShouldInteract is called and must be
        /// assigned.
        /// </summary>
        protected bool IsInputAccepted(Point p, bool isFinger, bool isWheel)
        {
            if(ShouldInteractForInput != null)
            {
                return this.ShouldInteractForInput(p, isFinger, isWheel);
            }

            return this.ShouldInteract(p);
        }

        public virtual bool SupportsNonIsometricZoom { get { return false; } }

        protected internal abstract Point GetSourceOffsets();
        public abstract void BindToSource(object source, string sourceId);
        public abstract void UnbindFromSource(object source, string sourceId);

        public object OriginalEvent { get; set; }


        public event MouseWheelHandler OnMouseWheel;
        public event MouseWheelHandler OnMouseWheelHorizontal;

        /// <summary>
        /// Returns true only if a subscriber ran and reported the wheel as handled.
        /// </summary>
        protected bool RaiseOnMouseWheel(Point point, double delta)
        {
            return OnMouseWheel != null && !IsInteractionDisabled && OnMouseWheel(point, delta);
        }

        protected bool RaiseOnMouseWheelHorizontal(Point point, double delta)
        {
            return OnMouseWheelHorizontal != null && !IsInteractionDisabled && OnMouseWheelHorizontal(point, delta);
        }

        public event GestureHandler OnPinchStarted;
        protected void RaiseOnPinchStarted(Point point, double scale)
        {
            if (OnPinchStarted != null && !IsInteractionDisabled)
                OnPinchStarted(point, scale);
        }

        public event ZoomGestureHandler OnZoomStarted;
        protected void RaiseOnZoomStarted(Point point, double scaleX, double scaleY, double isoScaleDelta)
        {
            if (OnZoomStarted != null && !IsInteractionDisabled)
                OnZoomStarted(point, scaleX, scaleY, isoScaleDelta);
        }

        public event FlingGestureHandler OnFlingStarted;
        /// <summary>
        /// Unlike the other helpers this returns true (let the fling run) when nobody listens or
        /// interaction is disabled.
        /// </summary>
        protected bool RaiseOnFlingStarted(Point point, double velocityX, double velocityY)
        {
            return OnFlingStarted == null || IsInteractionDisabled || OnFlingStarted(point, velocityX, velocityY);
        }

        public event GestureHandler OnPinchDelta;
        protected void RaiseOnPinchDelta(Point point, double scale)
        {
            if (OnPinchDelta != null && !IsInteractionDisabled)
                OnPinchDelta(point, scale);
        }

        public event ZoomGestureHandler OnZoomDelta;
        protected void RaiseOnZoomDelta(Point point, double scaleX, double scaleY, double isoScaleDelta)
        {
            if (OnZoomDelta != null && !IsInteractionDisabled)
                OnZoomDelta(point, scaleX, scaleY, isoScaleDelta);
        }

        public event ZoomGestureHandler OnZoomCompleted;
        protected void RaiseOnZoomCompleted(Point point, double scaleX, double scaleY, double isoScaleDelta)
        {
            if (OnZoomCompleted != null && !IsInteractionDisabled)
                OnZoomCompleted(point, scaleX, scaleY, isoScaleDelta);
        }

        public event GestureHandler OnGestureCompleted;
        protected void RaiseOnGestureCompleted(Point point, double scale)
        {
            if (OnGestureCompleted != null && !IsInteractionDisabled)
                OnGestureCompleted(point, scale);
        }

        public event ContactHandler OnContactStarted;
        protected void RaiseOnContactStarted(Point point, bool isFinger)
        {
            if (OnContactStarted != null && !IsInteractionDisabled)
                OnContactStarted(point, isFinger);
        }

        public event TouchHandler OnDragStarted;
        protected void RaiseOnDragStarted(Point point)
        {
            if (OnDragStarted != null && !IsInteractionDisabled)
                OnDragStarted(point);
        }

        public event ContactHandler OnContactMoved;
        protected void RaiseOnContactMoved(Point point, bool isFinger)
        {
            if (OnContactMoved != null && !IsInteractionDisabled)
                OnContactMoved(point, isFinger);
        }

        public event TouchHandler OnDragDelta;
        protected void RaiseOnDragDelta(Point point)
        {
            if (OnDragDelta != null && !IsInteractionDisabled)
                OnDragDelta(point);
        }

        public event ContactHandler OnContactCompleted;
        protected void RaiseOnContactCompleted(Point point, bool isFinger)
        {
            if (OnContactCompleted != null && !IsInteractionDisabled)
                OnContactCompleted(point, isFinger);
        }

        public event TouchHandler OnDragCompleted;
        protected void RaiseOnDragCompleted(Point point)
        {
            if (OnDragCompleted != null && !IsInteractionDisabled)
                OnDragCompleted(point);
        }

        public event TouchHandler OnMouseLeave;
        protected void RaiseOnMouseLeave(Point point)
        {
            if (OnMouseLeave != null && !IsInteractionDisabled)
                OnMouseLeave(point);
        }

        public event MouseOverHandler OnMouseOver;
        protected void RaiseOnMouseOver(Point point, bool onMouseMove, bool isFinger)
        {
            if (OnMouseOver != null && !IsInteractionDisabled)
                OnMouseOver(point, onMouseMove, isFinger);
        }

        public event MouseHandler OnMouseEnter;
        protected void RaiseOnMouseEnter(Point point)
        {
            if (OnMouseEnter != null && !IsInteractionDisabled)
                OnMouseEnter(point);
        }

        public event MouseHandler OnMouseDown;
        protected void RaiseOnMouseDown(Point point)
        {
            if (OnMouseDown != null && !IsInteractionDisabled)
                OnMouseDown(point);
        }

        public event MouseHandler OnMouseUp;
        protected void RaiseOnMouseUp(Point point)
        {
            if (OnMouseUp != null && !IsInteractionDisabled)
                OnMouseUp(point);
        }

        public event TouchHandler OnDoubleTap;
        public event TouchHandler OnHold;

        public event KeyHandler OnKeyDown;

        /// <summary>
        /// False when there are no subscribers, interaction is disabled, or the handler declined
        /// the key.
        /// </summary>
        protected bool RaiseOnKeyDown(Key key)
        {
            return OnKeyDown != null && !IsInteractionDisabled && OnKeyDown(key);
        }

        public event KeyHandler OnKeyUp;

        protected bool RaiseOnKeyUp(Key key)
        {
            return OnKeyUp != null && !IsInteractionDisabled && OnKeyUp(key);
        }

        protected void RaiseOnDoubleTap(Point point)
        {
            if (OnDoubleTap != null && !IsInteractionDisabled)
                OnDoubleTap(point);
        }

        protected void RaiseOnHold(Point point)
        {
            if (OnHold != null && !IsInteractionDisabled)
                OnHold(point);
        }

        public bool IsInteractionDisabled
        {
            get
            {
                return _isInteractionDisabled;
            }
            // Runs the change hook on every assignment, even when the value did not change.
            set
            {
                _isInteractionDisabled = value;
                OnIsInteractionDisabledChanged();
            }
        }

        public bool DeferredTouchStartMode { get; set; }

        protected virtual void OnIsInteractionDisabledChanged()
        {

        }

        /// <summary>
        /// Determines whether a direction of scroll or pan points with a point in the viewport.
        /// The point is relative to the Viewport.Width and Viewport.Height properties of the proxy.
        /// </summary>
        public System.Func<Point, bool> ShouldInteractForDirection { get; set; }
    }

}
