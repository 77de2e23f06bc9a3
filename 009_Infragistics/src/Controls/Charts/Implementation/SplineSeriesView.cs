/*
 * Draws a spline series as a lower and an upper polyline with one fill polygon, plus a hit-test
 * copy of each of the three. RasterizeSpline hands the three paths to the model's line rasterizer
 * and marks the view dirty, and ClearSplineLines empties them. SetupHitAppearanceOverride points
 * the hit paths at their current geometry with a solid hit brush. All drawing in this view is
 * skipped when the context reports it should not render.
 */
using System;
using System.Collections.Generic;
using Infragistics.Portable;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Graphics;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Graphics.Shapes;
using Infragistics.Core.Controls.Charts;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts.Implementation
{
	internal class SplineSeriesView : SplineSeriesBaseView
	{
		[Weak]
		protected SplineSeries SplineModel { get; set; }

		/// <summary>
		/// polygon01 is the single fill for the series, unlike the area view, which has two
		/// polygons.
		/// </summary>
		private Path polyline0 = new Path();
		private Path polygon01 = new Path();
		private Path polyline1 = new Path();

		private Path _hitPolyline1 = new Path();
		private Path _hitPolyline0 = new Path();
		private Path _hitPolygon01 = new Path();

        public SplineSeriesView(SplineSeries model)
            : base(model)
        {
            this.SplineModel = model;
        }

		public Path Line0 
		{
			get { return this.polyline0; }
		}

		public Path Line1
		{
			get { return this.polyline1; }
		}

		public Path FillArea
		{
			get { return this.polygon01; }
		}

		internal void ClearSplineLines()
		{
			this.polygon01.Data = null;
            this.polyline0.Data = null;
            this.polyline1.Data = null;
			this.MakeDirty();
		}

		internal void RasterizeSpline(int count, List<double[]> buckets, bool useX0AsX1, UnknownValuePlotting unknownValuePlotting, Clipper clipper, int bucketSize, double resolution)
		{
			// Set before each rasterize so the rasterizer sees whether the current x-axis is a
			// sorting axis.
			this.SplineModel.LineRasterizer.IsSortingAxis = (this.CategoryModel.GetXAxis() is ISortingAxis);
			this.SplineModel.LineRasterizer.RasterizePolylinePaths(this.polyline0, this.polygon01, this.polyline1, count, buckets, useX0AsX1, unknownValuePlotting, clipper, bucketSize, resolution);
			this.MakeDirty();
		}

		protected override void SetupHitAppearanceOverride()
		{
			base.SetupHitAppearanceOverride();
			// Must follow rasterizing, because the hit paths take the visible paths' Data as it is
			// now.
			this._hitPolyline0.Data = this.polyline0.Data;
			this._hitPolyline1.Data = this.polyline1.Data;
			this._hitPolygon01.Data = this.polygon01.Data;

			Brush hitBrush = this.GetHitBrush();
			this._hitPolyline0.Stroke = hitBrush;
			// Hit strokes are 3 units wider than drawn; a Thickness of 1 gives 4.
			this._hitPolyline0.StrokeThickness = this.Model.Thickness + 3;
			this._hitPolyline1.Stroke = hitBrush;
			this._hitPolyline1.StrokeThickness = this.Model.Thickness + 3;
			this._hitPolygon01.Fill = hitBrush;
			this._hitPolygon01.Opacity = 1;
		}

		protected override void RenderOverride(RenderingContext context, bool isHitContext)
		{
			base.RenderOverride(context, isHitContext);

			// Unlike the area view, both the hit and the visible draws are skipped when
			// ShouldRender is false, after the base class has rendered.
			if (context.ShouldRender)
			{
				if (isHitContext)
				{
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

		protected internal override void ExportViewShapes(Object svd)
		{
			base.ExportViewShapes(svd);
			// Here the lower line carries the Main tag, and this view has no separate fill-shape
			// export.
			this.Model.SeriesVisualDataManager.ExportPathData(svd, this.polyline0, "lowerShape", new string[] { "Lower", "Main" });
			this.Model.SeriesVisualDataManager.ExportPathData(svd, this.polyline1, "upperShape", new string[] { "Upper" });
			this.Model.SeriesVisualDataManager.ExportPathData(svd, this.polygon01, "translucentShape", new string[] { "Translucent" });
		}
	}
} 
