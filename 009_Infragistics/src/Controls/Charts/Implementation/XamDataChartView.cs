/*
 * Chart-specific view that extends the series viewer view with a typed reference to its chart
 * model and applies default theme values to that model. SetDefaultBrushes reads values from the
 * view manager and the default palette. It fills only margins that are still unset (NaN), pushes
 * brushes into the chart, and stores the rest on this view's properties. Render code reads those
 * properties later, for example CrosshairBrush in RenderOverride. The pre-render and render
 * overrides adjust drawing around the base class passes.
 */
using Infragistics.Portable;
using Infragistics.Portable.Components;
using Infragistics.Portable.DataSources;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Graphics.Shapes;
using Infragistics.Portable.Graphics;

namespace Infragistics.Controls.Charts.Implementation
{
	internal class XamDataChartView : SeriesViewerView
	{
		public XamDataChartView(XamDataChart model)
			: base(model)
		{
			this.ChartModel = model;
		}

		[Weak]
		protected virtual XamDataChart ChartModel
		{
			get;
			set;
		}

		/// <summary>
		/// Ignores newValue; it only flags the canvas render scheduler's sort state as dirty.
		/// </summary>
		internal void UpdateGridMode(object newValue)
		{
			this.Model.CanvasRenderScheduler.SortDirty();
		}

		protected override void PreRenderOverride()
		{
			base.PreRenderOverride();
            // With no attached axes, the whole main context area is cleared; the MainContext check
            // skips this when no context exists yet.
            if (this.AttachedAxes.Count == 0 && this.MainContext != null)
            {
                // need to scale the rendering context
                double scaleFactor = this.Model.ActualPixelScalingRatio;
                // The clear rectangle is given in container units, so a pixel scaling ratio other
                // than 1 scales the context first: a ratio of 2 turns a 300 by 200 container into
                // a 600 by 400 pixel clear. Save and Restore keep that scale out of later drawing.
                if (scaleFactor != 1d)
                {
                    this.MainContext.Save();
                    this.MainContext.Scale(scaleFactor, scaleFactor);
                }

                this.MainContext.ClearRectangle(0, 0, this.ContainerWidth, this.ContainerHeight);

                if (scaleFactor != 1d)
                {
                    this.MainContext.Restore();
                }
            }
		}

		/// <summary>
		/// The initial opacity and tick length values are replaced by the out results of
		/// GetChartSpecificDefaults.
		/// </summary>
		protected internal override void SetDefaultBrushes()
		{
			double areaFillOpacity = 0.2d;
			double categoryAxisTickLength = 6d;
			Brush cssAxisStroke, cssAxisMajorStroke;
			double[] defaultMargins;
			bool alignLinesToPixels;			
			DefaultPaletteInfo palette = SeriesViewerViewManager.GetDefaultPalette();

			this.ViewManager.GetChartSpecificDefaults(out areaFillOpacity, out defaultMargins, 
				out cssAxisStroke, out cssAxisMajorStroke, out categoryAxisTickLength, out alignLinesToPixels);

			// Margins are filled only while still NaN, so margins already set on the model are
			// kept; defaultMargins is read as top, right, bottom, left and needs at least four
			// entries.
			if (double.IsNaN(this.Model.TopMargin))
				this.Model.TopMargin = defaultMargins[0];

			if (double.IsNaN(this.Model.RightMargin))
				this.Model.RightMargin = defaultMargins[1];

			if (double.IsNaN(this.Model.BottomMargin))
				this.Model.BottomMargin = defaultMargins[2];

			if (double.IsNaN(this.Model.LeftMargin))
				this.Model.LeftMargin = defaultMargins[3];			

			// All three default axis strokes share the palette's axis line brush.
			this.ChartModel.DefaultAxisStroke = palette.AxisLineBrush;
			this.ChartModel.DefaultAxisMajorStroke = palette.AxisLineBrush;
			this.ChartModel.DefaultAxisMinorStroke = palette.AxisLineBrush;
			this.ChartModel.AlignsGridLinesToPixels = alignLinesToPixels;
			this.CssAxisStroke = cssAxisStroke;
			this.CssAxisMajorStroke = cssAxisMajorStroke;

			this.ChartModel.Brushes = palette.Brushes;
			this.ChartModel.Outlines = palette.Outlines;
			// A missing marker collection becomes an empty one, which the loops below fill from
			// the palette's fill and outline brushes.
			this.ChartModel.MarkerBrushes = palette.MarkerBrushes != null ? palette.MarkerBrushes : new BrushCollection();
			this.ChartModel.MarkerOutlines = palette.MarkerOutlines != null ? palette.MarkerOutlines : new BrushCollection();  
			if (this.ChartModel.MarkerBrushes.Count == 0)
			{
				for (int i = 0; i < palette.Brushes.Count; i++)
				{
					this.ChartModel.MarkerBrushes.Add(palette.Brushes[i]);
				}
			}

			if (this.ChartModel.MarkerOutlines.Count == 0)
			{
				for (int i = 0; i < palette.Outlines.Count; i++)
				{
					this.ChartModel.MarkerOutlines.Add(palette.Outlines[i]);
				}
			}
			
			this.CrosshairBrush = palette.CrosshairBrush;

			this.FontBrush = palette.FontBrush;
			this.Font = palette.Font;

			this.AxisLineBrush = palette.AxisLineBrush;
			
			this.DefaultAreaFillOpacity = areaFillOpacity;

			// Runs after DefaultAreaFillOpacity is assigned, so each series updates with the new
			// value already in place.
			foreach (Series series in ChartModel.Series)
			{
				series.UpdateActualAreaFillOpacity();
			}

			this.DefaultCategoryAxisTickLength = categoryAxisTickLength;
		}

		public Brush FontBrush
		{
			get;
			set;
		}

		public Brush AxisLineBrush
		{
			get;
			set;
		}

		public Brush CrosshairBrush
		{
			get;
			set;
		}

		public Brush CssAxisStroke
		{
			get;
			set;
		}

		public Brush CssAxisMajorStroke
		{
			get;
			set;
		}

		internal double DefaultAreaFillOpacity
		{
			get;
			set;
		}

		internal double DefaultCategoryAxisTickLength
		{
			get;
			set;
		}

		protected override void RenderOverride()
		{
			// Both crosshair lines get a 1.4 unit thickness converted to device pixels, plus the
			// palette's crosshair brush, before the base render runs.
			this.HorizontalCrosshairLine.StrokeThickness = this.VerticalCrosshairLine.StrokeThickness = DeviceUtils.ToPixelUnits(1.4);
			this.HorizontalCrosshairLine.Stroke = this.VerticalCrosshairLine.Stroke = this.CrosshairBrush;			

			base.RenderOverride();
		}


		public FontInfo Font
		{
			get;
			set;
		}
	}
}
