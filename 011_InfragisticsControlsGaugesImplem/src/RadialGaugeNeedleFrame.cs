/*
 * Describes a gauge needle as a set of morphable path segments plus scalar sizes, an angle, stroke
 * thicknesses and brushes, so that two needle states can be blended and then turned into path
 * geometry. Interpolate fills this instance in place from a previous and a next frame at progress
 * p. It blends numbers linearly, brushes through BrushUtil in RGB mode, and each segment through
 * its own InterpolateSegment. The three geometry methods then read the segments. GetPathGeometry
 * builds the needle outline plus an optional cutout, while GetUnderlayPathGeometry and
 * GetOverlayPathGeometry build optional circle figures. Rendering reads whatever the segments
 * currently hold, so Interpolate must run before the geometry methods for a blend to show.
 */
namespace Infragistics.Controls.Gauges.Implementation
{
    using System;
    using System.ComponentModel;
    using Infragistics.Portable;
    using Infragistics.Portable.Graphics.Media;

	[EditorBrowsable(EditorBrowsableState.Never)]
    internal class RadialGaugeNeedleFrame
    {
        /// <summary>
        /// Every segment is created up front so that Interpolate and the geometry methods can call
        /// into them without null checks. The numeric properties start at 0 and the brushes at null
        /// until something assigns them.
        /// </summary>
        public RadialGaugeNeedleFrame()
        {
            this.BaseToFeature = new MorphSegment();
            this.BaseFeature = new MorphSegment();
            this.FeatureToCap = new MorphSegment();
            this.Cap = new MorphSegment();
            this.CapToFeature = new MorphSegment();
            this.PointFeature = new MorphSegment();
            this.FeatureToPoint = new MorphSegment();
            this.Point = new MorphSegment();
            this.PointToFeatureUnderside = new MorphSegment();
            this.PointFeatureUnderside = new MorphSegment();
            this.FeatureToCapUnderside = new MorphSegment();
            this.CapUnderside = new MorphSegment();
            this.CapToFeatureUnderside = new MorphSegment();
            this.BaseFeatureUnderside = new MorphSegment();
            this.FeatureToBaseUnderside = new MorphSegment();
            this.Base = new MorphSegment();
            this.Cutout = new MorphSegment();
            this.CutoutUnderside = new MorphSegment();
            this.CircleOverlay = new MorphSegment();
            this.CircleOverlayUnderside = new MorphSegment();
            this.CircleUnderlay = new MorphSegment();
            this.CircleUnderlayUnderside = new MorphSegment();
            this.CircleOverlayCutout = new MorphSegment();
            this.CircleOverlayCutoutUnderside = new MorphSegment();
            this.CircleUnderlayCutout = new MorphSegment();
            this.CircleUnderlayCutoutUnderside = new MorphSegment();
        }

        /// <summary>
        /// Plain numbers blended linearly in Interpolate. No range is enforced on them here, and
        /// their units are whatever the supplied frames use.
        /// </summary>
        public double NeedleStartExtent { get; set; }
        public double NeedleEndExtent { get; set; }
        public double NeedleWidth { get; set; }
        public double NeedleAngle { get; set; }

        /// <summary>
        /// Brush pairs are blended by BrushUtil.GetInterpolation in RGB mode, with the same p as
        /// the numbers, so colour and shape change in step.
        /// </summary>
        public Brush NeedleBrush { get; set; }
        public Brush NeedleOutline { get; set; }

        public double CapStrokeThickness { get; set; }
        public double NeedleStrokeThickness { get; set; }

        public Brush CapOutline { get; set; }
        public Brush CapBrush { get; set; }

        /// <summary>
        /// The outline segments are declared in the exact order GetPathGeometry chains them into
        /// one figure: the entries up to Point first, then the Underside entries, then Base last.
        /// Cutout and CutoutUnderside form a separate second figure.
        /// </summary>
        public MorphSegment BaseToFeature { get; set; }
        public MorphSegment BaseFeature { get; set; }
        public MorphSegment FeatureToCap { get; set; }
        public MorphSegment Cap { get; set; }
        public MorphSegment CapToFeature { get; set; }
        public MorphSegment PointFeature { get; set; }
        public MorphSegment FeatureToPoint { get; set; }
        public MorphSegment Point { get; set; }
        public MorphSegment PointToFeatureUnderside { get; set; }
        public MorphSegment PointFeatureUnderside { get; set; }
        public MorphSegment FeatureToCapUnderside { get; set; }
        public MorphSegment CapUnderside { get; set; }
        public MorphSegment CapToFeatureUnderside { get; set; }
        public MorphSegment BaseFeatureUnderside { get; set; }
        public MorphSegment FeatureToBaseUnderside { get; set; }
        public MorphSegment Base { get; set; }
        public MorphSegment Cutout { get; set; }
        public MorphSegment CutoutUnderside { get; set; }

