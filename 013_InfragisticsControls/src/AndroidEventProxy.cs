/*
 * Turns the Android touch events of one View into the portable EventProxy's mouse, contact, drag,
 * pinch, zoom, hold, double-tap and fling events. OnTouchEvent hands each MotionEvent to
 * HandleTouch, which rebuilds the list of pointer positions relative to Viewport, raises mouse and
 * contact events and feeds the points to a TouchGestureRecognizer. The recognizer's events come
 * back through the handlers subscribed in the constructor and are re-raised as the proxy's events.
 * With DeferredTouchStartMode, a single-finger down only marks the start as deferred, and Move
 * events are not sent to the recognizer until the drag direction passes
 * ShouldInteractForDirection, a hold has captured the drag, or a zoom is active. Once a touch is
 * taken, the parent view is asked not to intercept touches, and that request is released when a
 * pan, or the last zoom, ends.
 */
using Android.Content;
using Android.Views;
using Infragistics.Portable.Controls;
using System;
using System.Collections.Generic;

namespace Infragistics.Controls
{
    internal class AndroidEventProxy : EventProxy
    {
        /// <summary>
        /// The view whose touches are handled; its Parent receives every
        /// RequestDisallowInterceptTouchEvent call made here.
        /// </summary>
        private View _target;
        private TouchGestureRecognizer _gestureRecognizer;
        /// <summary>
        /// Rebuilt on every MotionEvent; it holds the Viewport-relative positions of the pointers
        /// still down and leaves out the one being lifted.
        /// </summary>
        private List<TouchPointInfo> _currentPoints = new List<TouchPointInfo>();
        /// <summary>
        /// Set when a hold starts or a Move is taken, and cleared on pan end or a new single-finger
        /// down; while true, Move events reach the recognizer even where ShouldInteract rejects the
        /// point.
        /// </summary>
        private bool _dragCaptured = false;
        /// <summary>
        /// Relative position of the latest Down or PointerDown, used as the origin in
        /// ShouldAllowTouchDrag.
        /// </summary>
        private Portable.Point _touchContainerStart;

        protected bool MouseIsOver { get; set; }
        /// <summary>
        /// True from a deferred single-finger down until a Move resolves it or the finger lifts.
        /// </summary>
        protected bool TouchStartDeferred { get; set; }
        /// <summary>
        /// Proxies made by Clone; OnTouchEvent tries them in list order after this proxy.
        /// </summary>
        private List<AndroidEventProxy> _clonedProxies = new List<AndroidEventProxy>();
        public AndroidEventProxy(global::Android.Views.View target)
        {
            // While Viewport is empty, HandleTouch ignores every event and returns false.
            Viewport = Infragistics.Portable.Rect.Empty;
            _target = target;
            _gestureRecognizer = new TouchGestureRecognizer(new AndroidExecutionContext(target.Context));
            _gestureRecognizer.HoldEnding += this._gestureRecognizer_HoldEnding;
            _gestureRecognizer.HoldStarting += this._gestureRecognizer_HoldStarting;
            _gestureRecognizer.ZoomStarting += this._gestureRecognizer_ZoomStarting;
            _gestureRecognizer.ZoomEnding += this._gestureRecognizer_ZoomEnding;
            _gestureRecognizer.PanStarting += this._gestureRecognizer_PanStarting;
            _gestureRecognizer.PanEnding += this._gestureRecognizer_PanEnding;
            _gestureRecognizer.ManipulationStarting += this._gestureRecognizer_ManipulationStarting;
            _gestureRecognizer.ManipulationChanging += this._gestureRecognizer_ManipulationChanging;
            _gestureRecognizer.ManipulationEnding += this._gestureRecognizer_ManipulationEnding;
            _gestureRecognizer.DoubleTapped += this._gestureRecognizer_DoubleTapped;
            _gestureRecognizer.FlingStarting += this._gestureRecognizer_FlingStarting;

            // The default predicates accept every point and direction, so a deferred start
            // resolves on the first Move unless they are replaced.
            ShouldInteract = p => { return true; };
            ShouldInteractForDirection = p => { return true; };
            DeferredTouchStartMode = true;
        }

