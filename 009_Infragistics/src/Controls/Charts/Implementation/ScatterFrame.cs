/*
 * Animation frame for scatter series that adds a dictionary of line points, keyed by object, on
 * top of the base scatter frame data. When frames are blended, the base class interpolates its own
 * data first and then the line points are blended between the two end frames.
 */
using System.Collections.Generic;
using Infragistics.Core;
using Infragistics.Core.FastData;
using Infragistics.Portable;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class ScatterFrame : ScatterFrameBase<ScatterFrame>
    {
        public ScatterFrame()
            : base()
        {
            LinePoints = new Dictionary<object, OwnedPoint>();
        }

        public Dictionary<object, OwnedPoint> LinePoints { get; internal set; }

        /// <summary>
        /// p is the blend position between minFrame and maxFrame, and it is passed unchanged to
        /// both the base class and the dictionary interpolator.
        /// </summary>
        protected override void InterpolateOverride(float p, Frame minFrame, Frame maxFrame)
        {
            base.InterpolateOverride(p, minFrame, maxFrame);

            var typedMinFrame = minFrame as ScatterFrame;
            var typedMaxFrame = maxFrame as ScatterFrame;

            // If either end frame is not a ScatterFrame, only the base data is blended and
            // LinePoints keeps its current entries.
            if (typedMinFrame == null || typedMaxFrame == null)
            {
                return;
            }

            // Both end frames are passed along with their dictionaries so the interpolator can
            // resolve each OwnedPoint against the frame it belongs to.
            OwnedPointDictInterpolator.Interpolate(this.LinePoints, p, typedMinFrame.LinePoints, typedMaxFrame.LinePoints, typedMinFrame, typedMaxFrame);
        }
    }
}
