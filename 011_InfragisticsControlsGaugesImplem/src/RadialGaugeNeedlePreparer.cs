/*
 * Turns a RadialGaugeNeedleParameters into the point lists of a RadialGaugeNeedleFrame. These are
 * a fixed sequence of outline segments that trace the needle's upper edge from base to tip and its
 * mirrored underside back, plus optional pivot circles. PrepareNeedle copies brushes and stroke
 * thicknesses, dispatches on the needle shape, then dispatches on the cap shape. Every shape path
 * starts by resetting the frame, and each builder calls GetNeedleParameters for a fresh normalized
 * clone with defaults filled in and widths halved, so Parameters itself is never changed. The
 * pivot sits at (0,0), and the default extents put the tip on the positive x axis.
 */
using Infragistics.Controls.Gauges.Primitives;
using Infragistics.Portable;
using System;
using System.ComponentModel;
using System.Linq;

namespace Infragistics.Controls.Gauges.Implementation
{
	/// <summary>
	/// helper class that prepares the geometric representation of a radial gauge needle.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class RadialGaugeNeedlePreparer
	{
        #region Parameters

        /// <summary>
        /// Gets or sets parameters needed to prepare a needle frame.
        /// </summary>
        public RadialGaugeNeedleParameters Parameters { get; set; }

        #endregion Parameters

        #region Methods

        #region Public Methods

        #region PrepareNeedle

        /// <summary>
        /// Prepares the specified needle
        /// </summary>
        /// <param name="frame">The needle to prepare</param>
        public void PrepareNeedle(RadialGaugeNeedleFrame frame)
        {
            // Parameters must be set before this call; it is read directly here and cloned again
            // by each builder.
            var p = this.Parameters;
            frame.NeedleBrush = p.NeedleBrush;
            frame.NeedleOutline = p.NeedleOutline;
            frame.CapBrush = p.CapFill;
            frame.CapOutline = p.CapOutline;
            frame.NeedleStrokeThickness = p.NeedleStrokeThickness;
            frame.CapStrokeThickness = p.CapStrokeThickness;

			// The needle builders reset every segment of the frame, including the pivot circles,
			// so this switch has to run before the cap switch below adds circle points. A shape
			// value not listed here resets nothing.
			switch (p.NeedleShape)
            {
                case RadialGaugeNeedleShape.None:
                    this.PrepareNoneNeedle(frame);
                    break;
                case RadialGaugeNeedleShape.Rectangle:
                    this.PrepareRectangleNeedle(frame);
                    break;
                case RadialGaugeNeedleShape.Triangle:
                    this.PrepareTriangleNeedle(frame);
                    break;
                case RadialGaugeNeedleShape.Trapezoid:
                    this.PrepareTrapezoidNeedle(frame);
                    break;
                case RadialGaugeNeedleShape.RectangleWithBulb:
                    this.PrepareRectangleWithBulbNeedle(frame);
                    break;
                case RadialGaugeNeedleShape.Needle:
                    this.PrepareNeedleNeedle(frame);
                    break;
                case RadialGaugeNeedleShape.NeedleWithBulb:
                    this.PrepareNeedleWithBulbNeedle(frame);
                    break;
                case RadialGaugeNeedleShape.TrapezoidWithBulb:
                    this.PrepareTrapezoidWithbulbNeedle(frame);
                    break;
                case RadialGaugeNeedleShape.TriangleWithBulb:
                    this.PrepareTriangleWithBulbNeedle(frame);
                    break;
            }

			// Only the separate overlay and underlay circles are built here. Circle and
			// CircleWithHole caps are merged into the needle outline by PrepareNeedleHelper, and
			// any other cap value adds no circle.
			switch (p.CapShape)
            {
                case RadialGaugePivotShape.CircleOverlay:
                    this.PrepareCircle(frame, true, false);
                    break;
                case RadialGaugePivotShape.CircleUnderlay:
                    this.PrepareCircle(frame, false, false);
                    break;
                case RadialGaugePivotShape.CircleOverlayWithHole:
                    this.PrepareCircle(frame, true, true);
                    break;
                case RadialGaugePivotShape.CircleUnderlayWithHole:
                    this.PrepareCircle(frame, false, true);
                    break;
            }
        } 
        #endregion PrepareNeedle 

        #endregion Public Methods

        #region Private Methods

        #region PrepareCircle

        /// <summary>
        /// Builds a standalone pivot circle centered on the origin as two arcs split at the x axis.
        /// When hasCutout is set it also builds an inner circle for the hole, drawn in the opposite
        /// direction. isOverlay only chooses which set of frame segments receives the points. Radii
        /// are the halved widths from GetNeedleParameters: with the default widths 0.15 and 0.1,
        /// the outer arcs run between (0.075,0) and (-0.075,0) and the hole arcs between (0.05,0)
        /// and (-0.05,0).
        /// </summary>
        private void PrepareCircle(RadialGaugeNeedleFrame frame, Boolean isOverlay, Boolean hasCutout)
        {
            var p = this.GetNeedleParameters();
            var capWidth = p.CapWidth;
            var capPos = p.CapPos;
            var capInnerWidth = p.CapInnerWidth;

			MorphSegment segment = frame.CircleUnderlay;
            MorphSegment undersideSegment = frame.CircleUnderlayUnderside;
            MorphSegment cutoutSegment = frame.CircleUnderlayCutout;
            MorphSegment cutoutUndersideSegment = frame.CircleUnderlayCutoutUnderside;

			if (isOverlay)
            {
                segment = frame.CircleOverlay;
                undersideSegment = frame.CircleOverlayUnderside;
                cutoutSegment = frame.CircleOverlayCutout;
                cutoutUndersideSegment = frame.CircleOverlayCutoutUnderside;
            }
            
            // The upper arc goes from the right end to the left end and the underside arc comes
            // back from left to right, so the two pieces close the circle.
            var points = segment.SegmentPoints;
            segment.IsArcPhase = true;
            segment.IsClockwise = true;
            segment.IsLargeArc = false;
            segment.ArcRadius = capWidth;
            points.Add(new Point(0 + capWidth, 0));
            points.Add(new Point(0 - capWidth, 0));

            points = undersideSegment.SegmentPoints;
            undersideSegment.IsArcPhase = true;
            undersideSegment.IsClockwise = true;
            undersideSegment.IsLargeArc = true;
            undersideSegment.ArcRadius = capWidth;
            points.Add(new Point(0 - capWidth, 0));
            points.Add(new Point(0 + capWidth, 0));

            if (hasCutout)
            {            
                // Hole arcs use the inner radius and run counterclockwise, the opposite direction
                // to the outer circle, with the same right-to-left then left-to-right split.
                points = cutoutSegment.SegmentPoints;
                cutoutSegment.IsArcPhase = true;
                cutoutSegment.IsClockwise = false;
                cutoutSegment.IsLargeArc = false;
                cutoutSegment.ArcRadius = capInnerWidth;
                points.Add(new Point(0 + capInnerWidth, 0));
                points.Add(new Point(0 - capInnerWidth, 0));

                points = cutoutUndersideSegment.SegmentPoints;
                cutoutUndersideSegment.IsArcPhase = true;
                cutoutUndersideSegment.IsClockwise = false;
                cutoutUndersideSegment.IsLargeArc = true;
                cutoutUndersideSegment.ArcRadius = capInnerWidth;
                points.Add(new Point(0 - capInnerWidth, 0));
                points.Add(new Point(0 + capInnerWidth, 0));
            }
        }
        #endregion PrepareCircle

        #region PrepareTriangleWithBulbNeedle

        /// <summary>
        /// Triangle flag plus bulb: the edges taper to zero width at the tip, and a circular bulb
        /// is tried near the base.
        /// </summary>
        private void PrepareTriangleWithBulbNeedle(RadialGaugeNeedleFrame frame)
        {
            this.PrepareNeedleHelper(frame, false, true, false, true);
        }
        #endregion PrepareTriangleWithBulbNeedle

        #region PrepareTrapezoidWithbulbNeedle

        /// <summary>
        /// Trapezoid flag plus bulb: straight edges from the base width to the tip width, with a
        /// bulb tried near the base.
        /// </summary>
        private void PrepareTrapezoidWithbulbNeedle(RadialGaugeNeedleFrame frame)
        {
            this.PrepareNeedleHelper(frame, false, false, true, true);
        }
        #endregion PrepareTrapezoidWithbulbNeedle

        #region PrepareTrapezoidNeedle

        /// <summary>
        /// Trapezoid without a bulb.
        /// </summary>
        private void PrepareTrapezoidNeedle(RadialGaugeNeedleFrame frame)
        {
            this.PrepareNeedleHelper(frame, false, false, true, false);
        }
        #endregion PrepareTrapezoidNeedle

        #region PrepareTriangleNeedle

        /// <summary>
        /// Triangle without a bulb.
        /// </summary>
        private void PrepareTriangleNeedle(RadialGaugeNeedleFrame frame)
        {
            this.PrepareNeedleHelper(frame, false, true, false, false);
        }
        #endregion PrepareTriangleNeedle

        #region PrepareNeedleWithBulbNeedle

        /// <summary>
        /// No shape flag, so the needle's own point feature shapes the edge, and a bulb is tried
        /// near the base.
        /// </summary>
        private void PrepareNeedleWithBulbNeedle(RadialGaugeNeedleFrame frame)
        {
            this.PrepareNeedleHelper(frame, false, false, false, true);
        }
        #endregion PrepareNeedleWithBulbNeedle

        #region GetYValue

        /// <summary>
        /// Returns the y of the straight line through (startX,startY) and (endX,endY) at currX. The
        /// result is not clamped, so an x outside the two points extrapolates. When both x values
        /// are equal the factor is 0 and startY is returned. Example: from (0,0.05) to (0.4,0.03)
        /// at x 0.2 the factor is 0.5 and the result is 0.04; at x 0.48 the factor is 1.2 and the
        /// result is 0.026.
        /// </summary>
        private Double GetYValue(Double startX, Double startY, Double endX, Double endY, Double currX)
        {
            var factor = 0.0;
            if (endX == startX)
            {
                factor = 0;
            }
            else
            {
                factor = (currX - startX) / (endX - startX);
            }

            var currY = startY + (endY - startY) * factor;
            return currY;
        }
        #endregion GetYValue

        #region PrepareNeedleHelper

        /// <summary>
        /// Builds the needle outline into the frame's segments in a fixed order. The upper side
        /// runs base, base to bulb, bulb, bulb to cap, cap, cap to point feature, point feature,
        /// point feature to tip, tip. The underside repeats those pieces mirrored in reverse order,
        /// and the hole arcs come last. Each segment starts where the previous one ended, and a
        /// piece the shape lacks is kept as a straight or zero-length segment, so every shape fills
        /// the same segments. The upper edge follows the line from (minExtent, minWidth) to
        /// (pointExtent, pointWidth). The flags choose how the point feature is overridden and
        /// whether a bulb is tried.
        /// </summary>
        private void PrepareNeedleHelper(RadialGaugeNeedleFrame frame, Boolean isRectangle, Boolean isTriangle, Boolean isTrapezoid, Boolean withBulb)
        {
            // Resets all segments, including the overlay and underlay circles, before new points
            // are appended.
            this.ResetFrame(frame);
            // This is a fresh clone, so the shape overrides written into it below never reach
            // Parameters or the later PrepareCircle call.
            var parameters = this.GetNeedleParameters();

			frame.NeedleStartExtent = parameters.MinExtent;
            frame.NeedleEndExtent = parameters.MaxExtent;
            // NeedleWidth ends up as the largest non-NaN half-width among the tip width, cap
            // radius, point feature and bulb radius. Starting from 0 means negative values never
            // lower it.
            frame.NeedleWidth = 0;

			if (!Double.IsNaN(parameters.MaxWidth))
            {
                frame.NeedleWidth = Math.Max(frame.NeedleWidth, parameters.MaxWidth);                    
            }

			if (!Double.IsNaN(parameters.CapWidth))
            {
                frame.NeedleWidth = Math.Max(frame.NeedleWidth, parameters.CapWidth);                    
            }

			if (!Double.IsNaN(parameters.PointFeatureWidth))
            {
                frame.NeedleWidth = Math.Max(frame.NeedleWidth, parameters.PointFeatureWidth);                    
            }

			if (!Double.IsNaN(parameters.BaseFeatureWidth))
            {
                frame.NeedleWidth = Math.Max(frame.NeedleWidth, parameters.BaseFeatureWidth);
            }

			// Triangle: the point feature moves to the tip with zero width, so the edges taper in
			// a straight line from the base to a point.
			if (isTriangle)
            {
                parameters.PointFeatureExtent = parameters.MaxExtent;
                parameters.PointFeatureWidth = 0;
            }

			// Trapezoid: the point feature moves to the tip with the tip width, so the edges run
			// straight from base width to tip width. With the trapezoid defaults that is from 0.03
			// to 0.01 after halving.
			if (isTrapezoid)
            {
                parameters.PointFeatureExtent = parameters.MaxExtent;
                parameters.PointFeatureWidth = parameters.MaxWidth;
            }

			// Rectangle: both widths become the larger of the two, and the point feature sits at
			// the tip with that width, giving parallel edges. The defaults give 0.05 on each side
			// of the axis.
			if (isRectangle)
            {                
                var newWidth = Math.Max(parameters.MinWidth, parameters.MaxWidth);

				parameters.MinWidth = newWidth;
                parameters.MaxWidth = newWidth;
                parameters.PointFeatureExtent = parameters.MaxExtent;
                parameters.PointFeatureWidth = parameters.MaxWidth;
            }

			// A point feature that GetNeedleParameters dropped as out of range falls back to the
			// tip.
			if (Double.IsNaN(parameters.PointFeatureExtent))
            {
                parameters.PointFeatureExtent = parameters.MaxExtent;
            }

			var baseExtent = parameters.BaseFeatureExtent;
            var pointExtent = parameters.PointFeatureExtent;
            var pointWidth = parameters.PointFeatureWidth;
            var capWidth = parameters.CapWidth;
            var minExtent = parameters.MinExtent;
            var maxExtent = parameters.MaxExtent;
            
            var minWidth = parameters.MinWidth;
            var maxWidth = parameters.MaxWidth;

			var baseFeatureWidth = parameters.BaseFeatureWidth;

            var hasCircleCap = parameters.CapShape == RadialGaugePivotShape.Circle || parameters.CapShape == RadialGaugePivotShape.CircleWithHole;
            // Only trapezoids and rectangles keep a width at the tip; every other shape closes to
            // a point, because the last upper edge piece interpolates toward maxWidth at
            // maxExtent.
            if (!isTrapezoid && !isRectangle)
            {
                maxWidth = 0;
            }

			double capX1, capX2, capY1, capY2;
            if (Double.IsNaN(pointExtent))
            {
                pointExtent = maxExtent;
            }

			// A NaN bulb position falls back to the base end.
			if (Double.IsNaN(baseExtent))
            {
                baseExtent = minExtent;
            }

			double capInnerWidth = parameters.CapInnerWidth;
            var capPos = parameters.CapPos;

			// Without a merged circle cap, the cap piece collapses to the single point where the
			// edge line crosses capPos.
			capX1 = capPos;
            capX2 = capPos;
            capY1 = this.GetYValue(minExtent, minWidth, pointExtent, pointWidth, capPos);
            capY2 = capY1; 

			// For Circle and CircleWithHole caps, the cap bounds are where the upper edge line
			// meets the cap circle around the origin. A NaN result means there is no crossing, and
			// the cap is dropped. The two crossings are ordered so that capX1 is the one with the
			// smaller x, nearer the base.
			if (hasCircleCap)
            {                
                var capIntersect = GeometryUtil.GetCircleIntersection(new Point(minExtent, minWidth), new Point(pointExtent, pointWidth), new Point(0, 0), capWidth);

				if (Double.IsNaN(capIntersect.Item1.X) ||
                    Double.IsNaN(capIntersect.Item1.Y) ||
                    Double.IsNaN(capIntersect.Item2.X) ||
                    Double.IsNaN(capIntersect.Item2.Y))
                {
                    hasCircleCap = false;
                }
                else
                {
                    var p1 = capIntersect.Item1;
                    var p2 = capIntersect.Item2;
                    capX1 = p1.X;
                    capX2 = p2.X;
                    capY1 = p1.Y;
                    capY2 = p2.Y;
                    if (capX1 > capX2)
                    {
                        var tempX = capX1;
                        capX1 = capX2;
                        capX2 = tempX;

						var tempY = capY1;
                        capY1 = capY2;
                        capY2 = tempY;
                    }
                }
            }

            // Decides whether hole arcs are drawn at the end. The hole is kept when the inner
            // circle does not cross the edge line or when the circle cap is still in use. It is
            // dropped only when the inner circle crosses the edge while the circle cap has already
            // been dropped. The hole is emitted only together with forceCap below.
            var hasCutoutCircle = parameters.CapShape == RadialGaugePivotShape.CircleWithHole;
            if (hasCutoutCircle)
            {
                var cutoutIntersect = GeometryUtil.GetCircleIntersection(new Point(minExtent, minWidth), new Point(pointExtent, pointWidth), new Point(0, 0), capInnerWidth);

                if (Double.IsNaN(cutoutIntersect.Item1.X) ||
                    Double.IsNaN(cutoutIntersect.Item1.Y) ||
                    Double.IsNaN(cutoutIntersect.Item2.X) ||
                    Double.IsNaN(cutoutIntersect.Item2.Y) ||
                    hasCircleCap)
                {
                    hasCutoutCircle = true;
                }
                else
                {
                    hasCutoutCircle = false;
                }
            }

			// If the needle lies wholly to one side of the cap span, the cap is dropped and its
			// span collapses to the base end.
			if (minExtent > capX2 || maxExtent < capX1)
            {
                hasCircleCap = false;
                capX1 = minExtent;
                capX2 = minExtent;
            }

			// Flag 1 marks a base end inside the cap span, so the base is drawn as an arc of the
			// cap circle. Flag 2 marks a tip inside the span, so the tip is drawn as such an arc.
			// For a needle starting at the pivot (minExtent 0) whose edge crosses the cap circle
			// on both sides, capX1 is negative and flag 1 is set.
			var hasCircleCapLineSeg1 = false;
            var hasCircleCapLineSeg2 = false;
            if (hasCircleCap && minExtent >= capX1)
            {
                hasCircleCapLineSeg1 = true;
            }

			if (hasCircleCap && maxExtent <= capX2)
            {
                hasCircleCapLineSeg2 = true;
            }

			// Clamping keeps the x order of the upper edge points: the bulb can't start after the
			// cap begins, and the point feature can't end inside the cap.
			if (Double.IsNaN(baseExtent) || baseExtent > capX1)
            {
                baseExtent = capX1;
            }

			if (pointExtent < capX2)
            {
                pointExtent = capX2;
            }

			var hasBulb = withBulb;

			// These are the radii for the base and tip arcs. They start as the cap radius and
			// switch to the bulb radius when an end falls inside the bulb.
			var baseSegCapWidth = capWidth;
            var featureSegCapWidth = capWidth;

			// A bulb is only tried if its circle, centered at baseExtent with radius
			// baseFeatureWidth, ends before the cap starts. With the bulb defaults the center is
			// -0.2 and the radius 0.07, so the bulb stays while capX1 is at or above -0.13.
			if (baseExtent + baseFeatureWidth > capX1)
            {
                hasBulb = false;
            }

			// Without a bulb, both bulb points sit at baseExtent, so the bulb piece becomes a
			// zero-length straight piece.
			double bulbEndPointX = baseExtent;
            double bulbEndPointY = minWidth;
            
            double bulbStartPointX= baseExtent;
            double bulbStartPointY= minWidth;

			// The base and tip arcs end at the cap crossings by default; the bulb checks below can
			// replace these ends.
			double intersectStartPointX = capX1;
            double intersectStartPointY = capY1;

			double intersectEndPointX = capX2;

			if (hasBulb)
            {
                // The bulb bounds are where the upper edge line meets the bulb circle. They are
                // ordered so that bulbEndPointX is the crossing nearer the base and
                // bulbStartPointX the one nearer the cap.
                var intersect = GeometryUtil.GetCircleIntersection(new Point(minExtent, minWidth), new Point(pointExtent, pointWidth), new Point(baseExtent, 0), baseFeatureWidth);

				if (!Double.IsNaN(intersect.Item1.X) &&
                    !Double.IsNaN(intersect.Item1.Y) &&
                    !Double.IsNaN(intersect.Item2.X) &&
                    !Double.IsNaN(intersect.Item2.Y))
                {
                    hasBulb = true;
                    bulbEndPointX = intersect.Item1.X;
                    bulbEndPointY = intersect.Item1.Y;
                    bulbStartPointX = intersect.Item2.X;
                    bulbStartPointY = intersect.Item2.Y;

					if (bulbEndPointX > bulbStartPointX)
                    {
                        var tempX = bulbEndPointX;
                        bulbEndPointX = bulbStartPointX;
                        bulbStartPointX = tempX;
                        var tempY = bulbEndPointY;
                        bulbEndPointY = bulbStartPointY;
                        bulbStartPointY = tempY;
                    }
                }
                else
                {
                    hasBulb = false;
                }                
            }

			// When the base is already inside the cap there is no room for a bulb.
			if (hasCircleCapLineSeg1)
            {
                hasBulb = false;
            }

			// The base end lies inside the bulb, so the base arc is drawn with the bulb radius and
			// starts from the bulb's crossing with the edge.
			if (hasBulb && minExtent >= bulbEndPointX)
            {
                hasCircleCapLineSeg1 = true;
                baseSegCapWidth = baseFeatureWidth;
                intersectStartPointX = bulbEndPointX;
                intersectStartPointY = bulbEndPointY;
            }

			// The tip lies inside the bulb, so the tip arc uses the bulb radius and ends at the
			// bulb crossing.
			if (hasBulb && maxExtent <= bulbStartPointX)
            {
                hasCircleCapLineSeg2 = true;

				featureSegCapWidth = baseFeatureWidth;
                featureSegCapWidth = baseFeatureWidth;
                intersectEndPointX = bulbStartPointX;
            }

			// Frame segments
			var featurePoint1X = minExtent;
            // featurePoint2 stays at the base start of the upper edge line and is used by every
            // GetYValue call on the upper side. featurePoint1 walks along the outline as each
            // segment is filled.
            var featurePoint1Y = minWidth;
            var featurePoint2X = minExtent;
            var featurePoint2Y = minWidth;

			var baseSegment = frame.Base;
            var baseSegmentPoints = baseSegment.SegmentPoints;
			// With the base inside the cap or bulb, the base end becomes an arc and the upper edge
			// restarts at the crossing point. minExtent and minWidth move there too, so the
			// underside uses the same line. Clearing hasCircleCap leaves forceCap to carry the cap
			// arc.
			if (hasCircleCapLineSeg1)
            {
                featurePoint1X = intersectStartPointX;
                baseSegment.IsArcPhase = true;
                baseSegment.IsLargeArc = false;
                baseSegment.IsClockwise = false;
                baseSegment.ArcRadius = baseSegCapWidth;
                baseExtent = intersectStartPointX;
                featurePoint2X = intersectStartPointX;
                minExtent = intersectStartPointX;
                featurePoint1Y = intersectStartPointY;
                featurePoint2Y = intersectStartPointY;
                minWidth = intersectStartPointY;
                hasCircleCap = false;
            }

			// Tip inside the cap or bulb: the point feature and the tip are pulled back to the
			// crossing.
			if (hasCircleCapLineSeg2)
            {
                pointExtent = intersectEndPointX;
                maxExtent = intersectEndPointX;
                hasCircleCap = false;
            }

			// forceCap is taken after the flags above, so it is set whenever any cap or bulb end
			// arc exists. It turns both cap pieces into arcs of the cap radius.
			var forceCap = hasCircleCapLineSeg1 || hasCircleCapLineSeg2 || hasCircleCap;

			// The base runs from the mirrored lower point up to the upper point at the same x: a
			// straight edge across the axis unless it was made an arc above.
			baseSegmentPoints.Add(new Point(featurePoint1X, -1.0 * featurePoint1Y));
            baseSegmentPoints.Add(new Point(featurePoint1X, featurePoint1Y));

			// basetofeature segment 
			var baseToFeatureSegment = frame.BaseToFeature;
            var baseToFeatureSegmentPoints = baseToFeatureSegment.SegmentPoints;
            baseToFeatureSegmentPoints.Add(new Point(featurePoint1X, featurePoint1Y));
            featurePoint1X = bulbEndPointX;
            // Each upper point's y comes from the edge line running from the base start to the
            // point feature. It is evaluated in turn at the bulb end, bulb start, cap start, cap
            // end and point feature.
            featurePoint1Y = this.GetYValue(featurePoint2X, featurePoint2Y, pointExtent, pointWidth, featurePoint1X);
            baseToFeatureSegmentPoints.Add(new Point(featurePoint1X, featurePoint1Y));
            
            // basefeature  segment
			var baseFeatureSegment = frame.BaseFeature;
            var baseFeatureSegmentPoints = baseFeatureSegment.SegmentPoints;

			// Bulb piece: an arc of the bulb radius when a bulb exists, otherwise a zero-length
			// straight piece.
			if (hasBulb)
            {
                baseFeatureSegment.IsArcPhase = true;
                baseFeatureSegment.IsLargeArc = false;
                baseFeatureSegment.IsClockwise = false;
                baseFeatureSegment.ArcRadius = baseFeatureWidth;
            }
            baseFeatureSegmentPoints.Add(new Point(featurePoint1X, featurePoint1Y));            
            featurePoint1X = bulbStartPointX;
            featurePoint1Y = this.GetYValue(featurePoint2X, featurePoint2Y, pointExtent, pointWidth, featurePoint1X);
            baseFeatureSegmentPoints.Add(new Point(featurePoint1X, featurePoint1Y));
            
            // featuretocap segment 
			var featureToCapSegment = frame.FeatureToCap;
            var featureToCapSegmentPoints = featureToCapSegment.SegmentPoints;
            featureToCapSegmentPoints.Add(new Point(featurePoint1X, featurePoint1Y));            
            featurePoint1X = capX1;
            featurePoint1Y = this.GetYValue(featurePoint2X, featurePoint2Y, pointExtent, pointWidth, featurePoint1X);
            featureToCapSegmentPoints.Add(new Point(featurePoint1X, featurePoint1Y));
            
            // cap segment 

			var capSegment = frame.Cap;
            var capSegmentPoints = capSegment.SegmentPoints;

			// Without forceCap, the cap piece is a straight part of the edge line, or zero length
			// when capX1 equals capX2.
			if (forceCap)
            {
                capSegment.IsArcPhase = true;
                capSegment.IsLargeArc = false;
				capSegment.IsClockwise = false;
                capSegment.ArcRadius = capWidth;
            }
			
			capSegmentPoints.Add(new Point(featurePoint1X, featurePoint1Y));            
            featurePoint1X = capX2;
            featurePoint1Y = this.GetYValue(featurePoint2X, featurePoint2Y, pointExtent, pointWidth, featurePoint1X);
            capSegmentPoints.Add(new Point(featurePoint1X, featurePoint1Y));
            
            // captofeature segment 
			var capToFeatureSegment = frame.CapToFeature;
            var capToFeatureSegmentPoints = capToFeatureSegment.SegmentPoints; 
            capToFeatureSegmentPoints.Add(new Point(featurePoint1X, featurePoint1Y));            
            featurePoint1X = pointExtent;
            featurePoint1Y = this.GetYValue(featurePoint2X, featurePoint2Y, pointExtent, pointWidth, featurePoint1X);
            capToFeatureSegmentPoints.Add(new Point(featurePoint1X, featurePoint1Y));
           
			// pointfeature segment
			var pointFeatureSegment = frame.PointFeature;
            // The point feature is a zero-length piece in this builder; the edge bends there only
            // because the next piece follows a different line toward the tip.
            var pointFeatureSegmentPoints = pointFeatureSegment.SegmentPoints;            
            pointFeatureSegmentPoints.Add(new Point(featurePoint1X, featurePoint1Y));
            pointFeatureSegmentPoints.Add(new Point(featurePoint1X, featurePoint1Y));
            
            // featuretopoint segment 
			var featureToPointSegment = frame.FeatureToPoint;
            var featureToPointSegmentPoints = featureToPointSegment.SegmentPoints;
            featureToPointSegmentPoints.Add(new Point(featurePoint1X, featurePoint1Y));            
            featurePoint1X = maxExtent;            
            // From the point feature on, y follows a second line toward (maxExtent, maxWidth). For
            // the default needle that line runs from (0.4,0.03) to (0.48,0), giving a tip y of 0.
            featurePoint1Y = this.GetYValue(pointExtent, pointWidth, maxExtent, maxWidth, featurePoint1X);            
            featureToPointSegmentPoints.Add(new Point(featurePoint1X, featurePoint1Y));
             
			// point segment
			var pointSegment = frame.Point;
            var pointSegmentPoints = pointSegment.SegmentPoints;

			// With the tip inside the cap or bulb, the tip becomes an arc at the crossing x, using
			// the radius chosen earlier.
			var pointForceCap = hasCircleCapLineSeg2; 
			if (pointForceCap)
            {
                featurePoint1X = intersectEndPointX;
                pointSegment.IsArcPhase = true;
                pointSegment.IsLargeArc = false;
                pointSegment.IsClockwise = false;
                pointSegment.ArcRadius = featureSegCapWidth;            
            }

			// The tip runs from the upper point to its mirror, joining the upper edge to the
			// underside.
			pointSegmentPoints.Add(new Point(featurePoint1X, featurePoint1Y));
            pointSegmentPoints.Add(new Point(featurePoint1X, -1.0 * featurePoint1Y));
            
            // pointtofeatureunderside segment 
			var pointToFeatureSegmentUnderside = frame.PointToFeatureUnderside;
            var pointToFeatureSegmentUndersidePoints = pointToFeatureSegmentUnderside.SegmentPoints;
            // The underside retraces the same x stops in reverse with y negated. It uses minExtent
            // and minWidth, which equal featurePoint2 after any base arc adjustment, so both sides
            // follow one line.
            pointToFeatureSegmentUndersidePoints.Add(new Point(featurePoint1X, -1.0 * featurePoint1Y));
            
            featurePoint1X = pointExtent;
            featurePoint1Y = this.GetYValue(minExtent, minWidth, pointExtent, pointWidth, featurePoint1X);                        
            pointToFeatureSegmentUndersidePoints.Add(new Point(featurePoint1X, -1.0 * featurePoint1Y));


			// pointfeatureunderside segment
			var pointFeatureSegmentUnderside = frame.PointFeatureUnderside;
            var pointFeatureSegmentUndersidePoints = pointFeatureSegmentUnderside.SegmentPoints;
            // Mirror of the zero-length point feature piece.
            pointFeatureSegmentUndersidePoints.Add(new Point(featurePoint1X, -1.0 * featurePoint1Y));        
            pointFeatureSegmentUndersidePoints.Add(new Point(featurePoint1X, -1.0 * featurePoint1Y));
            
            // featuretocapunderside segment 
			var featureToCapSegmentUnderside = frame.FeatureToCapUnderside;
            var featureToCapSegmentUndersidePoints = featureToCapSegmentUnderside.SegmentPoints;
            featureToCapSegmentUndersidePoints.Add(new Point(featurePoint1X, -1.0 * featurePoint1Y));            
            featurePoint1X = capX2;
            featurePoint1Y = this.GetYValue(minExtent, minWidth, pointExtent, pointWidth, featurePoint1X);            
            featureToCapSegmentUndersidePoints.Add(new Point(featurePoint1X, -1.0 * featurePoint1Y));
            
            // capunderside segment 
			var capSegmentUnderside = frame.CapUnderside;
            var capSegmentUndersidePoints = capSegmentUnderside.SegmentPoints;

			// Mirrored cap piece, with the same arc choice as the upper cap.
			if (forceCap)
            {
                capSegmentUnderside.IsArcPhase = true;
                capSegmentUnderside.IsLargeArc = false;
				capSegmentUnderside.IsClockwise = false;
                capSegmentUnderside.ArcRadius = capWidth;
            }
			
			capSegmentUndersidePoints.Add(new Point(featurePoint1X, -1.0 * featurePoint1Y));            
            featurePoint1X = capX1;
            featurePoint1Y = this.GetYValue(minExtent, minWidth, pointExtent, pointWidth, featurePoint1X);            
            capSegmentUndersidePoints.Add(new Point(featurePoint1X, -1.0 * featurePoint1Y));
            
            // captofeatureunderside segment 
			var capToFeatureSegmentUnderside = frame.CapToFeatureUnderside;
            var capToFeatureSegmentUndersidePoints = capToFeatureSegmentUnderside.SegmentPoints;
            capToFeatureSegmentUndersidePoints.Add(new Point(featurePoint1X, -1.0 * featurePoint1Y));            

            // The underside bulb section runs from the bulb start back to the bulb end, mirroring
            // the upper one.
            featurePoint1X = bulbStartPointX;
            featurePoint1Y = this.GetYValue(minExtent, minWidth, pointExtent, pointWidth, featurePoint1X);
            capToFeatureSegmentUndersidePoints.Add(new Point(featurePoint1X, -1.0 * featurePoint1Y));
            
            // basefeatureunderside segment 
			var basefeatureSegmentUnderside = frame.BaseFeatureUnderside;
            var basefeatureSegmentUndersidePoints = basefeatureSegmentUnderside.SegmentPoints;

			if (hasBulb)
            {
                basefeatureSegmentUnderside.IsArcPhase = true;
                basefeatureSegmentUnderside.IsLargeArc = false;
                basefeatureSegmentUnderside.IsClockwise = false;
                basefeatureSegmentUnderside.ArcRadius = baseFeatureWidth;
            }

			basefeatureSegmentUndersidePoints.Add(new Point(featurePoint1X, -1.0 * featurePoint1Y));            
            featurePoint1X = bulbEndPointX;
            featurePoint1Y = this.GetYValue(minExtent, minWidth, pointExtent, pointWidth, featurePoint1X);            
            basefeatureSegmentUndersidePoints.Add(new Point(featurePoint1X, -1.0 * featurePoint1Y));
            
            // featuretobaseunderside segment 
			var featuretobaseSegmentUnderside = frame.FeatureToBaseUnderside;
            var featuretobaseSegmentUndersidePoints = featuretobaseSegmentUnderside.SegmentPoints;
            featuretobaseSegmentUndersidePoints.Add(new Point(featurePoint1X, -1.0 * featurePoint1Y));            
            featurePoint1X = minExtent;
            featurePoint1Y = this.GetYValue(minExtent, minWidth, pointExtent, pointWidth, featurePoint1X);
            featuretobaseSegmentUndersidePoints.Add(new Point(featurePoint1X, -1.0 * featurePoint1Y));

			// cutout.
			var cutoutSegment = frame.Cutout;
            var cutoutSegmentPoints = cutoutSegment.SegmentPoints;

			// Hole arcs of the inner radius around the origin, split at the x axis like the
			// standalone circles but drawn clockwise. They are added only when a merged cap is
			// present.
			if (hasCutoutCircle && forceCap)
            {
                cutoutSegment.IsArcPhase = true;
                cutoutSegment.IsClockwise = true;
                cutoutSegment.IsLargeArc = false;
                cutoutSegment.ArcRadius = capInnerWidth;
                cutoutSegmentPoints.Add(new Point(0 + capInnerWidth, 0));
                cutoutSegmentPoints.Add(new Point(0 - capInnerWidth, 0));
            }
            var cutoutSegmentUnderside = frame.CutoutUnderside;
            var cutoutSegmentUndersidePoints = cutoutSegmentUnderside.SegmentPoints;
            if (hasCutoutCircle && forceCap)
            {
                cutoutSegmentUnderside.IsArcPhase = true;
                cutoutSegmentUnderside.IsClockwise = true;
                cutoutSegmentUnderside.IsLargeArc = true;
                cutoutSegmentUnderside.ArcRadius = capInnerWidth;
                cutoutSegmentUndersidePoints.Add(new Point(0 - capInnerWidth, 0));
                cutoutSegmentUndersidePoints.Add(new Point(0 + capInnerWidth, 0));
            }
        }
        #endregion PrepareNeedleHelper

        #region PrepareNeedleNeedle

        /// <summary>
        /// Plain needle: no flag, so its own point feature extent and width shape the edge, and the
        /// tip closes to zero width.
        /// </summary>
        private void PrepareNeedleNeedle(RadialGaugeNeedleFrame frame)
        {
            this.PrepareNeedleHelper(frame, false, false, false, false);
        }
        #endregion PrepareNeedleNeedle

        #region PrepareRectangleWithBulbNeedle

        /// <summary>
        /// Rectangle flag plus bulb: parallel edges, with a bulb tried near the base.
        /// </summary>
        private void PrepareRectangleWithBulbNeedle(RadialGaugeNeedleFrame frame)
        {
            this.PrepareNeedleHelper(frame, true, false, false, true);
        }
        #endregion PrepareRectangleWithBulbNeedle

        #region GetNeedleParameters

        /// <summary>
        /// Builds the effective parameters on a clone of Parameters. NaN fields take defaults that
        /// depend on the needle shape, extents and cap widths are put in order, and feature extents
        /// outside the needle are dropped or clamped. CapPos is computed, and all widths are halved
        /// so they measure from the axis to one edge. Example, Needle shape with every numeric
        /// field NaN: extents 0 to 0.48, point feature at 0.4, no bulb position; half-widths 0.05
        /// at base and tip, 0.03 point feature, 0.07 bulb; cap radius 0.075, hole radius 0.05.
        /// </summary>
        private RadialGaugeNeedleParameters GetNeedleParameters()
        {
            var overrideParameters = this.Parameters;
            var p = this.Parameters.Clone();
                       
            var defaultMinExtent = 0.0;
            var defaultMaxExtent = 0.48;
            var defaultPointFeatureExtent = Double.NaN;
            var defaultBaseFeatureExtent = Double.NaN;

			var defaultCapWidth = 0.15;

			var defaultMinWidth = 0.1;
            var defaultMaxWidth = 0.1;
            var defaultCapInnerWidth = 0.1;

			var defaultFeaturePointWidth = 0.06;
            var defaultFeatureBaseWidth = 0.14;

			// Bulb shapes move the base back to -0.3, so the needle extends behind the pivot, and
			// place the bulb at -0.2. Needle and NeedleWithBulb put the point feature at 0.4.
			switch (overrideParameters.NeedleShape)
            {
                case RadialGaugeNeedleShape.Needle:
                    defaultPointFeatureExtent = 0.4;
                    break;
                case RadialGaugeNeedleShape.Trapezoid:
                    defaultMinWidth = 0.06;
                    defaultMaxWidth = 0.02;
                    break;
                case RadialGaugeNeedleShape.NeedleWithBulb:
                    defaultPointFeatureExtent = 0.4;
                    defaultMinExtent = -0.3;
                    defaultBaseFeatureExtent = -0.2;
                    defaultFeatureBaseWidth = 0.14;
                    break;
                case RadialGaugeNeedleShape.RectangleWithBulb:
                    defaultMinExtent = -0.3;
                    defaultBaseFeatureExtent = -0.2;
                    defaultFeatureBaseWidth = 0.14;
                    break;
                case RadialGaugeNeedleShape.TrapezoidWithBulb:
                    defaultMaxWidth = 0.06;
                    defaultMinExtent = -0.3;
                    defaultBaseFeatureExtent = -0.2;
                    defaultFeatureBaseWidth = 0.14;
                    break;
                case RadialGaugeNeedleShape.TriangleWithBulb:
                    defaultMinExtent = -0.3;
                    defaultBaseFeatureExtent = -0.2;
                    defaultFeatureBaseWidth = 0.14;
                    break;
            }

			var minExtent = overrideParameters.MinExtent;
            var maxExtent = overrideParameters.MaxExtent;

			var isCircleCap = overrideParameters.CapShape == RadialGaugePivotShape.Circle || overrideParameters.CapShape == RadialGaugePivotShape.CircleWithHole;
            if (Double.IsNaN(minExtent))
            {
                minExtent = defaultMinExtent;
            }

			if (Double.IsNaN(maxExtent))
            {
                maxExtent = defaultMaxExtent;
            }

			// Swapping through Min and Max keeps minExtent <= maxExtent, so reversed input such as
			// 0.5 and -0.1 becomes -0.1 and 0.5.
			var tempExtent = Math.Min(minExtent, maxExtent);
            var tempMaxExtent = Math.Max(minExtent, maxExtent);
            minExtent = tempExtent;
            maxExtent = tempMaxExtent;

			var minWidth = overrideParameters.MinWidth;
            if (Double.IsNaN(minWidth))
            {
                minWidth = defaultMinWidth;
            }

			var maxWidth = overrideParameters.MaxWidth;
            if (Double.IsNaN(maxWidth))
            {
                maxWidth = defaultMaxWidth;
            }

			var capWidth = overrideParameters.CapWidth;
            var capInnerWidth = overrideParameters.CapInnerWidth;

			if (Double.IsNaN(capWidth))
            {
                capWidth = defaultCapWidth;
            }

			if (Double.IsNaN(capInnerWidth))
            {
                capInnerWidth = defaultCapInnerWidth;
            }
            
            // Likewise the cap's outer width is the larger of the two values, so the hole can't be
            // wider than the cap.
            var tempWidth = Math.Max(capWidth, capInnerWidth);
            var tempInnerWidth = Math.Min(capWidth, capInnerWidth);
            capWidth = tempWidth;
            capInnerWidth = tempInnerWidth;

			var baseFeatureExtent = overrideParameters.BaseFeatureExtent;
            if (Double.IsNaN(baseFeatureExtent))
            {
                baseFeatureExtent = defaultBaseFeatureExtent;
            }

			// A bulb position before the base is dropped, as is one past the pivot when the needle
			// reaches back across it. A position past the tip is clamped to the tip. Example: with
			// minExtent -0.3, a position of -0.4 or 0.1 becomes NaN.
			if (!Double.IsNaN(baseFeatureExtent))
            {
                if (baseFeatureExtent < minExtent)
                {
                    baseFeatureExtent = Double.NaN;
                }

				if (baseFeatureExtent > 0 && minExtent <= 0)
                {
                    baseFeatureExtent = Double.NaN;
                }

				if (baseFeatureExtent > maxExtent)
                {
                    baseFeatureExtent = maxExtent;
                }
            }

			var pointFeatureExtent = overrideParameters.PointFeatureExtent;
            if (Double.IsNaN(pointFeatureExtent))
            {
                pointFeatureExtent = defaultPointFeatureExtent;
            }

			// The point feature is dropped when it lies past the tip, or behind the pivot while
			// the tip is at or past it. Otherwise it is clamped up to the base end.
			// PrepareNeedleHelper then falls back to the tip for a NaN value.
			if (!Double.IsNaN(pointFeatureExtent))
            {
                if (pointFeatureExtent > maxExtent)
                {
                    pointFeatureExtent = Double.NaN;
                }

				if (pointFeatureExtent < 0 && maxExtent >= 0)
                {
                    pointFeatureExtent = Double.NaN;
                }

				if (pointFeatureExtent < minExtent)
                {
                    pointFeatureExtent = minExtent;
                }
            }

			// The cap stays at the pivot when the needle spans it. When the needle lies wholly on
			// one side, both branches put it at minExtent.
			var capPos = 0.0;
            if (minExtent > 0)
            {
                capPos = minExtent;
            }
			if (maxExtent < 0)
            {
                capPos = minExtent;
            }
            
            // A cap width of zero or less is clamped to 0.
            if (capWidth <= 0)
            {
                capWidth = 0;
            }
            var baseFeatureWidth = overrideParameters.BaseFeatureWidth;
            var pointFeatureWidth = overrideParameters.PointFeatureWidth;
            if (Double.IsNaN(baseFeatureWidth))
            {
                baseFeatureWidth = defaultFeatureBaseWidth;
            }

			if (Double.IsNaN(pointFeatureWidth))
            {
                pointFeatureWidth = defaultFeaturePointWidth;
            }
            
            // Every width is halved here, turning full widths into distances from the axis to each
            // edge; code using these parameters works only in half-widths.
            p.CapWidth = capWidth / 2.0;
            p.CapInnerWidth = capInnerWidth / 2.0;
            p.BaseFeatureExtent = baseFeatureExtent;
            p.PointFeatureExtent = pointFeatureExtent;            
            p.MinExtent = minExtent;
            p.MaxExtent = maxExtent;
            p.CapPos = capPos;
            p.MinWidth = minWidth / 2.0;
            p.MaxWidth = maxWidth / 2.0;
            p.PointFeatureWidth = pointFeatureWidth / 2.0;
            p.BaseFeatureWidth = baseFeatureWidth / 2.0;
            
            return p;
        }
        #endregion GetNeedleParameters

        #region PrepareRectangleNeedle

        /// <summary>
        /// Rectangle without a bulb.
        /// </summary>
        private void PrepareRectangleNeedle(RadialGaugeNeedleFrame frame)
        {
            this.PrepareNeedleHelper(frame, true, false, false, false);
        }
        #endregion PrepareRectangleNeedle 

        #region ResetFrame

        /// <summary>
        /// Resets every segment of the frame, covering the needle outline, the hole and all pivot
        /// circles, before a builder appends new points.
        /// </summary>
        private void ResetFrame(RadialGaugeNeedleFrame frame)
        {
            frame.Base.Reset();
            frame.BaseToFeature.Reset();
            frame.BaseFeature.Reset();
            frame.FeatureToCap.Reset();
            frame.Cap.Reset();
            frame.CapToFeature.Reset();
            frame.PointFeature.Reset();
            frame.FeatureToPoint.Reset();
            frame.Point.Reset();
            frame.PointToFeatureUnderside.Reset();
            frame.PointFeatureUnderside.Reset();
            frame.FeatureToCapUnderside.Reset();
            frame.CapUnderside.Reset();
            frame.CapToFeatureUnderside.Reset();
            frame.BaseFeatureUnderside.Reset();
            frame.FeatureToBaseUnderside.Reset();
            frame.Cutout.Reset();
            frame.CutoutUnderside.Reset();

			frame.CircleOverlay.Reset();
            frame.CircleOverlayUnderside.Reset();
            frame.CircleUnderlay.Reset();
            frame.CircleUnderlayUnderside.Reset();
            frame.CircleOverlayCutout.Reset();
            frame.CircleOverlayCutoutUnderside.Reset();
            frame.CircleUnderlayCutout.Reset();
            frame.CircleUnderlayCutoutUnderside.Reset();
		}
        #endregion ResetFrame

        #region PrepareNoneNeedle

        /// <summary>
        /// Collapses the needle to nothing: each outline segment gets two points at the origin, in
        /// the same segment order as PrepareNeedleHelper. Pivot circles chosen in PrepareNeedle are
        /// still added afterwards.
        /// </summary>
        private void PrepareNoneNeedle(RadialGaugeNeedleFrame frame)
        {
            this.ResetFrame(frame);

			// All positions and widths are zero, so every point below is (0,0); the separate names
			// only mirror the roles they play in PrepareNeedleHelper.
			var capPos = 0;
            var maxExtent = 0;
            var pointFeatureExtent = 0;
            var baseFeatureExtent = 0;
            var minExtent = 0;
            var minWidth = 0.0;
            var pointFeatureWidth = 0;

			// Frame segments
			var baseSegment = frame.Base;
            var baseSegmentPoints = baseSegment.SegmentPoints;
            baseSegmentPoints.Add(new Point(capPos, pointFeatureWidth));
            baseSegmentPoints.Add(new Point(capPos, minWidth));
            
            // basetofeature segment 
			var baseToFeatureSegment = frame.BaseToFeature;
            var baseToFeatureSegmentPoints = baseToFeatureSegment.SegmentPoints;
            baseToFeatureSegmentPoints.Add(new Point(capPos, minWidth));
            baseToFeatureSegmentPoints.Add(new Point(baseFeatureExtent, minWidth));
            
            // basefeature  segment
				var baseFeatureSegment = frame.BaseFeature;
            var baseFeatureSegmentPoints = baseFeatureSegment.SegmentPoints;
            baseFeatureSegmentPoints.Add(new Point(baseFeatureExtent, minWidth));
            baseFeatureSegmentPoints.Add(new Point(baseFeatureExtent, minWidth));
            
            // featuretocap segment 
			var featureToCapSegment = frame.FeatureToCap;
            var featureToCapSegmentPoints = featureToCapSegment.SegmentPoints;
            featureToCapSegmentPoints.Add(new Point(baseFeatureExtent, minWidth));
            var capXStart = minExtent;
            var capXEnd = minExtent;
            featureToCapSegmentPoints.Add(new Point(capXStart, minWidth));
            
            // cap segment 
			var capSegment = frame.Cap;
            var capSegmentPoints = capSegment.SegmentPoints;
            capSegmentPoints.Add(new Point(capXStart, minWidth));
            capSegmentPoints.Add(new Point(capXEnd, minWidth));
            
            // captofeature segment 
			var capToFeatureSegment = frame.CapToFeature;
            var capToFeatureSegmentPoints = capToFeatureSegment.SegmentPoints;
            capToFeatureSegmentPoints.Add(new Point(capXEnd, minWidth));
            capToFeatureSegmentPoints.Add(new Point(pointFeatureExtent, minWidth));
            
            // pointfeature segment
			var pointFeatureSegment = frame.PointFeature;
            var pointFeatureSegmentPoints = pointFeatureSegment.SegmentPoints;            
            pointFeatureSegmentPoints.Add(new Point(pointFeatureExtent, minWidth));
            pointFeatureSegmentPoints.Add(new Point(pointFeatureExtent, minWidth));
            
            // featuretopoint segment 
			var featureToPointSegment = frame.FeatureToPoint;
            var featureToPointSegmentPoints = featureToPointSegment.SegmentPoints;
            featureToPointSegmentPoints.Add(new Point(pointFeatureExtent, minWidth));            
            featureToPointSegmentPoints.Add(new Point(maxExtent, minWidth));
            
            // point segment
            var pointSegment = frame.Point;
            var pointSegmentPoints = pointSegment.SegmentPoints;
            pointSegmentPoints.Add(new Point(maxExtent, minWidth));            
            pointSegmentPoints.Add(new Point(maxExtent, pointFeatureWidth));
            
            // pointtofeatureunderside segment 
			var pointToFeatureSegmentUnderside = frame.PointToFeatureUnderside;
            var pointToFeatureSegmentUndersidePoints = pointToFeatureSegmentUnderside.SegmentPoints;
            pointToFeatureSegmentUndersidePoints.Add(new Point(maxExtent, pointFeatureWidth));
            pointToFeatureSegmentUndersidePoints.Add(new Point(pointFeatureExtent, pointFeatureWidth));
            
            // pointfeatureunderside segment
			var pointFeatureSegmentUnderside = frame.PointFeatureUnderside;
            var pointFeatureSegmentUndersidePoints = pointFeatureSegmentUnderside.SegmentPoints;
            pointFeatureSegmentUndersidePoints.Add(new Point(pointFeatureExtent, pointFeatureWidth));        
            pointFeatureSegmentUndersidePoints.Add(new Point(pointFeatureExtent, pointFeatureWidth));
            
            // featuretocapunderside segment 
			var featureToCapSegmentUnderside = frame.FeatureToCapUnderside;
            var featureToCapSegmentUndersidePoints = featureToCapSegmentUnderside.SegmentPoints;
            featureToCapSegmentUndersidePoints.Add(new Point(pointFeatureExtent, pointFeatureWidth));            
            featureToCapSegmentUndersidePoints.Add(new Point(capXEnd, pointFeatureWidth));
            
            // capunderside segment 
			var capSegmentUnderside = frame.CapUnderside;
            var capSegmentUndersidePoints = capSegmentUnderside.SegmentPoints;            
            capSegmentUndersidePoints.Add(new Point(capXEnd, pointFeatureWidth));
            capSegmentUndersidePoints.Add(new Point(capXStart, pointFeatureWidth));
            
            // captofeatureunderside segment 
			var capToFeatureSegmentUnderside = frame.CapToFeatureUnderside;
            var capToFeatureSegmentUndersidePoints = capToFeatureSegmentUnderside.SegmentPoints;
            capToFeatureSegmentUndersidePoints.Add(new Point(capXStart, pointFeatureWidth));            
            capToFeatureSegmentUndersidePoints.Add(new Point(baseFeatureExtent, pointFeatureWidth));
            
            // basefeatureunderside segment 
			var basefeatureSegmentUnderside = frame.BaseFeatureUnderside;
            var basefeatureSegmentUndersidePoints = basefeatureSegmentUnderside.SegmentPoints;
            basefeatureSegmentUndersidePoints.Add(new Point(baseFeatureExtent, pointFeatureWidth));
            basefeatureSegmentUndersidePoints.Add(new Point(baseFeatureExtent, pointFeatureWidth));
            
            // featuretobaseunderside segment 
			var featuretobaseSegmentUnderside = frame.FeatureToBaseUnderside;
            var featuretobaseSegmentUndersidePoints = featuretobaseSegmentUnderside.SegmentPoints;
            featuretobaseSegmentUndersidePoints.Add(new Point(baseFeatureExtent, pointFeatureWidth));
            featuretobaseSegmentUndersidePoints.Add(new Point(capPos, pointFeatureWidth));
		}
        #endregion PrepareNoneNeedle 

        #endregion Private Methods

        #endregion Methods
    }
}