        private bool _gestureRecognizer_FlingStarting(object sender, TouchGestureEventArgs args)
        {
            // The result of RaiseOnFlingStarted is handed back to the recognizer as this handler's
            // return value.
            return this.RaiseOnFlingStarted(new Portable.Point(args.CentroidX, args.CentroidY), args.VelocityX, args.VelocityY);
        }

        private void _gestureRecognizer_DoubleTapped(object sender, TouchGestureEventArgs args)
        {
            this.RaiseOnDoubleTap(new Portable.Point(args.CentroidX, args.CentroidY));
        }

        public override bool SupportsNonIsometricZoom
        {
            get
            {
                return true;
            }
        }

        private void _gestureRecognizer_ManipulationEnding(object sender, TouchGestureEventArgs args)
        {
            // GestureCompleted is raised only when the recognizer's state is already None at the
            // time of this event.
            if (_gestureRecognizer.CurrentState == TouchGestureState.None)
            {
                this.RaiseOnGestureCompleted(new Portable.Point(args.CentroidX, args.CentroidY), args.ScaleDeltaX);
            }
        }

        private void _gestureRecognizer_ManipulationChanging(object sender, TouchGestureEventArgs args)
        {
            // During a zoom, each change raises a pinch delta that carries only the X scale, and a
            // zoom delta that carries the X, Y and isometric scales.
            if (_gestureRecognizer.CurrentState == TouchGestureState.Zoom)
            {
                this.RaiseOnPinchDelta(new Portable.Point(args.CentroidX, args.CentroidY), args.ScaleDeltaX);
                this.RaiseOnZoomDelta(new Portable.Point(args.CentroidX, args.CentroidY), args.ScaleDeltaX, args.ScaleDeltaY, args.IsoScaleDelta);
            }
            // PendingPan also reports contact moves and drag deltas, so drag updates flow before
            // the pan is confirmed.
            if (_gestureRecognizer.CurrentState == TouchGestureState.PendingPan || _gestureRecognizer.CurrentState == TouchGestureState.Pan)
            {
                this.RaiseOnContactMoved(new Portable.Point(args.CentroidX, args.CentroidY), true);
                this.RaiseOnDragDelta(new Portable.Point(args.CentroidX, args.CentroidY));
            }
        }

        private void _gestureRecognizer_ManipulationStarting(object sender, TouchGestureEventArgs args)
        {

        }

        private void _gestureRecognizer_PanEnding(object sender, TouchGestureEventArgs args)
        {
            // Releases the intercept request made at hold start or on the first Move that was
            // taken.
            _dragCaptured = false;
            if (_target.Parent != null)
            {
                _target.Parent.RequestDisallowInterceptTouchEvent(false);
            }
    
            // Contact and drag completion are raised only once the recognizer is back in None.
            if (_gestureRecognizer.CurrentState == TouchGestureState.None)
            {
                this.RaiseOnContactCompleted(new Portable.Point(args.CentroidX, args.CentroidY), true);
                this.RaiseOnDragCompleted(new Portable.Point(args.CentroidX, args.CentroidY));
            }
        }

        private void _gestureRecognizer_PanStarting(object sender, TouchGestureEventArgs args)
        {
            this.RaiseOnDragStarted(new Portable.Point(args.CentroidX, args.CentroidY));
        }

        private void _gestureRecognizer_ZoomEnding(object sender, TouchGestureEventArgs args)
        {
            // Zoom completion is always raised, but the parent is released only if no gesture
            // state remains.
            this.RaiseOnZoomCompleted(new Portable.Point(args.CentroidX, args.CentroidY), args.ScaleDeltaX, args.ScaleDeltaY, args.IsoScaleDelta);
            if (_gestureRecognizer.CurrentState == TouchGestureState.None)
            {
                if (_target.Parent != null)
                {
                    _target.Parent.RequestDisallowInterceptTouchEvent(false);
                }
            }
        }

