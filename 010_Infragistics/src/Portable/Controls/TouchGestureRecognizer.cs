/*
 * Turns successive snapshots of touch contacts into pan, zoom, hold, double-tap and fling
 * gestures, raised as events that carry a TouchGestureEventArgs snapshot. Each ProcessTouches call
 * picks the next TouchGestureState from the finger count and the current state, and sets flags for
 * what starts or ends. It then updates the centroid and the velocity tracker and computes scale
 * against the separation captured when two fingers landed. Only after that does it run the start
 * and end helpers and raise ManipulationChanging. Between calls, the IExecutionContext polls a
 * delayed callback for a one-second hold and drives the fling frames. The _previous* fields carry
 * position and scale across frames so that events report deltas.
 */
using System;
using System.Collections.Generic;
using Infragistics.Core.Controls;
using Infragistics.Portable.Runtime;

namespace Infragistics.Portable.Controls
{
    /// <summary>
    /// Plain mutable point for one contact in the lists passed to ProcessTouches and
    /// UpdateDisplacement.
    /// </summary>
    class TouchPointInfo
    {
        public TouchPointInfo(double x, double y)
        {
            X = x;
            Y = y;
        }

        public TouchPointInfo()
        {

        }

        public double X { get; set; }
        public double Y { get; set; }
    }

    class TouchGestureRecognizer
    {
        #region Events

        /// <summary>
        /// Occurs when a user performs the gesture actions that start a hold interaction.
        /// </summary>
        public event TouchGestureEventHandler HoldStarting;

        /// <summary>
        ///  Occurs when a user performs the gesture actions that end a hold interaction.
        /// </summary>
        public event TouchGestureEventHandler HoldEnding;

        /// <summary>
        /// Occurs when a pan interaction starts.
        /// </summary>
        public event TouchGestureEventHandler PanStarting;

        /// <summary>
        /// Occurs when a new manipulation event starts
        /// </summary>
        public event TouchGestureEventHandler ManipulationStarting;

        /// <summary>
        ///  Occurs when a manipulation's translation values have updated.
        /// </summary>
        public event TouchGestureEventHandler ManipulationChanging;

        /// <summary>
        /// Occurs when a manipulation event ends
        /// </summary>
        public event TouchGestureEventHandler ManipulationEnding;

        /// <summary>
        /// Occurs when a pan interaction ends.
        /// </summary>
        public event TouchGestureEventHandler PanEnding;

        /// <summary>
        /// Occurs when a user performs the gesture actions that start a pinch interaction.
        /// </summary>
        public event TouchGestureEventHandler ZoomStarting;

        /// <summary>
        /// Occurs when a user's zoom gesture actions ends a zoom interaction.
        /// </summary>
        public event TouchGestureEventHandler ZoomEnding;

        /// <summary>
        /// Occurs when a fling gesture is starting 
        /// </summary>
        public event CancelableTouchGestureEventHandler FlingStarting;

        /// <summary>
        /// Occurs when a user taps twice in quick succession at nearly the same location.
        /// </summary>
        public event TouchGestureEventHandler DoubleTapped;
        #endregion

        #region Data members

        /// <summary>
        /// Position of the first contact at the latest pending-pan check; GetPendingPanDisplacement
        /// measures it against the pending anchor.
        /// </summary>
        private double _checkPanDisplacementX;
        private double _checkPanDisplacementY;
        private double _centroidX;
        private double _centroidY;
        /// <summary>
        /// Where the single contact landed when the pending pan began; moving more than
        /// HoldSlopDistance from it on either axis turns the pending pan into a pan.
        /// </summary>
        private double _pendingX;
        private double _pendingY;