        /// <summary>
        /// Circle segments that feed GetOverlayPathGeometry and GetUnderlayPathGeometry. They are
        /// interpolated with the rest but are not drawn by GetPathGeometry.
        /// </summary>
        public MorphSegment CircleOverlay { get; set; }
        public MorphSegment CircleOverlayUnderside { get; set; }
        public MorphSegment CircleUnderlay { get; set; }
        public MorphSegment CircleUnderlayUnderside { get; set; }

        /// <summary>
        /// Paired cutout segments for the circles. Each pair becomes a second figure in its
        /// geometry when either member has points.
        /// </summary>
        public MorphSegment CircleOverlayCutout { get; set; }
        public MorphSegment CircleOverlayCutoutUnderside { get; set; }
        public MorphSegment CircleUnderlayCutout { get; set; }
        public MorphSegment CircleUnderlayCutoutUnderside { get; set; }

        /// <summary>
        /// Overwrites this frame in place from previous and next at progress p. Previous, next and
        /// all of their segments and brushes are read directly. Nothing clamps p, so values outside
        /// 0 to 1 extrapolate the numeric fields.
        /// </summary>
        public void Interpolate(double p, RadialGaugeNeedleFrame previous, RadialGaugeNeedleFrame next)
        {
            // Example: a start extent going from 0.1 to 0.5 at p = 0.5 gives 0.1 + 0.4 * 0.5 =
            // 0.3. At p = 0 the result is previous exactly, and at p = 1 it is next.
            this.NeedleStartExtent = previous.NeedleStartExtent + (next.NeedleStartExtent - previous.NeedleStartExtent) * p;
            this.NeedleEndExtent = previous.NeedleEndExtent + (next.NeedleEndExtent - previous.NeedleEndExtent) * p;
            this.NeedleWidth = previous.NeedleWidth + (next.NeedleWidth - previous.NeedleWidth) * p;
            this.NeedleAngle = previous.NeedleAngle + (next.NeedleAngle - previous.NeedleAngle) * p;
            this.NeedleBrush = BrushUtil.GetInterpolation(previous.NeedleBrush, p, next.NeedleBrush, InterpolationMode.RGB);
            this.NeedleOutline = BrushUtil.GetInterpolation(previous.NeedleOutline, p, next.NeedleOutline, InterpolationMode.RGB);
            this.NeedleStrokeThickness = previous.NeedleStrokeThickness + (next.NeedleStrokeThickness - previous.NeedleStrokeThickness) * p;

            this.CapStrokeThickness = previous.CapStrokeThickness + (next.CapStrokeThickness - previous.CapStrokeThickness) * p;
            this.CapBrush = BrushUtil.GetInterpolation(previous.CapBrush, p, next.CapBrush, InterpolationMode.RGB);
            this.CapOutline = BrushUtil.GetInterpolation(previous.CapOutline, p, next.CapOutline, InterpolationMode.RGB);

            // Each segment blends only with the segments of the same name in the two frames. How
            // point lists of differing length are paired is decided inside
            // MorphSegment.InterpolateSegment.
            this.BaseToFeature.InterpolateSegment(p, previous.BaseToFeature, next.BaseToFeature);
            this.BaseFeature.InterpolateSegment(p, previous.BaseFeature, next.BaseFeature);
            this.FeatureToCap.InterpolateSegment(p, previous.FeatureToCap, next.FeatureToCap);
            this.Cap.InterpolateSegment(p, previous.Cap, next.Cap);
            this.CapToFeature.InterpolateSegment(p, previous.CapToFeature, next.CapToFeature);
            this.PointFeature.InterpolateSegment(p, previous.PointFeature, next.PointFeature);
            this.FeatureToPoint.InterpolateSegment(p, previous.FeatureToPoint, next.FeatureToPoint);
            this.Point.InterpolateSegment(p, previous.Point, next.Point);
            this.PointToFeatureUnderside.InterpolateSegment(p, previous.PointToFeatureUnderside, next.PointToFeatureUnderside);
            this.PointFeatureUnderside.InterpolateSegment(p, previous.PointFeatureUnderside, next.PointFeatureUnderside);
            this.FeatureToCapUnderside.InterpolateSegment(p, previous.FeatureToCapUnderside, next.FeatureToCapUnderside);
            this.CapUnderside.InterpolateSegment(p, previous.CapUnderside, next.CapUnderside);
            this.CapToFeatureUnderside.InterpolateSegment(p, previous.CapToFeatureUnderside, next.CapToFeatureUnderside);
            this.BaseFeatureUnderside.InterpolateSegment(p, previous.BaseFeatureUnderside, next.BaseFeatureUnderside);
            this.FeatureToBaseUnderside.InterpolateSegment(p, previous.FeatureToBaseUnderside, next.FeatureToBaseUnderside);
            this.Base.InterpolateSegment(p, previous.Base, next.Base);
            this.Cutout.InterpolateSegment(p, previous.Cutout, next.Cutout);
            this.CutoutUnderside.InterpolateSegment(p, previous.CutoutUnderside, next.CutoutUnderside);

            this.CircleOverlay.InterpolateSegment(p, previous.CircleOverlay, next.CircleOverlay);
            this.CircleOverlayUnderside.InterpolateSegment(p, previous.CircleOverlayUnderside, next.CircleOverlayUnderside);
            this.CircleUnderlay.InterpolateSegment(p, previous.CircleUnderlay, next.CircleUnderlay);
            this.CircleUnderlayUnderside.InterpolateSegment(p, previous.CircleUnderlayUnderside, next.CircleUnderlayUnderside);
            this.CircleOverlayCutout.InterpolateSegment(p, previous.CircleOverlayCutout, next.CircleOverlayCutout);
            this.CircleOverlayCutoutUnderside.InterpolateSegment(p, previous.CircleOverlayCutoutUnderside, next.CircleOverlayCutoutUnderside);
            this.CircleUnderlayCutout.InterpolateSegment(p, previous.CircleUnderlayCutout, next.CircleUnderlayCutout);
            this.CircleUnderlayCutoutUnderside.InterpolateSegment(p, previous.CircleUnderlayCutoutUnderside, next.CircleUnderlayCutoutUnderside);
        }

