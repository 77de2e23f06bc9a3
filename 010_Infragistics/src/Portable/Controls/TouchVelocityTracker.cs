/*
 * Estimates the speed of the gesture centroid from a five-slot ring buffer of timestamped samples.
 * TrackPoint overwrites slots in turn, and Clear empties them all. GetVelocity compares the oldest
 * and newest samples no more than 300 time units older than the query time, dividing displacement
 * by the span over 1000.
 */
using System;

namespace Infragistics.Portable.Controls
{
    class TouchVelocityTracker
    {
        #region Data Members
        TouchHistoryItem[] _history = new TouchHistoryItem[TouchHistoryLength];
        private const int TouchHistoryLength = 5;
        private int _touchHistoryPosition;
        /// <summary>
        /// EndPan treats a velocity beyond this on either axis, in either direction, as a flick
        /// that starts a fling.
        /// </summary>
        internal const double MinimumMovement = 5;
        #endregion

        public void TrackPoint(double x, double y, long time)
        {
            if (Double.IsNaN(x) || Double.IsNaN(y))
                return;

            TouchHistoryItem item = new TouchHistoryItem()
            {
                X = x,
                Y = y,
                Time = time
            };
            // The write position wraps from 4 back to 0, so the sixth sample replaces the first.
            _history[_touchHistoryPosition] = item;
            _touchHistoryPosition++;
            if (_touchHistoryPosition > TouchHistoryLength - 1)
            {
                _touchHistoryPosition = 0;
            }
        }

        public void Clear()
        {
            _touchHistoryPosition = 0;
            for (int i = 0; i < TouchHistoryLength; i++)
            {
                _history[i] = null;
            }
        }

        public TouchVelocityReading GetVelocity(long time)
        {
            long currentTime = time;
            double recentX = Double.NaN;
            double oldX = Double.NaN;
            double recentY = Double.NaN;
            double oldY = Double.NaN;
            long oldTime = 0;
            long recentTime = 0;
            bool first = true;
            for (int i = 0; i < TouchHistoryLength; i++)
            {
                if (_history[i] == null)
                    continue;

                // Samples more than 300 older than the query time are skipped, so only recent
                // motion counts.
                if (currentTime - _history[i].Time > 300)
                    continue;

                if (first)
                {
                    first = false;
                    recentX = _history[i].X;
                    oldX = _history[i].X;
                    recentY = _history[i].Y;
                    oldY = _history[i].Y;
                    oldTime = _history[i].Time;
                    recentTime = _history[i].Time;
                }
                else
                {
                    // Slot order is not time order after wrapping, so the oldest and newest
                    // samples are picked by timestamp.
                    if (_history[i].Time < oldTime)
                    {
                        oldTime = _history[i].Time;
                        oldX = _history[i].X;
                        oldY = _history[i].Y;
                    }
                    if (_history[i].Time > recentTime)
                    {
                        recentTime = _history[i].Time;
                        recentX = _history[i].X;
                        recentY = _history[i].Y;
                    }
                }
            }

            // Fewer than two distinct timestamps leave no span to divide by, so both axes are NaN,
            // and callers that compare NaN against thresholds see false.
            if (oldTime == recentTime || Double.IsNaN(recentX) ||
                 Double.IsNaN(oldX) || Double.IsNaN(recentY) || Double.IsNaN(oldY))
                return new TouchVelocityReading() { X = Double.NaN, Y = Double.NaN };

            // Example: oldest (0, 0) at 100 and newest (30, -12) at 160 give a span of 0.06 and a
            // velocity of (500, -200).
            return new TouchVelocityReading()
            {
                X = (recentX - oldX) / ((recentTime - oldTime) / 1000.0),
                Y = (recentY - oldY) / ((recentTime - oldTime) / 1000.0),
            };
        }
    }
}