        /// <summary>
        /// Fed the centroid each frame; its velocity decides whether lifting the finger starts a
        /// fling.
        /// </summary>
        private TouchVelocityTracker _tracker = new TouchVelocityTracker();
        /// <summary>
        /// Press duration, in the time units of GetCurrentRelativeTime, after which a pending pan
        /// becomes a hold.
        /// </summary>
        private const long CheckHoldTime = 1000L;
        private double _tapLocationX;
        private double _tapLocationY;
        /// <summary>
        /// Velocity of the running fling; UpdateFling decays this object in place, and
        /// GetGestureArgs reports it once it is set.
        /// </summary>
        private TouchVelocityReading _flingVel;
        /// <summary>
        /// Finger separation per axis and along the line at zoom start, clamped to at least 1 so
        /// the scale divisions never divide by zero.
        /// </summary>
        private double _startDistanceX = double.NaN;
        private double _startDistanceY = double.NaN;
        private double _startDistanceLine = double.NaN;
        /// <summary>
        /// Cumulative scale since the zoom started: current separation over start separation.
        /// </summary>
        private double _scaleX = 1;
        private double _scaleY = 1;
        private double _isoScale = 1;
        /// <summary>
        /// Per-axis threshold, not a radius: at the default 10, moving 11 on X alone is enough to
        /// leave the pending state.
        /// </summary>
        private double _holdSlopDistance = 10.0;
        /// <summary>
        /// Time of the reference tap for double-tap detection.
        /// </summary>
        private long _tapTime = -1;
        private Infragistics.Core.Controls.IExecutionContext _executionContext;
        /// <summary>
        /// True while a hold callback is armed; clearing it makes the queued CheckHold return
        /// without effect.
        /// </summary>
        private bool _holding;

        /// <summary>
        /// Per-frame changes published by GetGestureArgs; the scale deltas are reset to 1 by every
        /// non-zoom frame.
        /// </summary>
        private double _scaleDeltaX;
        private double _scaleDeltaY;
        private double _isoScaleDelta;
        private double _transDeltaX;
        private double _transDeltaY;
        /// <summary>
        /// Cumulative scale already reported in this zoom; the frame's delta is the current
        /// cumulative scale divided by it.
        /// </summary>
        private double _previousScaleX = 1;
        private double _previousScaleY = 1;
        private double _previousIsoScale = 1;
        /// <summary>
        /// Centroid of the previous frame or fling step. It starts as NaN, so a zero-touch first
        /// frame yields a NaN centroid, which the tracker ignores.
        /// </summary>
        private double _previousPosX = double.NaN;
        private double _previousPosY = double.NaN;
        /// <summary>
        /// Speed lost per second of fling, subtracted from the magnitude of each axis.
        /// </summary>
        private double decelFactor = (800.0);
        /// <summary>
        /// Time of the last fling step; -1 means no fling has started.
        /// </summary>
        private long _flingTime = -1;
        /// <summary>
        /// Time of the most recent StartHoldTimer call; CheckHold measures the press from here.
        /// </summary>
        private long _startHoldTime = -1;

        #endregion

        #region Constructors