        /// <summary>
        /// Builds the needle body for the given radius and center. The sixteen outline segments are
        /// chained into one closed figure, and a cutout figure is added only when a cutout segment
        /// has points.
        /// </summary>
        internal Infragistics.Portable.Graphics.Media.PathGeometry GetPathGeometry(double radius, double centerX, double centerY)
        {
            var result = new Infragistics.Portable.Graphics.Media.PathGeometry();

            var figure = new Infragistics.Portable.Graphics.Media.PathFigure();

            // The chain starts from a point whose coordinates are both NaN instead of a real
            // position. Each RenderSegment call receives the point the previous call returned, so
            // reordering these calls changes the outline.
            var start = new Infragistics.Portable.Point(System.Double.NaN, System.Double.NaN);

            start = this.BaseToFeature.RenderSegment(start, figure, radius, centerX, centerY);
            start = this.BaseFeature.RenderSegment(start, figure, radius, centerX, centerY);
            start = this.FeatureToCap.RenderSegment(start, figure, radius, centerX, centerY);
            start = this.Cap.RenderSegment(start, figure, radius, centerX, centerY);
            start = this.CapToFeature.RenderSegment(start, figure, radius, centerX, centerY);
            start = this.PointFeature.RenderSegment(start, figure, radius, centerX, centerY);
            start = this.FeatureToPoint.RenderSegment(start, figure, radius, centerX, centerY);
            start = this.Point.RenderSegment(start, figure, radius, centerX, centerY);
            start = this.PointToFeatureUnderside.RenderSegment(start, figure, radius, centerX, centerY);
            start = this.PointFeatureUnderside.RenderSegment(start, figure, radius, centerX, centerY);
            start = this.FeatureToCapUnderside.RenderSegment(start, figure, radius, centerX, centerY);
            start = this.CapUnderside.RenderSegment(start, figure, radius, centerX, centerY);
            start = this.CapToFeatureUnderside.RenderSegment(start, figure, radius, centerX, centerY);
            start = this.BaseFeatureUnderside.RenderSegment(start, figure, radius, centerX, centerY);
            start = this.FeatureToBaseUnderside.RenderSegment(start, figure, radius, centerX, centerY);
            start = this.Base.RenderSegment(start, figure, radius, centerX, centerY);

            // Closing the figure joins its last point back to its start, so the outline is a
            // closed shape even if Base ends away from the first rendered point.
            figure.IsClosed = true;
            result.Figures.Add(figure);

            // The cutout chain continues from the point Base returned, not from a fresh NaN point.
            // When both cutout segments are empty, this figure is never added and the geometry
            // holds only the outline.
            var cutoutFigure = new Infragistics.Portable.Graphics.Media.PathFigure();
            if (this.Cutout.SegmentPoints.Count > 0 ||
                this.CutoutUnderside.SegmentPoints.Count > 0)
            {
                start = this.Cutout.RenderSegment(start, cutoutFigure, radius, centerX, centerY);
                start = this.CutoutUnderside.RenderSegment(start, cutoutFigure, radius, centerX, centerY);

                cutoutFigure.IsClosed = true;
                result.Figures.Add(cutoutFigure);
            }
            return result;
        }

