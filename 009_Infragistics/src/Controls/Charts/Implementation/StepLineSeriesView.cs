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
    /// Draws a stepped line as a lower and an upper polyline with a fill polygon between them.
    /// Three hit paths mirror them.
    /// </summary>
    internal class StepLineSeriesView : AnchoredCategorySeriesView
    {
        /// <summary>
        /// Gets or sets the step line series model for this view.
        /// </summary>
        [Weak]
        protected StepLineSeries StepModel { get; set; }

        /// <summary>
        /// The <see cref="Polyline" /> representing the low value for each item in the series.
        /// </summary>
        private Path polyline0 = new Path();

        /// <summary>
        /// The <see cref="Polyline" /> representing the fill area for the series.
        /// </summary>
        private Path polygon01 = new Path();

        /// <summary>
        /// The <see cref="Polyline" /> representing the high value for each item in the series.
        /// </summary>
        private Path polyline1 = new Path();

        /// <summary>
        /// Hit-test copies of the visible paths. They share the geometry but carry the hit brush.
        /// </summary>
        private Path _hitPolyline1 = new Path();
        private Path _hitPolyline0 = new Path();
        private Path _hitPolygon01 = new Path();

        public StepLineSeriesView(StepLineSeries model) : base(model)
        {
            this.StepModel = model;
        }

        /// <summary>
        /// The <see cref="Polyline" /> representing the low value for each item in the series.
        /// </summary>
        public Path Line0 => this.polyline0;

        /// <summary>
        /// The <see cref="Polyline" /> representing the high value for each item in the series.
        /// </summary>
        public Path Line1 => this.polyline1;

        /// <summary>
        /// The <see cref="Polyline"/> representing the fill area for the series.
        /// </summary>
        public Path FillArea => this.polygon01;

        /// <summary>
        /// Empties the fill and both lines, then marks the view for redraw.
        /// </summary>
        internal void ClearStepLine()
        {
            this.polygon01.Data = null;

            this.polyline0.Data = null;
            this.polyline1.Data = null;
            this.MakeDirty();
        }

        /// <summary>
        /// Creates a <see cref="Polyline" /> representing the area between the minimum and maximum values of a range series for a given x axis.
        /// </summary>
        /// <param name="count">The number of points in the series.</param>
        /// <param name="buckets">A list of columns of rasterized values.</param>
        internal void RasterizeStepLine(int count, List<double[]> buckets, bool useX0AsX1, UnknownValuePlotting unknownValuePlotting, Clipper? clipper, int bucketSize, double resolution)
        {
            CategoryLineRasterizer rasterizer = this.StepModel.LineRasterizer;
            // The sorting flag is refreshed before each rasterization, because the x axis may have
            // changed.
            rasterizer.IsSortingAxis = this.CategoryModel.GetXAxis() is ISortingAxis;
            
            // The paths are passed as lower line, fill, then upper line, which is the order the
            // rasterizer takes them in.
            rasterizer.RasterizePolylinePaths(this.polyline0, this.polygon01, this.polyline1, count, buckets, useX0AsX1, unknownValuePlotting, clipper, bucketSize, resolution);
            this.MakeDirty();
        }

        protected override void SetupHitAppearanceOverride()
        {
            base.SetupHitAppearanceOverride();
            this._hitPolyline0.Data = this.polyline0.Data;
            this._hitPolyline1.Data = this.polyline1.Data;
            this._hitPolygon01.Data = this.polygon01.Data;
            Brush hitbrush = this.GetHitBrush();
            this._hitPolyline0.Stroke = hitbrush;
            // The hit stroke is the series thickness plus 3, so thickness 1 gives a hit band of 4.
            this._hitPolyline0.StrokeThickness = this.Model.Thickness + 3d;
            this._hitPolyline1.Stroke = hitbrush;
            this._hitPolyline1.StrokeThickness = this.Model.Thickness + 3d;
            this._hitPolygon01.Fill = hitbrush;
            this._hitPolygon01.Opacity = 1d;

        }

        protected override void RenderOverride(RenderingContext context, bool isHitContext)
        {
            base.RenderOverride(context, isHitContext);
            // Nothing is drawn when the context says it should not render, in either pass.
            if (context.ShouldRender)
            {
                if (isHitContext)
                {
                    // The fill is drawn first so both lines paint over it.
                    context.RenderPath(this._hitPolygon01);
                    context.RenderPath(this._hitPolyline0);
                    context.RenderPath(this._hitPolyline1);
                }
                else
                {
                    context.RenderPath(this.polygon01);
                    context.RenderPath(this.polyline0);
                    context.RenderPath(this.polyline1);
                }
            }
        }

        /// <inheritdoc/>
        protected internal override void ExportViewShapes(object? svd)
        {
            base.ExportViewShapes(svd);

            // Unlike the step area view, here the lower line carries the "Main" tag.
            this.Model.SeriesVisualDataManager.ExportPathData(svd, this.polyline0, "lowerShape", new[] { "Lower", "Main" });
            this.Model.SeriesVisualDataManager.ExportPathData(svd, this.polyline1, "upperShape", new[] { "Upper" });
            this.Model.SeriesVisualDataManager.ExportPathData(svd, this.polygon01, "translucentShape", new[] { "Translucent" });
        }


        /// <summary>
        /// Default drop shadow: a half-transparent grey, blur 3, offset 1 across and 4 down, with a
        /// shadow per shape rather than a single shared one.
        /// </summary>
        protected override void ApplyDropShadowDefaultSettings()
		{
            Infragistics.Portable.Graphics.Media.Color shadowColor = new Infragistics.Portable.Graphics.Media.Color();
            shadowColor.ColorString = "rgba(95,95,95,0.5)";
            this.Model.ShadowColor = shadowColor;
            this.Model.ShadowBlur = 3;
            this.Model.ShadowOffsetX = 1;
            this.Model.ShadowOffsetY = 4;
            this.Model.UseSingleShadow = false;
        }
	}
}
