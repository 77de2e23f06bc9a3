using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

#nullable enable

using Infragistics.Core.Controls.Charts;
using Infragistics.Portable;
using Infragistics.Portable.Components.Expressions;
using Infragistics.Portable.Graphics.Shapes;
using Infragistics.Portable.Runtime;

using Brush = Infragistics.Portable.Graphics.Media.Brush;

namespace Infragistics.Controls.Charts.Implementation
{
    /// <summary>
    /// Draws a stepped area as two filled polygons, each with an outline polyline. The four hit
    /// paths below mirror these shapes for hit testing.
    /// </summary>
    internal class StepAreaSeriesView : AnchoredCategorySeriesView
    {
        /// <summary>
        /// Gets or sets the step area series model for this view.
        /// </summary>
        [Weak]
        protected StepAreaSeries StepAreaModel { get; set; }

        /// <summary>
        /// A Path representing the polygon 0 area.
        /// </summary>
        private Path polygon0 = new Path();
        /// <summary>
        /// A Path representing the polyline 0 area.
        /// </summary>
        private Path polyline0 = new Path();

        /// <summary>
        /// A Path representing the polygon 1 area.
        /// </summary>
        private Path polygon1 = new Path();
        /// <summary>
        /// A Path representing the polyline 1 area.
        /// </summary>
        private Path polyline1 = new Path();

        /// <summary>
        /// Hit-test copies of the four paths. They take the visible geometry but use the hit brush,
        /// so hit styling never changes how the visible series looks.
        /// </summary>
        private Path _hitPolygon0 = new Path();
        private Path _hitPolyline0 = new Path();
        private Path _hitPolygon1 = new Path();
        private Path _hitPolyline1 = new Path();

        /// <summary>
        /// Initializes a new instance of the <see cref="StepAreaSeriesView"/> class.
        /// </summary>
        /// <param name="model">The model for this instance.</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502: AvoidExcessiveComplexity", Justification = "Factory method")]
        public StepAreaSeriesView(StepAreaSeries model) : base(model)
        {
            this.StepAreaModel = model;
        }

        /// <inheritdoc />
        public override void OnInit()
        {
            base.OnInit();
            if (!this.IsThumbnailView)
            {
                this.Model.DefaultLegendItemBadgeTemplateType = StandardLegendBadges.Square;
            }
        }
        
        /// <summary>
        /// Gets a Path representing the polygon 0 area.
        /// </summary>
        public Path Polygon0 => this.polygon0;

        /// <summary>
        /// Gets a Path representing the polyline 0 area.
        /// </summary>
        public Path Polyline0 => this.polyline0;

        /// <summary>
        /// Gets a Path representing the polygon 1 area.
        /// </summary>
        public Path Polygon1 => this.polygon1;

        /// <summary>
        /// Gets a Path representing the polyline 1 area.
        /// </summary>
        public Path Polyline1 => this.polyline1;

        /// <summary>
        /// Empties all four shapes. MakeDirty then makes the next render draw no step area.
        /// </summary>
        internal void ClearStepArea()
        {
            this.polygon0.Data = null;
            this.polygon1.Data = null;
            this.polyline0.Data = null;
            this.polyline1.Data = null;
            this.MakeDirty();
        }

        /// <summary>
        /// Creates a <see cref="Polyline"/> representing the area between the minimum and maximum values of a range series for a given x axis.
        /// </summary>
        /// <param name="count">The number of points in the series.</param>
        /// <param name="buckets">A list of columns of rasterized values.</param>
        public void RasterizeStepArea(int count, List<double[]> buckets, bool useX0AsX1, int bucketSize, double resolution, Action<PointCollection, PointCollection, PointCollection, PointCollection, bool> terminatePolygon, UnknownValuePlotting unknownValuePlotting)
        {
            // Overload without clipping; it forwards a null clipper.
            this.RasterizeStepArea(count, buckets, useX0AsX1, bucketSize, resolution, terminatePolygon, unknownValuePlotting, null);
        }