        private void _gestureRecognizer_ZoomStarting(object sender, TouchGestureEventArgs args)
        {
            // Start events report a neutral scale of 1.0 on every axis.
            this.RaiseOnPinchStarted(new Portable.Point(args.CentroidX, args.CentroidY), 1.0d);
            this.RaiseOnZoomStarted(new Portable.Point(args.CentroidX, args.CentroidY), 1.0d, 1.0d, 1.0d);
        }

        private void _gestureRecognizer_HoldStarting(object sender, TouchGestureEventArgs args)
        {
            // A hold captures the drag, so later moves go to the recognizer, and the parent stops
            // intercepting.
            _dragCaptured = true;
            if (_target.Parent != null)
            {
                _target.Parent.RequestDisallowInterceptTouchEvent(true);
            }
            this.RaiseOnHold(new Portable.Point(args.CentroidX, args.CentroidY));
        }

        private void _gestureRecognizer_HoldEnding(object sender, TouchGestureEventArgs args)
        {
            if (_gestureRecognizer.CurrentState == TouchGestureState.None)
            {
                this.RaiseOnContactCompleted(new Portable.Point(args.CentroidX, args.CentroidY), true);
            }
        }

        private bool _target_Touch(object sender, MotionEvent e)
        {
            bool result = this.HandleTouch(e);
            // Once either displacement component reaches HoldSlopDistance, the hold timer is
            // stopped, so a moving finger does not also count as a hold.
            if (this.OutOfSlopZone())
            {
                _gestureRecognizer.StopHoldTimer();
            }
            return result;
        }

        private bool OutOfSlopZone()
        {
            var curTotPanDisplacement = _gestureRecognizer.GetPendingPanDisplacement();
            if (curTotPanDisplacement.X >= this._gestureRecognizer.HoldSlopDistance
                || curTotPanDisplacement.Y >= this._gestureRecognizer.HoldSlopDistance)
            {
                return true;
            }
            return false;
        }