        /// <summary>
        /// Builds up to two closed figures from the four underlay circle segments. Each figure is
        /// added only when one segment of its pair has points, so with all four empty the result
        /// has no figures.
        /// </summary>
        internal Infragistics.Portable.Graphics.Media.PathGeometry GetUnderlayPathGeometry(double radius, double centerX, double centerY)
        {
            var result = new Infragistics.Portable.Graphics.Media.PathGeometry();
            var start = new Portable.Point(Double.NaN, Double.NaN);
            var underlayFigure = new Infragistics.Portable.Graphics.Media.PathFigure();
            if (this.CircleUnderlay.SegmentPoints.Count > 0 ||
                this.CircleUnderlayUnderside.SegmentPoints.Count > 0)
            {
                start = this.CircleUnderlay.RenderSegment(start, underlayFigure, radius, centerX, centerY);
                start = this.CircleUnderlayUnderside.RenderSegment(start, underlayFigure, radius, centerX, centerY);

                underlayFigure.IsClosed = true;
                result.Figures.Add(underlayFigure);
            }

            // This figure receives the point returned by the underlay chain above, or the NaN
            // start if that block was skipped.
            var underlayCutoutFigure = new Infragistics.Portable.Graphics.Media.PathFigure();
            if (this.CircleUnderlayCutout.SegmentPoints.Count > 0 ||
                this.CircleUnderlayCutoutUnderside.SegmentPoints.Count > 0)
            {
                start = this.CircleUnderlayCutout.RenderSegment(start, underlayCutoutFigure, radius, centerX, centerY);
                start = this.CircleUnderlayCutoutUnderside.RenderSegment(start, underlayCutoutFigure, radius, centerX, centerY);

                underlayCutoutFigure.IsClosed = true;
                result.Figures.Add(underlayCutoutFigure);
            }
            return result;
        }

        /// <summary>
        /// Built the same way as GetUnderlayPathGeometry, but from the four overlay circle
        /// segments. An empty overlay likewise yields a geometry with no figures.
        /// </summary>
        internal Infragistics.Portable.Graphics.Media.PathGeometry GetOverlayPathGeometry(double radius, double centerX, double centerY)
        {
            var result = new Infragistics.Portable.Graphics.Media.PathGeometry();
            var start = new Portable.Point(Double.NaN, Double.NaN);
            var underlayFigure = new Infragistics.Portable.Graphics.Media.PathFigure();
            if (this.CircleOverlay.SegmentPoints.Count > 0 ||
                this.CircleOverlayUnderside.SegmentPoints.Count > 0)
            {
                start = this.CircleOverlay.RenderSegment(start, underlayFigure, radius, centerX, centerY);
                start = this.CircleOverlayUnderside.RenderSegment(start, underlayFigure, radius, centerX, centerY);

                underlayFigure.IsClosed = true;
                result.Figures.Add(underlayFigure);
            }

            // As with the underlay, this second figure picks up the point left by the first block,
            // or the NaN start if that block added nothing.
            var underlayCutoutFigure = new Infragistics.Portable.Graphics.Media.PathFigure();
            if (this.CircleOverlayCutout.SegmentPoints.Count > 0 ||
                this.CircleOverlayCutoutUnderside.SegmentPoints.Count > 0)
            {
                start = this.CircleOverlayCutout.RenderSegment(start, underlayCutoutFigure, radius, centerX, centerY);
                start = this.CircleOverlayCutoutUnderside.RenderSegment(start, underlayCutoutFigure, radius, centerX, centerY);

                underlayCutoutFigure.IsClosed = true;
                result.Figures.Add(underlayCutoutFigure);
            }
            return result;
        }
    }
}
