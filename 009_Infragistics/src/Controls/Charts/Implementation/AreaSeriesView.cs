/*
 * Draws an area series as two filled polygons and two outline polylines, plus a hit-test copy of
 * each of the four. RasterizeArea passes the visible paths to the model's line rasterizer and
 * marks the view dirty, and ClearAreaLines empties them. SetupHitAppearanceOverride points the hit
 * paths at the current geometry with a solid hit brush. RenderOverride draws either the hit set or
 * the visible set, and ExportViewShapes publishes the visible paths under named shape keys.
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
	internal class AreaSeriesView : AnchoredCategorySeriesView
	{
		[Weak]
		protected AreaSeries AreaModel { get; set; }

		/// <summary>
		/// Visible geometry comes in two pairs, 0 and 1, each with a polygon for the fill and a
		/// polyline for the outline.
		/// </summary>
		private Path polygon0 = new Path();
		private Path polyline0 = new Path();
		private Path polygon1 = new Path();
		private Path polyline1 = new Path();

		/// <summary>
		/// Hit-test counterparts, drawn only when RenderOverride gets a hit context; they get their
		/// geometry from SetupHitAppearanceOverride.
		/// </summary>
		private Path _hitPolygon0 = new Path();
		private Path _hitPolyline0 = new Path();
		private Path _hitPolygon1 = new Path();
		private Path _hitPolyline1 = new Path();

		public AreaSeriesView(AreaSeries model)
			: base(model)
		{
			this.AreaModel = model;
		}

		public override void OnInit()
		{
			base.OnInit();

			if (!this.IsThumbnailView)
			{
				this.Model.DefaultLegendItemBadgeTemplateType = StandardLegendBadges.Area;
			}
		}

		public Path Line0
		{
			get { return this.polyline0; }
		}

		public Path Line1
		{
			get { return this.polyline1; }
		}

		public Path Polygon0
		{
			get { return this.polygon0; }
		}

		public Path Polygon1
		{
			get { return this.polygon1; }
		}

		internal void ClearAreaLines()
		{
			this.polygon0.Data = null;
            this.polygon1.Data = null;
            this.polyline0.Data = null;
            this.polyline1.Data = null;
			this.MakeDirty();
		}

		internal void RasterizeArea(int count, List<double[]> buckets, bool useX0AsX1, int bucketSize, double resolution, Action<PointCollection, PointCollection, PointCollection, PointCollection, bool> terminatePolygon, UnknownValuePlotting unknownValuePlotting)
		{
			// Forwards with a null clipper.
			RasterizeArea(count, buckets, useX0AsX1, bucketSize, resolution, terminatePolygon, unknownValuePlotting, null);
		}

		internal void RasterizeArea(int count, List<double[]> buckets, bool useX0AsX1, int bucketSize, double resolution, Action<PointCollection, PointCollection, PointCollection, PointCollection, bool> terminatePolygon, UnknownValuePlotting unknownValuePlotting, Clipper clipper)
		{
			// Refreshed on every call, before rasterizing, so the rasterizer follows the current
			// x-axis kind rather than one seen on an earlier pass.
			this.AreaModel.LineRasterizer.IsSortingAxis = (this.CategoryModel.GetXAxis() is ISortingAxis);
			this.AreaModel.LineRasterizer.RasterizePolygonPaths(this.polygon0, this.polyline0, this.polygon1, this.polyline1, count, buckets, useX0AsX1, bucketSize, resolution, terminatePolygon, unknownValuePlotting, clipper);
			this.MakeDirty();
		}

		protected override void SetupHitAppearanceOverride()
		{
			base.SetupHitAppearanceOverride();
			// The hit paths take whatever Data the visible paths hold at this moment, so this must
			// run after rasterizing for hit shapes to match the drawn ones.
			this._hitPolygon0.Data = this.polygon0.Data;
			this._hitPolyline0.Data = this.polyline0.Data;
			this._hitPolygon1.Data = this.polygon1.Data;
			this._hitPolyline1.Data = this.polyline1.Data;

			Brush hitBrush = this.GetHitBrush();
			this._hitPolygon0.Fill = hitBrush;
			this._hitPolygon0.Opacity = 1;
			this._hitPolygon1.Fill = hitBrush;
			this._hitPolygon1.Opacity = 1;
			this._hitPolyline0.Stroke = hitBrush;
			// Outlines are hit-tested 3 units wider than drawn; for example, Thickness 2 gives a
			// hit stroke of 5.
			this._hitPolyline0.StrokeThickness = this.Model.Thickness + 3;
			this._hitPolyline1.Stroke = hitBrush;
			this._hitPolyline1.StrokeThickness = this.Model.Thickness + 3;
		}

		protected override void RenderOverride(RenderingContext context, bool isHitContext)
		{
			base.RenderOverride(context, isHitContext);

			if (isHitContext)
			{
				context.RenderPath(this._hitPolygon0);
				context.RenderPath(this._hitPolygon1);
				context.RenderPath(this._hitPolyline0);
				context.RenderPath(this._hitPolyline1);
			}
			else
			{
				// Fills go before outlines in both branches, so the polylines come after the
				// polygons in draw order.
				context.RenderPath(this.polygon0);
				context.RenderPath(this.polygon1);
				context.RenderPath(this.polyline0);
				context.RenderPath(this.polyline1);
			}
		}

		protected internal override void ExportViewShapes(Object svd)
		{
			base.ExportViewShapes(svd);
			// Here polyline1 carries the Main tag, while the spline view gives that tag to its
			// lower line instead.
			this.Model.SeriesVisualDataManager.ExportPathData(svd, this.polyline0, "lowerShape", new string[] { "Lower" });
			this.Model.SeriesVisualDataManager.ExportPathData(svd, this.polyline1, "upperShape", new string[] { "Upper", "Main" });
			this.Model.SeriesVisualDataManager.ExportPathData(svd, this.polygon1, "translucentShape", new string[] { "Translucent" });
			this.Model.SeriesVisualDataManager.ExportPathData(svd, this.polygon0, "fillShape", new string[] { "Fill" });
		}

		protected override void ApplyDropShadowDefaultSettings()
		{
			// Area shadow defaults are a half-transparent grey, blur 5 and an offset of (1, -3).
			Color dropShadowColor = new Color();
			dropShadowColor.ColorString = "rgba(95,95,95,0.5)";
			this.Model.ShadowColor = dropShadowColor;

			this.Model.ShadowBlur = 5;
			this.Model.ShadowOffsetX = 1;
			this.Model.ShadowOffsetY = -3;
		}
	}
} 