        private bool HandleTouch(MotionEvent motionEvent)
        {
            // Returning false here lets OnTouchEvent go on to try the cloned proxies.
            if (this.Viewport.IsEmpty)
            {
                return false;
            }
            // Get object-relative and content-relative point coordinates:
            double x = (double)motionEvent.GetX();
            double y = (double)motionEvent.GetY();
            var gridPoint = new Infragistics.Portable.Point(x, y);
            // gridPoint (view coordinates) goes to the mouse events and ShouldInteract, while
            // relativePoint goes to the contact events and the drag-direction test.
            double xRel = x - this.Viewport.Left;
            double yRel = y - this.Viewport.Top;
            Portable.Point relativePoint = new Portable.Point(xRel, yRel);

            // Check for actual event multiple contacts
            double nativeTouchesCount = motionEvent.PointerCount;

            bool isHandled = false;
            MouseIsOver = true;
            // Example: with two fingers down, the second lifts (PointerUp, ActionIndex 1); only
            // pointer 0 is added, so the recognizer sees one touch.
            _currentPoints.Clear();
            for (int i = 0; i < motionEvent.PointerCount; i++)
            {
                if (motionEvent.ActionMasked == MotionEventActions.Up || motionEvent.ActionMasked == MotionEventActions.PointerUp)
                {
                    if (motionEvent.ActionIndex == i)
                    {
                        continue;  // If a finger leaves, fire event with one finger less touching.
                    }
                }
                var nativeX = motionEvent.GetX(i);
                var nativeY = motionEvent.GetY(i);
                double xLocal = nativeX - this.Viewport.Left;
                double yLocal = nativeY - this.Viewport.Top;
                _currentPoints.Add(new TouchPointInfo() { X = xLocal, Y = yLocal });
            }

            // Masking Action gives the same value as ActionMasked and drops the pointer index
            // bits.
            switch (motionEvent.Action & MotionEventActions.Mask)
            {
                case MotionEventActions.Down:
                case MotionEventActions.PointerDown:
                    this._touchContainerStart = relativePoint;
                    if (ShouldInteract(gridPoint))
                    {
                        // The start is taken at once when deferral is off or a further finger
                        // joins, so a second-finger PointerDown also ends a pending deferral and
                        // stops parent interception.
                        if (!DeferredTouchStartMode || nativeTouchesCount > 1.0d)
                        {
                            // Only a fresh single-finger start clears the capture; adding a finger
                            // keeps it.
                            if (nativeTouchesCount == 1.0d)
                            {
                                _dragCaptured = false;
                            }
                            if (TouchStartDeferred)
                            {
                                TouchStartDeferred = false;
                                if (_target.Parent != null)
                                {
                                    _target.Parent.RequestDisallowInterceptTouchEvent(true);
                                }
                            }
                            isHandled = true;
                        }
                        else
                        {
                            // The deferred start still reports handled, but the parent is not yet
                            // asked to stop intercepting.
                            TouchStartDeferred = true;
                            _dragCaptured = false;
                            isHandled = true;
                        }
                        this.RaiseOnMouseOver(gridPoint, false, true);
                        this.RaiseOnMouseDown(gridPoint);
                        this.RaiseOnContactStarted(relativePoint, true);
                        // The recognizer gets the points on every accepted down, including
                        // deferred ones, so gesture tracking starts from the down position.
                        this._gestureRecognizer.ProcessTouches(_currentPoints);
                    }
                    break;
                case MotionEventActions.Move:
                    // In addition to resolving drags/pans, this is a part of deferred touch mode resolution.
                    // Only allow vertical/horizontal dragging if we started by panning in the corresponding direction.
                    if (this.TouchStartDeferred == true)
                    {
                        // Example: the finger starts at (100,100) and moves to (130,105);
                        // ShouldAllowTouchDrag offers (-30,0), and if ShouldInteractForDirection
                        // rejects it, the start stays deferred unless a hold or zoom is active.
                        if ((ShouldInteract(gridPoint) && this.ShouldAllowTouchDrag(relativePoint))
                            || _dragCaptured ||
                            _gestureRecognizer.CurrentState == TouchGestureState.Zoom)
                        {
                            this.TouchStartDeferred = false;
                        }
                        // Update the internal displacements:
                        _gestureRecognizer.UpdateDisplacement(_currentPoints);
                    }
                    // Receive regular touch events:
                    if (_dragCaptured || _gestureRecognizer.CurrentState == TouchGestureState.Zoom || ShouldInteract(gridPoint))
                    {
                        if (this.TouchStartDeferred == false)
                        {
                            // The parent is asked to stop intercepting only on the first Move that
                            // is taken, since capture is set right after.
                            if (!_dragCaptured && _target.Parent != null)
                            {
                                _target.Parent.RequestDisallowInterceptTouchEvent(true);
                            }
                            _dragCaptured = true;
                            isHandled = true;
                            this._gestureRecognizer.ProcessTouches(_currentPoints);
                        }
                    }
                    break;
                case MotionEventActions.Up:
                case MotionEventActions.PointerUp:
                    if (this.TouchStartDeferred == true)
                    {
                        this.TouchStartDeferred = false;
                    }
                    isHandled = true;
                    // Mouse up and mouse over are skipped while the recognizer is zooming or
                    // panning.
                    if (_gestureRecognizer.CurrentState != TouchGestureState.Zoom && _gestureRecognizer.CurrentState != TouchGestureState.Pan)
                    {
                        this.RaiseOnMouseOver(gridPoint, false, true);
                        this.RaiseOnMouseUp(gridPoint);
                    }
                    // During a zoom, ContactCompleted is raised before the lift is processed,
                    // using the recognizer's centroid from before the lift.
                    bool firedCompleted = _gestureRecognizer.CurrentState == TouchGestureState.Zoom;
                    if (firedCompleted)
                    {
                        this.RaiseOnContactCompleted(new Infragistics.Portable.Point(this._gestureRecognizer.CentroidX, this._gestureRecognizer.CentroidY), true);
                    }
                    _gestureRecognizer.ProcessTouches(_currentPoints);
                    // In the other case, ContactCompleted is raised only if processing the lift
                    // left the recognizer in None, after which the same points are processed
                    // again.
                    if (!firedCompleted && _gestureRecognizer.CurrentState == TouchGestureState.None)
                    {
                        this.RaiseOnContactCompleted(new Infragistics.Portable.Point(this._gestureRecognizer.CentroidX, this._gestureRecognizer.CentroidY), true);
                        this._gestureRecognizer.ProcessTouches(_currentPoints);
                    }
                    break;
            }
            return isHandled;
        }