        public TouchGestureRecognizer(IExecutionContext executionContext)
        {
            _executionContext = executionContext;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Also changed outside ProcessTouches by StartHold, CancelFling and the fling loop, so it
        /// can differ between calls.
        /// </summary>
        public TouchGestureState CurrentState { get; set; }

        public double HoldSlopDistance
        {
            get { return _holdSlopDistance; }
            set { _holdSlopDistance = value; }
        }

        public double CentroidX { get { return _centroidX; } }
        public double CentroidY { get { return _centroidY; } }
        #endregion

        #region Public Methods
        /// <summary>
        /// Absolute per-axis distance the contact had travelled from the pending anchor as of the
        /// last check.
        /// </summary>
        public Point GetPendingPanDisplacement()
        {
            return new Point(
                Math.Abs(_checkPanDisplacementX - _pendingX),
                Math.Abs(_checkPanDisplacementY - _pendingY)
            );
        }

        /// <summary>
        /// Checks movement between ProcessTouches calls: once the first contact leaves the slop
        /// box, the hold timer stops so no hold starts, but the state is left for ProcessTouches to
        /// change. Expects at least one point.
        /// </summary>
        public void UpdateDisplacement(List<TouchPointInfo> touchPoints)
        {
            bool revisitPendingPan = false;

            // Checks if there should be the start of a pan (if we're in a pending state and the finger has moved
            if (!Double.IsNaN(_pendingX) && !Double.IsNaN(_pendingY))
            {
                _checkPanDisplacementX = touchPoints[0].X;
                _checkPanDisplacementY = touchPoints[0].Y;

                if (Math.Abs(touchPoints[0].X - _pendingX) > _holdSlopDistance ||
                    Math.Abs(touchPoints[0].Y - _pendingY) > _holdSlopDistance)
                {
                    revisitPendingPan = true;
                }
            }

            if (revisitPendingPan)
            {
                // Stops the last-ditch Hold detection
                StopHoldTimer();
            }
        }

        /// <summary>
        /// Takes all current contacts each call; a call with zero contacts is how lifts are
        /// detected, and zoom uses only the first two points.
        /// </summary>
        public void ProcessTouches(List<TouchPointInfo> touchPoints)
        {
            int numTouches = touchPoints.Count;

            TouchGestureState newState = CurrentState;
            bool endHold = false;
            bool startPendingPan = false;
            bool stopHold = false;
            bool endZoom = false;
            bool startZoom = false;
            bool isMoving = false;
            bool startPan = false;
            bool stopFling = false;

            double distanceX = 0, distanceY = 0, distanceLine = 0;

            // Kept to detect the move into pan or zoom after CurrentState is overwritten.
            TouchGestureState originalState = CurrentState;

            // Compute new state.
            if (numTouches > 0 && numTouches < 2)
            {
                // It is possible for both ManipulationStarting and ManipulationEnd to fire during the same touch frame
                switch (CurrentState)
                {
                    // One contact: a fresh touch waits as a pending pan until it moves past the
                    // slop or is held; PendingPan, Pan and Hold keep their state.
                    case TouchGestureState.None:
                        newState = TouchGestureState.PendingPan;
                        startPendingPan = true;
                        break;

                    // A touch during a fling catches it: the state leaves Flinging, so the queued
                    // UpdateFling stops, and StartPan raises PanStarting while the new contact
                    // waits as a pending pan.
                    case TouchGestureState.Flinging:
                        newState = TouchGestureState.PendingPan;
                        startPendingPan = true;
                        startPan = true;
                        break;

                    // Lifting one of two fingers turns the zoom into a pan with the remaining
                    // finger, without ending the manipulation.
                    case TouchGestureState.Zoom:
                        newState = TouchGestureState.Pan;
                        startPan = true;
                        endZoom = true;
                        break;
                }
            }
            if (numTouches > 1)
            {
                switch (CurrentState)
                {
                    case TouchGestureState.None:
                        newState = TouchGestureState.Zoom;
                        startZoom = true;
                        break;

                    // A second finger ends a hold, then follows the pending-pan path into zoom.
                    case TouchGestureState.Hold:
                        endHold = true;
                        goto case TouchGestureState.PendingPan;

                    case TouchGestureState.PendingPan:
                        stopHold = true;
                        newState = TouchGestureState.Zoom;
                        startZoom = true;
                        break;

                    // isMoving makes EndPan run with CurrentState already Zoom, so it raises
                    // PanEnding without flinging and without ending the manipulation.
                    case TouchGestureState.Pan:
                        newState = TouchGestureState.Zoom;
                        isMoving = true;
                        startZoom = true;
                        break;

                    // A second finger stops a fling; CancelFling below runs while CurrentState is
                    // still Flinging.
                    case TouchGestureState.Flinging:
                        newState = TouchGestureState.Zoom;
                        startZoom = true;
                        stopFling = true;
                        break;
                }
            }
            if (numTouches == 0)
            {
                switch (CurrentState)
                {
                    case TouchGestureState.None:
                        break;

                    case TouchGestureState.PendingPan:
                        // A tap, compared at the previous frame's centroid because the centroid
                        // has not been recomputed yet.
                        if (CheckDoubleTap(new TouchPointInfo(_centroidX, _centroidY)))
                        {
                            newState = TouchGestureState.None;
                            stopHold = true;
                            if (DoubleTapped != null)
                                DoubleTapped(this, GetGestureArgs());
                        }
                        else
                        {
                            stopHold = true;
                            newState = TouchGestureState.None;
                        }
                        break;

                    // EndPan runs after CurrentState becomes None, so a fast enough lift starts a
                    // fling instead of ending the manipulation.
                    case TouchGestureState.Pan:
                        newState = TouchGestureState.None;
                        isMoving = true;
                        break;

                    case TouchGestureState.Zoom:
                        newState = TouchGestureState.None;
                        endZoom = true;
                        break;

                    case TouchGestureState.Hold:
                        newState = TouchGestureState.None;
                        endHold = true;
                        break;
                }
            }

            if (stopFling)
            {
                if (startPan)
                {
                    if (PanEnding != null)
                        PanEnding(this, GetGestureArgs());
                    if (ManipulationEnding != null)
                        ManipulationEnding(this, GetGestureArgs());
                }
                CancelFling();
            }

            // If Starting pending pan; store the pending location
            if (startPendingPan)
            {
                // Anchor for the slop checks below and in UpdateDisplacement.
                _pendingX = touchPoints[0].X;
                _pendingY = touchPoints[0].Y;
            }
            // Check pending pan translations while still in PendingPan or Hold
            if ((newState == TouchGestureState.PendingPan || newState == TouchGestureState.Hold) &&
                !Double.IsNaN(_pendingX) && !Double.IsNaN(_pendingY))
            {
                _checkPanDisplacementX = touchPoints[0].X;
                _checkPanDisplacementY = touchPoints[0].Y;

                // Moving past the slop on either axis promotes a pending pan or hold to a pan, and
                // ends the hold if one had started.
                if (Math.Abs(touchPoints[0].X - _pendingX) > _holdSlopDistance ||
                    Math.Abs(touchPoints[0].Y - _pendingY) > _holdSlopDistance)
                {
                    endHold = newState == TouchGestureState.Hold;
                    stopHold = true;
                    startPan = true;
                    newState = TouchGestureState.Pan;
                }
            }

            // Compute centroid.
            double totalX = 0, totalY = 0;
            for (int i = 0; i < numTouches; i++)
            {
                totalX += touchPoints[i].X;
                totalY += touchPoints[i].Y;
            }

            // With zero contacts this is 0/0, which is NaN; the block below replaces it with the
            // last position.
            totalX /= numTouches;
            totalY /= numTouches;

            // No touches.
            if (numTouches == 0)
            {
                // Use the previous position.
                totalX = _previousPosX;
                totalY = _previousPosY;
            }

            _centroidX = totalX;
            _centroidY = totalY;

            // The tracker skips NaN centroids.
            _tracker.TrackPoint(_centroidX, _centroidY, GetCurrentTime());

            if (startZoom)
            {
                double xDistance = touchPoints[0].X - touchPoints[1].X;
                double yDistance = touchPoints[0].Y - touchPoints[1].Y;
                _startDistanceX = Math.Abs(xDistance);
                _startDistanceY = Math.Abs(yDistance);
                _startDistanceLine = Math.Sqrt(xDistance * xDistance + yDistance * yDistance);

                // Clamping to 1 keeps nearly coincident fingers from producing a zero or tiny
                // divisor for the scale below.
                if (_startDistanceX < 1)
                    _startDistanceX = 1;

                if (_startDistanceY < 1)
                    _startDistanceY = 1;

                if (_startDistanceLine < 1)
                    _startDistanceLine = 1;
            }

            // Compute zooms.
            if (newState == TouchGestureState.Zoom)
            {
                double xDistance = touchPoints[0].X - touchPoints[1].X;
                double yDistance = touchPoints[0].Y - touchPoints[1].Y;
                distanceX = Math.Abs(xDistance);
                distanceY = Math.Abs(yDistance);
                distanceLine = Math.Sqrt(xDistance * xDistance + yDistance * yDistance);

                if (distanceX < 1)
                    distanceX = 1;

                if (distanceY < 1)
                    distanceY = 1;

                if (distanceLine < 1)
                    distanceLine = 1;

                // Scales are relative to the start separation; on the frame a zoom starts the
                // separations match, so the scale is 1.
                _scaleX = distanceX / _startDistanceX;
                _scaleY = distanceY / _startDistanceY;
                _isoScale = distanceLine / _startDistanceLine;
            }
            else
            {
                // Outside zoom, scales and deltas return to 1, so the next zoom and any non-zoom
                // event start from identity.
                _startDistanceX = double.NaN;
                _startDistanceY = double.NaN;
                _scaleX = 1;
                _scaleY = 1;
                _scaleDeltaX = 1;
                _scaleDeltaY = 1;
                _isoScaleDelta = 1;
            }

            // update the state now.
            CurrentState = newState;

            // Fires once when a pan or zoom begins from a state that was neither pan nor zoom.
            if (originalState != TouchGestureState.Pan && originalState != TouchGestureState.Zoom &&
                (newState == TouchGestureState.Pan || newState == TouchGestureState.Zoom))
            {
                if (ManipulationStarting != null)
                    ManipulationStarting(this, GetGestureArgs());
            }

            // Ends run before starts, so a zoom-to-pan frame raises ZoomEnding before PanStarting.
            if (endZoom)
                EndZoom();

            if (isMoving)
                EndPan();

            if (endHold)
                EndHold();

            if (stopHold)
                StopHoldTimer();

            if (startPan)
                StartPan();

            if (startPendingPan)
                StartHoldTimer();

            if (startZoom)
                StartZoom();

            // Example: start separation 100; a frame at 120 gives _isoScale 1.2 and delta 1.2/1 =
            // 1.2, leaving _previousIsoScale at 1.2; the next frame at 150 gives 1.5 and delta
            // 1.5/1.2 = 1.25.
            if (CurrentState == TouchGestureState.Zoom)
            {
                _scaleDeltaX = _scaleX / _previousScaleX;
                _scaleDeltaY = _scaleY / _previousScaleY;
                _isoScaleDelta = _isoScale / _previousIsoScale;
                _transDeltaX = _centroidX - _previousPosX;
                _transDeltaY = _centroidY - _previousPosY;
                _previousScaleX *= _scaleDeltaX;
                _previousScaleY *= _scaleDeltaY;
                _previousIsoScale *= _isoScaleDelta;
                _previousPosX = _centroidX;
                _previousPosY = _centroidY;

                if (ManipulationChanging != null)
                    ManipulationChanging(this, GetGestureArgs());
            }

            if (CurrentState == TouchGestureState.Pan)
            {
                // StartPan and StartZoom set _previousPos to the current centroid, so the first
                // frame of either reports zero translation.
                _transDeltaX = _centroidX - _previousPosX;
                _transDeltaY = _centroidY - _previousPosY;
                _previousPosX = _centroidX;
                _previousPosY = _centroidY;

                if(ManipulationChanging != null)
                    ManipulationChanging(this, GetGestureArgs());
            }

            // Saved on every frame so the next translation delta starts from here; with no
            // contacts the centroid already equals this position.
            _previousPosX = _centroidX;
            _previousPosY = _centroidY;

            // A zoom ends the manipulation only when every finger lifts; a zoom that drops to one
            // finger continues as a pan.
            if (endZoom && CurrentState == TouchGestureState.None)
            {
                if (ManipulationEnding != null)
                    ManipulationEnding(this, GetGestureArgs());
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// A hit needs less than 500 time units and less than 50 on each axis from the reference
        /// tap.
        /// </summary>
        private bool CheckDoubleTap(TouchPointInfo touchPointInfo)
        {
            long currentTime = GetCurrentTime();

            if (currentTime - _tapTime < 500 &&
                 Math.Abs(touchPointInfo.X - _tapLocationX) < 50 &&
                 Math.Abs(touchPointInfo.Y - _tapLocationY) < 50)
            {
                return true;
            }
            else
            {
                // Only a miss stores this tap as the new reference; a hit leaves the old one in
                // place, so later taps are still measured from it.
                _tapLocationX = touchPointInfo.X;
                _tapLocationY = touchPointInfo.Y;
                _tapTime = currentTime;
            }

            return false;
        }

        /// <summary>
        /// A restart refreshes the start time but arms only one callback; CheckHold re-measures
        /// from the latest start.
        /// </summary>
        private void StartHoldTimer()
        {
            _startHoldTime = GetCurrentTime();
            if (_holding == false)
            {
                _holding = true;
                _executionContext.ExecuteDelayed(new ExecutionContextExecuteCallback(CheckHold), 1000);
            }
        }

        [Weak]
        private void CheckHold()
        {
            if (_holding == false)
                return;

            long currentTime = GetCurrentTime();

            if (currentTime - _startHoldTime >= TouchGestureRecognizer.CheckHoldTime)
            {
                StartHold();
            }
            else
            {
                // Example: armed at 0, restarted at 400, callback at 1000; the elapsed time is
                // 600, so it re-arms for the remaining 400.
                _executionContext.ExecuteDelayed(
                    new ExecutionContextExecuteCallback(CheckHold),
                    (int)(TouchGestureRecognizer.CheckHoldTime - (currentTime - _startHoldTime))
                );
            }
        }

        /// <summary>
        /// Only clears the flag; an already queued CheckHold sees it and returns.
        /// </summary>
        public void StopHoldTimer()
        {
            _holding = false;
        }

        private void EndZoom()
        {
            // Velocity after a zoom is measured from fresh samples only.
            _tracker.Clear();
            if (ZoomEnding != null)
                ZoomEnding(this, GetGestureArgs());
        }

        private void StartHold()
        {
            // Runs from the delayed callback, so the state changes to Hold outside any
            // ProcessTouches call.
            _holding = false;
            CurrentState = TouchGestureState.Hold;
            if (HoldStarting != null)
                HoldStarting(this, GetGestureArgs());
        }

        private void StartZoom()
        {
            // Starting from identity scale and the current centroid, the first zoom change carries
            // no jump.
            _tracker.Clear();
            CancelFling();
            _previousScaleX = 1;
            _previousScaleY = 1;
            _previousIsoScale = 1;
            _previousPosX = _centroidX;
            _previousPosY = _centroidY;
            if (ZoomStarting != null)
                ZoomStarting(this, GetGestureArgs());
        }

        private void EndHold()
        {
            if (HoldEnding != null)
                HoldEnding(this, GetGestureArgs());
        }

        private void StartPan()
        {
            _tracker.Clear();
            CancelFling();
            _previousPosX = _centroidX;
            _previousPosY = _centroidY;
            if (PanStarting != null)
                PanStarting(this, GetGestureArgs());
        }

        private void CancelFling()
        {
            // Only leaves Flinging; the queued UpdateFling sees the new state on its next frame
            // and stops.
            if (CurrentState == TouchGestureState.Flinging)
                CurrentState = TouchGestureState.None;
        }

        [Weak]
        private void UpdateFling()
        {
            if (CurrentState != TouchGestureState.Flinging)
                return;

            if (_flingVel == null || _flingTime == -1)
            {
                CancelFling();
                return;
            }

            long currentTime = GetCurrentTime();
            long dt = currentTime - _flingTime;

            // Frames less than 16 time units apart are re-queued without moving, so each step
            // covers at least that span.
            if (dt < 16)
            {
                QueueFrame(UpdateFling);
            }
            else
            {
                _flingTime = currentTime;
                double flzt = dt / 1000.0;

                // Example: a 20-unit step takes 800 × 0.02 = 16 off each axis; X at 100 becomes
                // 84, while X at 10 stops at 0 instead of reversing.
                double dVel = decelFactor * flzt;

                TouchVelocityReading vel = _flingVel;

                // Modify x Velocity
                if (vel.X > 0)
                {
                    vel.X -= dVel;
                    if (vel.X < 0)
                        vel.X = 0;
                }
                if (vel.X < 0)
                {
                    vel.X += dVel;
                    if (vel.X > 0)
                        vel.X = 0;
                }

                //Modify y Velocity
                if (vel.Y > 0)
                {
                    vel.Y -= dVel;
                    if (vel.Y < 0)
                        vel.Y = 0;
                }
                if (vel.Y < 0)
                {
                    vel.Y += dVel;
                    if (vel.Y > 0)
                        vel.Y = 0;
                }

                // The fling, and with it the manipulation, ends only when both axes reach zero.
                if (vel.X == 0 && vel.Y == 0)
                {
                    CurrentState = TouchGestureState.None;
                    if (PanEnding != null)
                        PanEnding(this, GetGestureArgs());
                    if (ManipulationEnding != null)
                        ManipulationEnding(this, GetGestureArgs());
                    CancelFling();
                }
                else
                {
                    // Continuing the example, X at 84 moves the centroid by 84 × 0.02 = 1.68,
                    // which is reported as translation.
                    _centroidX += (vel.X * flzt);
                    _centroidY += (vel.Y * flzt);

                    _transDeltaX = _centroidX - _previousPosX;
                    _transDeltaY = _centroidY - _previousPosY;
                    _previousPosX = _centroidX;
                    _previousPosY = _centroidY;

                    if (ManipulationChanging != null)
                        ManipulationChanging(this, GetGestureArgs());

                    QueueFrame(UpdateFling);
                }
            }

        }

        private bool StartFling(TouchVelocityReading vel)
        {
            if (CurrentState == TouchGestureState.Flinging)
                CancelFling();

            _flingTime = GetCurrentTime();
            _flingVel = vel;
            CurrentState = TouchGestureState.Flinging;
            // The first frame is queued before FlingStarting is asked; if a handler refuses,
            // CancelFling leaves Flinging and that frame returns at once.
            QueueFrame(UpdateFling);
            if (FlingStarting != null)
            {
                if (!FlingStarting(this, GetGestureArgs()))
                {
                    CancelFling();
                    return false;
                }
            }

            return true;
        }

        private void QueueFrame(ExecutionContextExecuteCallback action)
        {
            _executionContext.EnqueueAnimationAction(action);
        }

        private void EndPan()
        {
            // Any axis faster than MinimumMovement counts as a flick; a NaN reading fails every
            // comparison and takes the plain ending.
            TouchVelocityReading vel = _tracker.GetVelocity(GetCurrentTime());

            if (vel.X > TouchVelocityTracker.MinimumMovement || vel.X < -TouchVelocityTracker.MinimumMovement ||
                 vel.Y > TouchVelocityTracker.MinimumMovement || vel.Y < -TouchVelocityTracker.MinimumMovement)
            {
                // All fingers lifted: the state is set to Pan for StartFling, and
                // ManipulationEnding waits until the fling stops, unless the fling is refused.
                if (CurrentState == TouchGestureState.None)
                {
                    CurrentState = TouchGestureState.Pan;
                    if (!StartFling(vel))
                    {
                        // start fling will only fail if something cancels.
                        if (CurrentState != TouchGestureState.None)
                            return;
                        if (PanEnding != null)
                            PanEnding(this, GetGestureArgs());
                        if (ManipulationEnding != null)
                            ManipulationEnding(this, GetGestureArgs());
                    }
                }
                else
                {
                    // Still touching, as when a pan turns into a zoom: the pan ends but the
                    // manipulation goes on.
                    if (PanEnding != null)
                        PanEnding(this, GetGestureArgs());

                    if (CurrentState == TouchGestureState.None)
                    {
                        if (ManipulationEnding != null)
                            ManipulationEnding(this, GetGestureArgs());
                    }
                }
            }
            else
            {
                if (PanEnding != null)
                    PanEnding(this, GetGestureArgs());

                if (CurrentState == TouchGestureState.None)
                {
                    if (ManipulationEnding != null)
                        ManipulationEnding(this, GetGestureArgs());
                }
            }
        }

        private TouchGestureEventArgs GetGestureArgs()
        {
            // Each call builds a new snapshot, so handlers receive separate objects.
            var args = new TouchGestureEventArgs();
            args.CentroidX = _centroidX;
            args.CentroidY = _centroidY;
            args.ScaleDeltaX = _scaleDeltaX;
            args.ScaleDeltaY = _scaleDeltaY;
            args.IsoScaleDelta = _isoScaleDelta;
            args.TranslationDeltaX = _transDeltaX;
            args.TranslationDeltaY = _transDeltaY;
            // Uses the fling reading once one has been set; otherwise the tracker's velocity at
            // the current time.
            args.VelocityX = _flingVel != null ? _flingVel.X : _tracker.GetVelocity(GetCurrentTime()).X;
            args.VelocityY = _flingVel != null ? _flingVel.Y : _tracker.GetVelocity(GetCurrentTime()).Y;
            return args;
        }

        #endregion

        #region Abstractions

        private long GetCurrentTime()
        {
            return _executionContext.GetCurrentRelativeTime();
        }

        #endregion

    }
}
