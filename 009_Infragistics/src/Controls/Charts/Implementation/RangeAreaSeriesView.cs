/*
 * Draws a range area series as a filled polygon between two polylines, one per edge of the range.
 * Rasterizing fills all three shapes through the inherited RasterizePolygon and marks the view
 * dirty; rendering then draws the polygon first and the two lines over it. A second set of hit
 * shapes takes its points from the visible shapes and is painted with the hit brush. The visible
 * shapes are also exported as lower, upper and fill visual data.
 */
using System.Collections.Generic;
using Infragistics.Portable.Components;
using Infragistics.Core.Controls.Charts;
using Infragistics.Portable;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Graphics;
using Infragistics.Portable.Graphics.Shapes;

namespace Infragistics.Controls.Charts.Implementation
{
	internal class RangeAreaSeriesView : RangeCategorySeriesView
	{
		[Weak]
		protected RangeAreaSeries RangeAreaModel { get; set; }

		Polyline polyline0=new Polyline();
		Polygon polygon01=new Polygon();
		Polyline polyline1=new Polyline();

		Polyline _hitPolyline1=new Polyline();
		Polyline _hitPolyline0=new Polyline();
		Polygon _hitPolygon01=new Polygon();

		public RangeAreaSeriesView(RangeAreaSeries model)
			: base(model)
		{
			RangeAreaModel = model;
		}

		public override void OnInit()
		{
			base.OnInit();

			// Thumbnail views keep the default legend badge; other views switch to the line badge.
			if ( IsThumbnailView == false )
				Model.DefaultLegendItemBadgeTemplateType=StandardLegendBadges.LegendItemBadgeLine;
		}

		public Polyline Polyline0{get{return this.polyline0;}}
		public Polygon Polygon01{get{return this.polygon01;}}
		public Polyline Polyline1{get{return this.polyline1;}}

		internal void ClearRangeArea()
		{
			this.polygon01.Points.Clear();
			this.polyline0.Points.Clear();
			this.polyline1.Points.Clear();
		}
		internal void RasterizeRangeArea(int count, List<double[]> buckets, bool useX0asX1)
		{
			this.RasterizePolygon(
				this.polyline0,
				this.polygon01,
				this.polyline1,
				count, buckets, useX0asX1
			);

			// Marks the view as needing a redraw after the shapes have changed.
			this.MakeDirty();
		}


		protected override void SetupHitAppearanceOverride()
		{
			base.SetupHitAppearanceOverride();

			// The hit shapes reuse the visible shapes' points so that hit testing matches what was
			// last rasterized.
			this._hitPolyline0.Points=this.polyline0.Points;
			this._hitPolyline1.Points=this.polyline1.Points;
			this._hitPolygon01.Points=this.polygon01.Points;

			var brush=GetHitBrush();

			this._hitPolyline0.Stroke=brush;
			// Hit lines are three units wider than the drawn stroke; for example, a thickness of 2
			// gives 5.
			this._hitPolyline0.StrokeThickness=this.Model.Thickness+3;
			this._hitPolyline1.Stroke=brush;
			this._hitPolyline1.StrokeThickness=this.Model.Thickness+3;
			this._hitPolygon01.Fill=brush;
			// Full opacity keeps the hit fill solid whatever opacity the visible fill uses.
			this._hitPolygon01.Opacity=1;
		}

		protected override void RenderOverride(RenderingContext context, bool isHitContext)
		{
			base.RenderOverride(context, isHitContext);
			if(!context.ShouldRender)return;
			if(isHitContext)
			{
				context.RenderPolygon(this._hitPolygon01);
				context.RenderPolyline(this._hitPolyline0);
				context.RenderPolyline(this._hitPolyline1);
			}
			else
			{
				// Drawing the polygon before the polylines keeps the edge lines on top of the
				// fill.
				context.RenderPolygon(this.polygon01);
				context.RenderPolyline(this.polyline0);
				context.RenderPolyline(this.polyline1);
			}
		}

		protected internal override void ExportViewShapes(object svd)
		{
			base.ExportViewShapes(svd);

			this.Model.SeriesVisualDataManager.ExportPolylineData(
				svd,
				this.polyline0,
				"lowerShape",
				"Lower"
			);
			// The upper edge is also tagged "Main".
			this.Model.SeriesVisualDataManager.ExportPolylineData(
				svd,
				this.polyline1,
				"upperShape",
				"Upper","Main"
			);
			this.Model.SeriesVisualDataManager.ExportPolygonData(
				svd,
				this.polygon01,
				"fillShape",
				"Fill"
			);
		}

	}
}