        private bool ShouldAllowTouchDrag(Infragistics.Portable.Point relativePoint)
        {
            // Displacement is start minus current; the dominant axis is kept and the other zeroed,
            // and equal magnitudes keep both. Example: start (100,100) and now (90,130) give
            // (10,-30), which becomes (0,-30).
            var pendingTotalDisplacement = new Portable.Point(this._touchContainerStart.X - relativePoint.X, this._touchContainerStart.Y - relativePoint.Y);
            if (Math.Abs(pendingTotalDisplacement.X) > Math.Abs(pendingTotalDisplacement.Y))
            {
                pendingTotalDisplacement.Y = 0;
            }
            if (Math.Abs(pendingTotalDisplacement.Y) > Math.Abs(pendingTotalDisplacement.X))
            {
                pendingTotalDisplacement.X = 0;
            }
            return ShouldInteractForDirection(pendingTotalDisplacement);
        }

        private void PreventDefault(MotionEvent motionEvent)
        {
        }

        public override void BindToSource(object source, string sourceId)
        {
            
        }

        public override EventProxy Clone()
        {
            // The clone shares the target view but gets its own recognizer; it receives events
            // only through this proxy's OnTouchEvent.
            AndroidEventProxy newProxy = new AndroidEventProxy(this._target);
            this._clonedProxies.Add(newProxy);
            return newProxy;
        }

        public override void Destroy()
        {
            // Unsubscribes every handler added in the constructor; the cloned proxies are not
            // touched.
            _gestureRecognizer.HoldEnding -= this._gestureRecognizer_HoldEnding;
            _gestureRecognizer.HoldStarting -= this._gestureRecognizer_HoldStarting;
            _gestureRecognizer.ZoomStarting -= this._gestureRecognizer_ZoomStarting;
            _gestureRecognizer.ZoomEnding -= this._gestureRecognizer_ZoomEnding;
            _gestureRecognizer.PanStarting -= this._gestureRecognizer_PanStarting;
            _gestureRecognizer.PanEnding -= this._gestureRecognizer_PanEnding;
            _gestureRecognizer.ManipulationStarting -= this._gestureRecognizer_ManipulationStarting;
            _gestureRecognizer.ManipulationChanging -= this._gestureRecognizer_ManipulationChanging;
            _gestureRecognizer.ManipulationEnding -= this._gestureRecognizer_ManipulationEnding;
            _gestureRecognizer.DoubleTapped -= this._gestureRecognizer_DoubleTapped;
            _gestureRecognizer.FlingStarting -= this._gestureRecognizer_FlingStarting;
        }

        public override void UnbindFromSource(object source, string sourceId)
        {
            
        }

        protected internal override Infragistics.Portable.Point GetSourceOffsets()
        {
            return new Portable.Point(0,0);
        }

        public bool OnTouchEvent(MotionEvent e)
        {
            // This proxy is tried first, then each clone in order, and the first one that handles
            // the event stops the search.
            if (this.IsInteractionDisabled == false)
            {
                if (_target_Touch(this._target, e))
                {
                    return true;
                }    
            }
            for (int i = 0; i < _clonedProxies.Count; i++)
            {
                if (_clonedProxies[i].IsInteractionDisabled == false)
                {
                    if (_clonedProxies[i]._target_Touch(this._target, e))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