        /// <summary>
        /// Creates a <see cref="Polyline"/> representing the area between the minimum and maximum values of a range series for a given x axis.
        /// </summary>
        /// <param name="count">The number of points in the series.</param>
        /// <param name="buckets">A list of columns of rasterized values.</param>
        public void RasterizeStepArea(int count, List<double[]> buckets, bool useX0AsX1, int bucketSize, double resolution, Action<PointCollection, PointCollection, PointCollection, PointCollection, bool> terminatePolygon, UnknownValuePlotting unknownValuePlotting, Clipper? clipper)
        {
            // The sorting flag is set again on every call, because the x axis can be swapped
            // between rasterizations.
            this.StepAreaModel.LineRasterizer.IsSortingAxis = this.CategoryModel.GetXAxis() is ISortingAxis;
            this.StepAreaModel.LineRasterizer.RasterizePolygonPaths(this.polygon0, this.polyline0, this.polygon1, this.polyline1, count, buckets, useX0AsX1, bucketSize, resolution, terminatePolygon, unknownValuePlotting, clipper);
            // The path geometry has just been replaced, so the view must be redrawn.
            this.MakeDirty();
        }

        protected override void SetupHitAppearanceOverride()
        {
            base.SetupHitAppearanceOverride();
            // The hit paths take the geometry that the visible paths hold at this point.
            this._hitPolygon0.Data = this.polygon0.Data;
            this._hitPolyline0.Data = this.polyline0.Data;

            this._hitPolygon1.Data = this.polygon1.Data;
            this._hitPolyline1.Data = this.polyline1.Data;

            Brush hitBrush = this.GetHitBrush();
            this._hitPolygon0.Fill = hitBrush;
            // Full opacity keeps the hit brush colour from being blended with what lies beneath.
            this._hitPolygon0.Opacity = 1d;
            this._hitPolygon1.Fill = hitBrush;
            this._hitPolygon1.Opacity = 1d;
            this._hitPolyline0.Stroke = hitBrush;
            // The hit stroke is three units wider than the drawn line, so a thickness of 2 gives a
            // hit band of 5.
            this._hitPolyline0.StrokeThickness = this.Model.Thickness + 3d;
            this._hitPolyline1.Stroke = hitBrush;
            this._hitPolyline1.StrokeThickness = this.Model.Thickness + 3d;
        }

        protected override void RenderOverride(RenderingContext context, bool isHitContext)
        {
            base.RenderOverride(context, isHitContext);
		    // In both branches the fills are drawn before the outlines, so the lines stay on top
		    // of the area.
		    if (isHitContext)
            {
                context.RenderPath(this._hitPolygon0);
                context.RenderPath(this._hitPolygon1);
			    context.RenderPath(this._hitPolyline0);
                context.RenderPath(this._hitPolyline1);
            }
            else
            {
                context.RenderPath(this.polygon0);
                context.RenderPath(this.polygon1);
                context.RenderPath(this.polyline0);
                context.RenderPath(this.polyline1);
            }
        }

        /// <inheritdoc/>
        protected internal override void ExportViewShapes(object? svd)
        {
            base.ExportViewShapes(svd);

            // Export keys: the upper outline is tagged "Main", and polygon0 is exported as the
            // fill.
            this.Model.SeriesVisualDataManager.ExportPathData(svd, this.polyline0, "lowerShape", new[] { "Lower" });
            this.Model.SeriesVisualDataManager.ExportPathData(svd, this.polyline1, "upperShape", new[] { "Upper", "Main" });
            this.Model.SeriesVisualDataManager.ExportPathData(svd, this.polygon1, "translucentShape", new[] { "Translucent" });
            this.Model.SeriesVisualDataManager.ExportPathData(svd, this.polygon0, "fillShape", new[] { "Fill" });
        }
    }
}
