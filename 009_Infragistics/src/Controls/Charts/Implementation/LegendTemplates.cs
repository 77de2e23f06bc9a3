/*
 * Draws chart legend entries. The two item templates, series-level and per-data-item, each fetch
 * or create a badge rendering container and pick a badge template. They hand these to
 * CoreLegendItemRender, which measures the badge, clamps it to the default icon size, clears the
 * area and renders into it. It then passes the container's native content and the legend owner to
 * the item's custom content. Badge templates first store the fill in the DataContext's
 * ActualItemBrush, and for marker series its Outline, then draw into the badge context. The same
 * DataContext then reaches the marker template. The resolver methods map legend enum values to
 * shared static template instances.
 */
using System;
using System.Linq;
using Infragistics;
using Infragistics.Controls.Charts;
using Infragistics.Portable.Components.Data;
using Infragistics.Portable;
using Infragistics.Portable.Components;
using Infragistics.Portable.V6;
using Infragistics.Controls;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Graphics.Shapes;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Controls.Charts.Implementation
{
	#region LegendTemplates
	/// <summary>
	/// A static holder of shared DataTemplate instances and the render and measure callbacks they
	/// point to. It keeps no per-chart state, so all state is read from or written to the
	/// DataContext and Series passed in.
	/// </summary>
	[WidgetIgnoreDependsAttribute("MarkerSeries")]
	[WidgetIgnoreDependsAttribute("FinancialSeries")]
	[WidgetIgnoreDependsAttribute("PieChartBase")]
	[WidgetIgnoreDependsAttribute("WaterfallSeries")]
	[WidgetIgnoreDependsAttribute("PieSliceDataContext")]
	[WidgetIgnoreDependsAttribute("Slice")]
	[WidgetIgnoreDependsAttribute("Series")]
	[WidgetIgnoreDependsAttribute("DataContext")]
	[WidgetIgnoreDependsAttribute("XamFunnelChart")]
	internal static class LegendTemplates
	{
		/// <summary>
		/// Each badge template pairs the no-op DefaultLegendItemMeasure with its own render
		/// callback. These single instances are handed out by ResolveLegendItemBadgeTemplate to
		/// every series, so assigning to their members would change all legends using that badge
		/// type.
		/// </summary>
		static readonly Infragistics.Portable.Components.Data.DataTemplate _line = new Infragistics.Portable.Components.Data.DataTemplate(){ Measure = DefaultLegendItemMeasure, Render = LineBadgeTemplate };
		static readonly Infragistics.Portable.Components.Data.DataTemplate _rect = new Infragistics.Portable.Components.Data.DataTemplate(){ Measure = DefaultLegendItemMeasure, Render = RectBadgeTemplate };
		static readonly Infragistics.Portable.Components.Data.DataTemplate _point = new Infragistics.Portable.Components.Data.DataTemplate(){ Measure = DefaultLegendItemMeasure, Render = PointBadgeTemplate };
		static readonly Infragistics.Portable.Components.Data.DataTemplate _financial = new Infragistics.Portable.Components.Data.DataTemplate(){ Measure = DefaultLegendItemMeasure, Render = FinancialBadgeTemplate };
		static readonly Infragistics.Portable.Components.Data.DataTemplate _financialIndicator = new Infragistics.Portable.Components.Data.DataTemplate(){ Measure = DefaultLegendItemMeasure, Render = FinancialIndicatorBadgeTemplate };
		static readonly Infragistics.Portable.Components.Data.DataTemplate _markerless = new Infragistics.Portable.Components.Data.DataTemplate(){ Measure = DefaultLegendItemMeasure, Render = MarkerlessRectBadgeTemplate };
		static readonly Infragistics.Portable.Components.Data.DataTemplate _markerlessLine = new Infragistics.Portable.Components.Data.DataTemplate(){ Measure = DefaultLegendItemMeasure, Render = MarkerlessLineBadgeTemplate };
        static readonly Infragistics.Portable.Components.Data.DataTemplate _positiveNegative = new Infragistics.Portable.Components.Data.DataTemplate(){ Measure = DefaultLegendItemMeasure, Render = PositiveNegativeBadgeTemplate };
		static readonly Infragistics.Portable.Components.Data.DataTemplate _scatterPolygon = new Infragistics.Portable.Components.Data.DataTemplate(){ Measure = DefaultLegendItemMeasure, Render = ScatterPolygonBadgeTemplate };
		/// <summary>
		/// The item-level templates: _default draws one entry per series, _discrete one entry per
		/// data item; ResolveLegendItemTemplate returns one of these two.
		/// </summary>
		static readonly Infragistics.Portable.Components.Data.DataTemplate _default = new Infragistics.Portable.Components.Data.DataTemplate(){ Measure = DefaultLegendItemMeasure, Render = DefaultLegendItemRender };
		static readonly Infragistics.Portable.Components.Data.DataTemplate _discrete = new Infragistics.Portable.Components.Data.DataTemplate(){ Measure = DefaultDiscreteLegendItemMeasure, Render = DefaultDiscreteLegendItemRender };
	    
		/// <summary>
		/// Renders the legend entry for a whole series. It resolves the badge template and title,
		/// makes sure the series owns a badge container, and delegates the drawing and content
		/// update to CoreLegendItemRender.
		/// </summary>
		internal static void DefaultLegendItemRender(Infragistics.Portable.Components.Data.DataTemplateRenderInfo info)
	    {
            Series series = (Series)((DataContext)info.Data).Series;
	        var template = series.LegendItemBadgeTemplate;
	        // A badge template set on the series wins; otherwise the series' default badge type is
	        // mapped to one of the shared templates, and an unknown type gives the rectangle
	        // badge.
	        if (template == null) template = ResolveLegendItemBadgeTemplate(series.DefaultLegendItemBadgeTemplateType);
	        object title = series.Title;
	        // Title fallback order: the series Title, then the localized default title from
	        // SRProvider, then the literal string if that resource is null.
	        if (title == null)
	        {
	            title = new Infragistics.Core.Controls.SRProvider().Default_Series_Title;
	            if (title == null)
	                title = "Series Title";
	        }

            // create new container and target if needed
            if (series.CurrentLegendBadge == null && series.SeriesViewer != null)
            {
                // The container is created once and kept on the series in CurrentLegendBadge, so
                // later renders reuse it rather than building a new one.
                series.CurrentLegendBadge = series.CreateLegendBadgeContainer();
                // CreateLegendBadgeContainer may return null, so the rendering context is only
                // fetched when a container exists.
                if (series.CurrentLegendBadge != null)
                    series.CurrentLegendBadgeRenderingContext = series.CurrentLegendBadge.GetRenderingContext();
            }

            // Prepares the container's rendering context before CoreLegendItemRender clears and
            // draws into it.
            series.CurrentLegendBadge.EnsureRenderContextReady();
	        // The title is passed as a string, and the owner is the legend's ExternalObject, or
	        // null when the series has no ActualLegend.
	        LegendTemplates.CoreLegendItemRender(series.CurrentLegendItemContent, series.CurrentLegendBadge, series.CurrentLegendBadgeRenderingContext, info.Context, info.XPosition, info.YPosition, info.AvailableWidth, info.AvailableHeight, info.Data, title.ToString(), template, info.PassInfo, ((series.ActualLegend != null) ? series.ActualLegend.ExternalObject : null));
	    }

        /// <summary>
        /// Renders one legend entry per data item, as used for discrete legends. Unlike the series
        /// version, the badge container, its context and the item content are looked up per
        /// DataContext through the series rather than read from single series properties.
        /// </summary>
        internal static void DefaultDiscreteLegendItemRender(Infragistics.Portable.Components.Data.DataTemplateRenderInfo info)
        {
            var dataContext = (DataContext)info.Data;
            Series series = (Series)dataContext.Series;
	        var template = series.LegendItemBadgeTemplate;
	        if (template == null) template = ResolveLegendItemBadgeTemplate(series.DefaultLegendItemBadgeTemplateType);
	        // The entry label comes from the data item itself; a null ItemLabel falls back to the
	        // literal text below, with no localized lookup.
	        object title = dataContext.ItemLabel;
	        if (title == null)
	            title = "Series Item";

            // GetDiscreteLegendBadgeInfo supplies both the badge container and its rendering
            // context for this item, so each item can draw its own badge.
            var badgeInfo = series.GetDiscreteLegendBadgeInfo(dataContext);
            badgeInfo.Badge.EnsureRenderContextReady();
	        LegendTemplates.CoreLegendItemRender(series.GetDiscreteLegendItem(dataContext), badgeInfo.Badge, badgeInfo.Context, info.Context, info.XPosition, info.YPosition, info.AvailableWidth, info.AvailableHeight, info.Data, title.ToString(), template, info.PassInfo, (series.ActualLegend.ExternalObject));
	    }

		/// <summary>
		/// Shared drawing step for both item templates. It does nothing at all when data is null or
		/// has no Series. When either the template or the badge context is null, it skips drawing
		/// but still updates the item content with the container and owner. The cast requires data
		/// to be a DataContext whenever it is non-null.
		/// </summary>
		internal static void CoreLegendItemRender(Infragistics.Portable.CustomContent itemContent, Infragistics.Portable.CustomRenderingContainer badgeContainer, Infragistics.Portable.RenderingContext badgeContext, object context, double xPosition, double yPosition, double availableWidth, double availableHeight, object data, string title, Infragistics.Portable.Components.Data.DataTemplate template, Infragistics.Portable.Components.Data.DataTemplatePassInfo passInfo, object owner)
	    {
	      DataContext dc = (DataContext)data;
	      if (dc != null && dc.Series != null)
	      {
	            if (template != null && badgeContext != null)
	            {
				    // The default badge is 18 by 16 device-independent units converted to pixels;
				    // this is the same 18x16 grid that ToX and ToY scale from.
				    double defaultIconWidth = DeviceUtils.ToPixelUnits( 18 );
			        double defaultIconHeight = DeviceUtils.ToPixelUnits( 16 );

                    // reuse the existing container; set its offset first, then clear the area
                    badgeContainer.UpdateRelativePosition(0, 0);
				    // The measure pass starts from the default icon size; a template's Measure
				    // callback may overwrite Width and Height.
				    DataTemplateMeasureInfo dtmInfo = new DataTemplateMeasureInfo();
				    dtmInfo.PassInfo = passInfo;
				    dtmInfo.Context = badgeContext;
	                dtmInfo.RenderContext = badgeContext;
				    dtmInfo.Width = defaultIconWidth;
				    dtmInfo.Height = defaultIconHeight;
				    dtmInfo.Data = data;
				    // All shared templates here use empty measure callbacks, so the default size
				    // survives unless a custom LegendItemBadgeTemplate changes it.
				    template.Measure(dtmInfo);
                    DataTemplateRenderInfo dtrInfo = new DataTemplateRenderInfo();
                    // The measured size is clamped. NaN falls back to the default, and any other
                    // value takes the smaller of measured and default. For example, if the default
                    // is 18 and a measured width is 30, the width is 18; a measured width of 10
                    // stays 10.
                    dtrInfo.AvailableWidth      = double.IsNaN(dtmInfo.Width)  ? defaultIconWidth  : (double)Math.Min(dtmInfo.Width, defaultIconWidth);
                    dtrInfo.AvailableHeight     = double.IsNaN(dtmInfo.Height) ? defaultIconHeight : (double)Math.Min(dtmInfo.Height, defaultIconHeight);
                    // SetSize takes integers, so fractional pixel sizes are truncated; a width of
                    // 17.6 gives a 17-pixel container.
                    badgeContainer.SetSize((int)dtrInfo.AvailableWidth, (int)dtrInfo.AvailableHeight);
				    dtrInfo.PassInfo = passInfo;
	                dtrInfo.Context = badgeContext;
	                dtrInfo.RenderContext = badgeContext;
				    dtrInfo.Data = data;
				    dtrInfo.XPosition = 0;
    				dtrInfo.YPosition = 0;

                    // The container is reused across renders, so its area is cleared first;
                    // otherwise an earlier badge would show through a new one.
                    badgeContext.ClearRectangle(0, 0, dtrInfo.AvailableWidth, dtrInfo.AvailableHeight);

                    // Render gets the clamped size, but several badge templates below draw at the
                    // fixed default icon size rather than at AvailableWidth and AvailableHeight.
                    template.Render(dtrInfo);
                    // Called after drawing so the container shows what was just rendered into its
                    // context.
                    badgeContainer.EnsureRefreshed();
				}

			    // The item content receives two named values: "Badge" carries the container's
			    // native content and "Owner" the legend object passed in, which may be null.
			    CustomContentUpdateInfo cci = new CustomContentUpdateInfo();
                cci.SetItem("Badge", badgeContainer.NativeContent);

	            cci.SetItem("Owner", owner);

			    // The DataContext is converted with ToExternalContext before it reaches the item
			    // content.
			    itemContent.UpdateContent(dc.ToExternalContext(), cci);
		    }
	    }

		/// <summary>
		/// Draws a horizontal line through the vertical middle of the available area, then the
		/// series' marker if it has one. For an 18x16 area the line runs from (0, 8) to (18, 8).
		/// </summary>
		internal static void LineBadgeTemplate(Infragistics.Portable.Components.Data.DataTemplateRenderInfo info)
	    {
		    DataContext item = (DataContext)info.Data;
		    Portable.RenderingContext context = (Portable.RenderingContext)info.Context;

		    Series series = (Series)item.Series;
            // Same brush rule as UpdateItemBrush, but here item.Series is cast directly, so it
            // must be a Series.
            if (item.ItemBrush != null)
            {
                item.ActualItemBrush = item.ItemBrush;
            }
            else // Inherit series brush
            {
                item.ActualItemBrush = series.ActualBrush;
            }

		    Line line = new Line();
		    line.X1 = 0;
		    line.Y1 = info.AvailableHeight / 2;
		    line.X2 = info.AvailableWidth;
		    line.Y2 = info.AvailableHeight / 2;
		    // The line uses the series thickness, so the badge line matches how thick the series
		    // is drawn.
		    line.StrokeThickness = series.Thickness;
		    line.Stroke = item.ActualItemBrush;
		    
		    context.RenderLine(line);

            // Only marker series with a marker template that has a Render callback get a marker on
            // top of the line.
            MarkerSeries marker = item.Series as MarkerSeries;
            if ( marker != null && marker.ActualMarkerTemplate != null && marker.ActualMarkerTemplate.Render != null)
            {
                // The outline is stored on the shared DataContext before the marker template
                // renders, since that template receives the same object as its Data.
                item.Outline = series.ActualOutline;
               
                RenderMarkerTemplate(marker.ActualMarkerTemplate, info);
            }
	    }

        /// <summary>
        /// Renders a marker template at the centre of the badge within an 11x11-unit box. It reuses
        /// the caller's data, contexts and pass info so the marker draws into the same badge.
        /// </summary>
        private static void RenderMarkerTemplate(DataTemplate template, DataTemplateRenderInfo info)
        {
            // Both marker sides are 11 device-independent units converted to pixels.
            double markerWidth = DeviceUtils.ToPixelUnits( 11 );                
            double markerHeight = DeviceUtils.ToPixelUnits( 11 );
            DataTemplateMeasureInfo dataTemplateMeasureInfo = new DataTemplateMeasureInfo();
            dataTemplateMeasureInfo.PassInfo = info.PassInfo;
            dataTemplateMeasureInfo.Width = markerWidth;
            dataTemplateMeasureInfo.Height = markerHeight;
	        dataTemplateMeasureInfo.Data = info.Data;
	        dataTemplateMeasureInfo.Context = info.Context;
	        dataTemplateMeasureInfo.RenderContext = info.RenderContext;
            // A template without a Measure callback is rendered at the full 11-unit size.
            if (template.Measure != null)
            {
                template.Measure(dataTemplateMeasureInfo);
                // A measured width that is NaN, infinite or larger than the marker box is reset to
                // the box size. For example, infinity becomes 11 units, while 6 stays 6.
                if (double.IsNaN(dataTemplateMeasureInfo.Width) || Double.IsInfinity(dataTemplateMeasureInfo.Width) || dataTemplateMeasureInfo.Width > markerWidth)
                {
                    dataTemplateMeasureInfo.Width = markerWidth;
                }
                // The height follows the same clamp and is reset to the 11-unit size.
                if (double.IsNaN(dataTemplateMeasureInfo.Height) || Double.IsInfinity(dataTemplateMeasureInfo.Height) || dataTemplateMeasureInfo.Height > markerWidth)
                {
                    dataTemplateMeasureInfo.Height = markerWidth;
                }
            }
            DataTemplateRenderInfo dataTemplateRenderInfo = new DataTemplateRenderInfo();
            dataTemplateRenderInfo.PassInfo = info.PassInfo;
            dataTemplateRenderInfo.AvailableWidth = dataTemplateMeasureInfo.Width;
            dataTemplateRenderInfo.AvailableHeight = dataTemplateMeasureInfo.Height;
            // The marker is given the centre of the caller's area as its position; an 18x16 area
            // yields (9, 8).
            dataTemplateRenderInfo.XPosition = info.AvailableWidth / 2;
            dataTemplateRenderInfo.YPosition = info.AvailableHeight / 2;
	        dataTemplateRenderInfo.Data = info.Data;
	        dataTemplateRenderInfo.Context = info.Context;
	        dataTemplateRenderInfo.RenderContext = info.RenderContext;
            template.Render(dataTemplateRenderInfo);
        }

        /// <summary>
        /// Picks the brush a badge fills with and stores it in ActualItemBrush. An item brush wins.
        /// Otherwise the series' ActualBrush is used when Series is a Series. In the last branch
        /// ActualItemBrush gets ItemBrush, which is null there, so the fill ends up null.
        /// </summary>
        internal static void UpdateItemBrush(DataContext dc)
        {
            Series series = null;
            // A type test instead of a cast, so a DataContext whose Series is not a Series does
            // not throw here.
            if (dc.Series is Series)
                series = (Series)dc.Series;

            if (dc.ItemBrush != null)
                dc.ActualItemBrush = dc.ItemBrush;
            else if (series != null)
                dc.ActualItemBrush = series.ActualBrush;
            else
                dc.ActualItemBrush = dc.ItemBrush;
        }

		/// <summary>
		/// Empty measure, which leaves the width and height it was given unchanged.
		/// CoreLegendItemRender therefore keeps the default 18x16 icon size for every shared
		/// template.
		/// </summary>
		internal static void DefaultLegendItemMeasure(Infragistics.Portable.Components.Data.DataTemplateMeasureInfo info)
	    {
	    }

        /// <summary>
        /// Empty measure for the discrete item template; the info passes through unchanged.
        /// </summary>
        internal static void DefaultDiscreteLegendItemMeasure(Infragistics.Portable.Components.Data.DataTemplateMeasureInfo info)
        {
        }
        
        /// <summary>
        /// Empty measure callback; it leaves the measure info as given.
        /// </summary>
        internal static void LegendItemBadgeMeasure(Infragistics.Portable.Components.Data.DataTemplateMeasureInfo info)
	    {
	    }

		/// <summary>
		/// Maps an x coordinate from the 18-unit-wide design grid onto fullWidth. For example, 11
		/// on a width of 18 stays 11, and on a width of 27 it becomes 16.5.
		/// </summary>
		static double ToX( double value, double fullWidth )
		{
            return value / 18 * fullWidth;
		}
		/// <summary>
		/// Maps a y coordinate from the 16-unit-high design grid onto fullHeight; 14 on a height of
		/// 32 becomes 28.
		/// </summary>
		static double ToY( double value, double fullHeight )
		{
			return value / 16 * fullHeight;
		}

		/// <summary>
		/// Draws a filled rectangle with two opposite rounded corners, then the marker if the
		/// series has one. The path runs (0,5) down to (0,14), right to (11,14), arcs to (16,9), up
		/// to (16,0), left to (5,0) and arcs back to (0,5). Coordinates are scaled to the default
		/// icon size, not to AvailableWidth and AvailableHeight.
		/// </summary>
		internal static void RectBadgeTemplate(Infragistics.Portable.Components.Data.DataTemplateRenderInfo info)
	    {
			double defaultIconWidth = DeviceUtils.ToPixelUnits( 18 );
			double defaultIconHeight = DeviceUtils.ToPixelUnits( 16 );

            DataContext item = (DataContext)info.Data;
		    var context = info.Context;

		    // Sets ActualItemBrush before it is read as the fill below.
		    LegendTemplates.UpdateItemBrush(item);

            Portable.RenderingContext gContext = (Portable.RenderingContext)context;

			PathGeometry rectPath = new PathGeometry();
			PathFigure rectFigure = new PathFigure();
			rectFigure.IsFilled = true;
			rectFigure.StartPoint = new Point( ToX( 0, defaultIconWidth ), ToY( 5, defaultIconHeight ) );
			rectFigure.Segments.Add( new LineSegment( new Point( ToX( 0, defaultIconWidth    ), ToY( 14, defaultIconHeight ) ) ) );
			rectFigure.Segments.Add( new LineSegment( new Point( ToX( 11, defaultIconWidth    ), ToY( 14, defaultIconHeight ) ) ) );
			// Corner arcs have a radius of 5 units converted to pixels, independent of the ToX and
			// ToY scaling used for the end points.
			rectFigure.Segments.Add( new ArcSegment() { Size = new Size( DeviceUtils.ToPixelUnits( 5 ), DeviceUtils.ToPixelUnits( 5 ) ) , IsLargeArc = false, Point = new Point( ToX( 16, defaultIconWidth ), ToY( 9, defaultIconHeight ) ) } );
			rectFigure.Segments.Add( new LineSegment( new Point( ToX( 16, defaultIconWidth    ), ToY( 0, defaultIconHeight ) ) ) );
			rectFigure.Segments.Add( new LineSegment( new Point( ToX( 5, defaultIconWidth    ), ToY( 0, defaultIconHeight ) ) ) );
			rectFigure.Segments.Add( new ArcSegment() { Size = new Size( DeviceUtils.ToPixelUnits( 5 ), DeviceUtils.ToPixelUnits( 5 ) ) , IsLargeArc = false, Point = new Point( ToX( 0, defaultIconWidth ), ToY( 5, defaultIconHeight ) ) } );

			rectPath.Figures.Add(rectFigure);

			Infragistics.Portable.Graphics.Shapes.Path rect = new Infragistics.Portable.Graphics.Shapes.Path();
			rect.Data = rectPath;
			// Stroke and thickness are only set for a real Series; the fill is always applied,
			// even when it is null.
			Series series = item.Series as Series;
			if ( series != null )
			{
    			rect.StrokeThickness = series.Thickness;
				rect.Stroke = series.ActualOutline;
            }

			rect.Fill = item.ActualItemBrush;

            gContext.RenderPath(rect);

            // also render the marker template on the rectangle
            MarkerSeries marker = item.Series as MarkerSeries;
            if (marker != null && marker.ActualMarkerTemplate != null && marker.ActualMarkerTemplate.Render != null)
            {
                if (item.Series is Series) 
                    item.Outline = ((Series)item.Series).ActualOutline;

                RenderMarkerTemplate(marker.ActualMarkerTemplate, info);
            }
		}

		/// <summary>
		/// The same rounded rectangle as RectBadgeTemplate, with the same brush and outline rules,
		/// but it never draws a marker.
		/// </summary>
		internal static void MarkerlessRectBadgeTemplate(Infragistics.Portable.Components.Data.DataTemplateRenderInfo info)
	    {
			double defaultIconWidth = DeviceUtils.ToPixelUnits( 18 );
			double defaultIconHeight = DeviceUtils.ToPixelUnits( 16 );

            DataContext item = (DataContext)info.Data;
		    var context = info.Context;

            LegendTemplates.UpdateItemBrush(item);

			PathGeometry rectPath = new PathGeometry();
			PathFigure rectFigure = new PathFigure();
			rectFigure.IsFilled = true;
			rectFigure.StartPoint = new Point( ToX( 0, defaultIconWidth ), ToY( 5, defaultIconHeight ) );
			rectFigure.Segments.Add( new LineSegment( new Point( ToX( 0, defaultIconWidth    ), ToY( 14, defaultIconHeight ) ) ) );
			rectFigure.Segments.Add( new LineSegment( new Point( ToX( 11, defaultIconWidth    ), ToY( 14, defaultIconHeight ) ) ) );
			rectFigure.Segments.Add( new ArcSegment() { Size = new Size( DeviceUtils.ToPixelUnits( 5 ), DeviceUtils.ToPixelUnits( 5 ) ) , IsLargeArc = false, Point = new Point( ToX( 16, defaultIconWidth ), ToY( 9, defaultIconHeight ) ) } );
			rectFigure.Segments.Add( new LineSegment( new Point( ToX( 16, defaultIconWidth    ), ToY( 0, defaultIconHeight ) ) ) );
			rectFigure.Segments.Add( new LineSegment( new Point( ToX( 5, defaultIconWidth    ), ToY( 0, defaultIconHeight ) ) ) );
			rectFigure.Segments.Add( new ArcSegment() { Size = new Size( DeviceUtils.ToPixelUnits( 5 ), DeviceUtils.ToPixelUnits( 5 ) ) , IsLargeArc = false, Point = new Point( ToX( 0, defaultIconWidth ), ToY( 5, defaultIconHeight ) ) } );

			rectPath.Figures.Add(rectFigure);

			Infragistics.Portable.Graphics.Shapes.Path rect = new Infragistics.Portable.Graphics.Shapes.Path();
			rect.Data = rectPath;
			Series series = item.Series as Series;
			if ( series != null )
			{
				rect.StrokeThickness = series.Thickness;
				rect.Stroke = series.ActualOutline;
			}
			rect.Fill = item.ActualItemBrush;

            var gContext = (Portable.RenderingContext)context;
            gContext.RenderPath(rect);
	    }

		/// <summary>
		/// Draws the same centred horizontal line as LineBadgeTemplate, but never adds a marker.
		/// </summary>
		internal static void MarkerlessLineBadgeTemplate(Infragistics.Portable.Components.Data.DataTemplateRenderInfo info)
	    {
			DataContext item = (DataContext)info.Data;
	        var context = info.Context;

			Series series = (Series)item.Series;
            if (item.ItemBrush != null)
            {
                item.ActualItemBrush = item.ItemBrush;
            }
            else // Inherit series brush
            {
                item.ActualItemBrush = series.ActualBrush;
            }

            Line line = new Line();
            line.X1 = 0;
            line.Y1 = info.AvailableHeight / 2;
            line.X2 = info.AvailableWidth;
            line.Y2 = info.AvailableHeight / 2;
            line.StrokeThickness = series.Thickness;
            line.Stroke = item.ActualItemBrush;

            var gContext = (Portable.RenderingContext)context;
            gContext.RenderLine(line);
	    }



		/// <summary>
		/// Draws only the series marker. For a non-marker series, or one without a renderable
		/// marker template, nothing is drawn, and the badge area CoreLegendItemRender cleared stays
		/// empty.
		/// </summary>
		internal static void PointBadgeTemplate(Infragistics.Portable.Components.Data.DataTemplateRenderInfo info)
	    {
			DataContext item = (DataContext)info.Data;

            LegendTemplates.UpdateItemBrush(item);

			// check for marker template, if found render it
            MarkerSeries marker = item.Series as MarkerSeries;
            if (marker != null && marker.ActualMarkerTemplate != null && marker.ActualMarkerTemplate.Render != null)
            {
                if (item.Series is Series)
                    item.Outline = ((Series)item.Series).ActualOutline;
               
                RenderMarkerTemplate(marker.ActualMarkerTemplate, info);
            }
	    }

		/// <summary>
		/// Splits the rounded rectangle along the diagonal from (0,14) to (16,0) into two filled
		/// paths. The upper-left part uses the item brush. For a WaterfallSeries the lower-right
		/// part uses its NegativeBrush; for any other series that part keeps no fill assigned here.
		/// A marker is added for marker series.
		/// </summary>
		internal static void PositiveNegativeBadgeTemplate(Infragistics.Portable.Components.Data.DataTemplateRenderInfo info)
	    {
			double defaultIconWidth = DeviceUtils.ToPixelUnits( 18 );
			double defaultIconHeight = DeviceUtils.ToPixelUnits( 16 );

            DataContext item = (DataContext)info.Data;

			Series series = (Series)item.Series;
            if (item.ItemBrush != null)
            {
                item.ActualItemBrush = item.ItemBrush;
            }
            else // Inherit series brush
            {
                item.ActualItemBrush = series.ActualBrush;
            }
            

			PathGeometry rectPath = new PathGeometry();
			PathFigure rectFigure = new PathFigure();
			rectFigure.IsFilled = true;
			// First figure: (0,5) down to (0,14), diagonally to (16,0), left to (5,0) and a 5-unit
			// arc back to the start, on the default 18x16 grid.
			rectFigure.StartPoint = new Point( ToX( 0, defaultIconWidth ), ToY( 5, defaultIconHeight ) );
			rectFigure.Segments.Add( new LineSegment( new Point( ToX( 0, defaultIconWidth    ), ToY( 14, defaultIconHeight ) ) ) );
			rectFigure.Segments.Add( new LineSegment( new Point( ToX( 16, defaultIconWidth    ), ToY( 0, defaultIconHeight ) ) ) );
			rectFigure.Segments.Add( new LineSegment( new Point( ToX( 5, defaultIconWidth    ), ToY( 0, defaultIconHeight ) ) ) );
			rectFigure.Segments.Add( new ArcSegment() { Size = new Size( DeviceUtils.ToPixelUnits( 5 ), DeviceUtils.ToPixelUnits( 5 ) ) , IsLargeArc = false, Point = new Point( ToX( 0, defaultIconWidth ), ToY( 5, defaultIconHeight ) ) } );

			rectPath.Figures.Add(rectFigure);

			Infragistics.Portable.Graphics.Shapes.Path rect = new Infragistics.Portable.Graphics.Shapes.Path();
			rect.Data = rectPath;
			if ( item.Series is Series )
			{
            	rect.StrokeThickness = ( (Series)item.Series).Thickness;
				rect.Stroke = ( (Series)item.Series).ActualOutline;
			}

            rect.Fill = item.ActualItemBrush;

			// 2nd rectangle
			PathGeometry rectPath1 = new PathGeometry();
			PathFigure rectFigure1 = new PathFigure();
			rectFigure1.IsFilled = true;
			// Second figure: (0,14) right to (11,14), arc to (16,9), up to (16,0); together with
			// the first it covers the same outline as RectBadgeTemplate.
			rectFigure1.StartPoint = new Point( ToX( 0, defaultIconWidth ), ToY( 14, defaultIconHeight ) );
			rectFigure1.Segments.Add( new LineSegment( new Point( ToX( 11, defaultIconWidth    ), ToY( 14, defaultIconHeight ) ) ) );
			rectFigure1.Segments.Add( new ArcSegment() { Size = new Size( DeviceUtils.ToPixelUnits( 5 ), DeviceUtils.ToPixelUnits( 5 ) ) , IsLargeArc = false, Point = new Point( ToX( 16, defaultIconWidth ), ToY( 9, defaultIconHeight ) ) } );
			rectFigure1.Segments.Add( new LineSegment( new Point( ToX( 16, defaultIconWidth    ), ToY( 0, defaultIconHeight ) ) ) );

			rectPath1.Figures.Add(rectFigure1);

			Infragistics.Portable.Graphics.Shapes.Path rect1 = new Infragistics.Portable.Graphics.Shapes.Path();
			rect1.Data = rectPath1;
			if ( item.Series is Series )
			{
    			rect1.StrokeThickness = ( (Series)item.Series).Thickness;
				rect1.Stroke = ( (Series)item.Series).ActualOutline;
			}
			if ( item.Series is WaterfallSeries )
			    rect1.Fill = ( (WaterfallSeries)item.Series).NegativeBrush;

            var gContext = (Portable.RenderingContext)info.Context;

            // The first path is drawn before the second, so where they meet the second path's
            // stroke lies on top.
            gContext.RenderPath(rect);
            gContext.RenderPath(rect1);

            // check for marker template, if found render it
            MarkerSeries marker = item.Series as MarkerSeries;
            if (marker != null && marker.ActualMarkerTemplate != null && marker.ActualMarkerTemplate.Render != null)
            {
                if (item.Series is Series)
                    item.Outline = ((Series)item.Series).ActualOutline;
               
                RenderMarkerTemplate(marker.ActualMarkerTemplate, info);
            }
	    }

		/// <summary>
		/// The same two-part split badge as PositiveNegativeBadgeTemplate, with the lower-right
		/// part filled from FinancialSeries.NegativeBrush when the series is one. It does not
		/// render a marker.
		/// </summary>
		internal static void FinancialBadgeTemplate(Infragistics.Portable.Components.Data.DataTemplateRenderInfo info)
	    {
			double defaultIconWidth = DeviceUtils.ToPixelUnits( 18 );
			double defaultIconHeight = DeviceUtils.ToPixelUnits( 16 );

            DataContext item = (DataContext)info.Data;

			Series series = (Series)item.Series;
            if (item.ItemBrush != null)
            {
                item.ActualItemBrush = item.ItemBrush;
            }
            else // Inherit series brush
            {
                item.ActualItemBrush = series.ActualBrush;
            }

			PathGeometry rectPath = new PathGeometry();
			PathFigure rectFigure = new PathFigure();
			rectFigure.IsFilled = true;
			rectFigure.StartPoint = new Point( ToX( 0, defaultIconWidth ), ToY( 5, defaultIconHeight ) );
			rectFigure.Segments.Add( new LineSegment( new Point( ToX( 0, defaultIconWidth    ), ToY( 14, defaultIconHeight ) ) ) );
			rectFigure.Segments.Add( new LineSegment( new Point( ToX( 16, defaultIconWidth    ), ToY( 0, defaultIconHeight ) ) ) );
			rectFigure.Segments.Add( new LineSegment( new Point( ToX( 5, defaultIconWidth    ), ToY( 0, defaultIconHeight ) ) ) );
			rectFigure.Segments.Add( new ArcSegment() { Size = new Size( DeviceUtils.ToPixelUnits( 5 ), DeviceUtils.ToPixelUnits( 5 ) ) , IsLargeArc = false, Point = new Point( ToX( 0, defaultIconWidth ), ToY( 5, defaultIconHeight ) ) } );

			rectPath.Figures.Add(rectFigure);

			Infragistics.Portable.Graphics.Shapes.Path rect = new Infragistics.Portable.Graphics.Shapes.Path();
			rect.Data = rectPath;
			if ( item.Series is Series )
			{
            	rect.StrokeThickness = ( (Series)item.Series).Thickness;
				rect.Stroke = ( (Series)item.Series).ActualOutline;
			}
			rect.Fill = item.ActualItemBrush;

			// 2nd rectangle
			PathGeometry rectPath1 = new PathGeometry();
			PathFigure rectFigure1 = new PathFigure();
			rectFigure1.IsFilled = true;
			rectFigure1.StartPoint = new Point( ToX( 0, defaultIconWidth ), ToY( 14, defaultIconHeight ) );
			rectFigure1.Segments.Add( new LineSegment( new Point( ToX( 11, defaultIconWidth    ), ToY( 14, defaultIconHeight ) ) ) );
			rectFigure1.Segments.Add( new ArcSegment() { Size = new Size( DeviceUtils.ToPixelUnits( 5 ), DeviceUtils.ToPixelUnits( 5 ) ) , IsLargeArc = false, Point = new Point( ToX( 16, defaultIconWidth ), ToY( 9, defaultIconHeight ) ) } );
			rectFigure1.Segments.Add( new LineSegment( new Point( ToX( 16, defaultIconWidth    ), ToY( 0, defaultIconHeight ) ) ) );

			rectPath1.Figures.Add(rectFigure1);

			Infragistics.Portable.Graphics.Shapes.Path rect1 = new Infragistics.Portable.Graphics.Shapes.Path();
			rect1.Data = rectPath1;
			if ( item.Series is Series )
			{
    			rect1.StrokeThickness = ( (Series)item.Series).Thickness;
				rect1.Stroke = ( (Series)item.Series).ActualOutline;
			}
			// For series that are not FinancialSeries the second path's Fill is left as
			// constructed.
			if ( item.Series is FinancialSeries )
			    rect1.Fill = ( (FinancialSeries)item.Series).NegativeBrush;

            var gContext = (Portable.RenderingContext)info.Context;

            gContext.RenderPath(rect);
            gContext.RenderPath(rect1);
	    }

		/// <summary>
		/// The split badge of FinancialBadgeTemplate again, also with the negative fill from
		/// FinancialSeries and no marker.
		/// </summary>
		internal static void FinancialIndicatorBadgeTemplate(Infragistics.Portable.Components.Data.DataTemplateRenderInfo info)
	    {
			double defaultIconWidth = DeviceUtils.ToPixelUnits( 18 );
			double defaultIconHeight = DeviceUtils.ToPixelUnits( 16 );

            DataContext item = (DataContext)info.Data;

			Series series = (Series)item.Series;
            if (item.ItemBrush != null)
            {
                item.ActualItemBrush = item.ItemBrush;
            }
            else // Inherit series brush
            {
                item.ActualItemBrush = series.ActualBrush;
            }
            

			PathGeometry rectPath = new PathGeometry();
			PathFigure rectFigure = new PathFigure();
			rectFigure.IsFilled = true;
			rectFigure.StartPoint = new Point( ToX( 0, defaultIconWidth ), ToY( 5, defaultIconHeight ) );
			rectFigure.Segments.Add( new LineSegment( new Point( ToX( 0, defaultIconWidth    ), ToY( 14, defaultIconHeight ) ) ) );
			rectFigure.Segments.Add( new LineSegment( new Point( ToX( 16, defaultIconWidth    ), ToY( 0, defaultIconHeight ) ) ) );
			rectFigure.Segments.Add( new LineSegment( new Point( ToX( 5, defaultIconWidth    ), ToY( 0, defaultIconHeight ) ) ) );
			rectFigure.Segments.Add( new ArcSegment() { Size = new Size( DeviceUtils.ToPixelUnits( 5 ), DeviceUtils.ToPixelUnits( 5 ) ) , IsLargeArc = false, Point = new Point( ToX( 0, defaultIconWidth ), ToY( 5, defaultIconHeight ) ) } );

			rectPath.Figures.Add(rectFigure);

			Infragistics.Portable.Graphics.Shapes.Path rect = new Infragistics.Portable.Graphics.Shapes.Path();
			rect.Data = rectPath;
			if ( item.Series is Series )
			{
    			rect.StrokeThickness = ( (Series)item.Series).Thickness;
				rect.Stroke = ( (Series)item.Series).ActualOutline;
			}

            rect.Fill = item.ActualItemBrush;

			// 2nd rectangle
			PathGeometry rectPath1 = new PathGeometry();
			PathFigure rectFigure1 = new PathFigure();
			rectFigure1.IsFilled = true;
			rectFigure1.StartPoint = new Point( ToX( 0, defaultIconWidth ), ToY( 14, defaultIconHeight ) );
			rectFigure1.Segments.Add( new LineSegment( new Point( ToX( 11, defaultIconWidth    ), ToY( 14, defaultIconHeight ) ) ) );
			rectFigure1.Segments.Add( new ArcSegment() { Size = new Size( DeviceUtils.ToPixelUnits( 5 ), DeviceUtils.ToPixelUnits( 5 ) ) , IsLargeArc = false, Point = new Point( ToX( 16, defaultIconWidth ), ToY( 9, defaultIconHeight ) ) } );
			// This end point is (16, 0) as written, without ToX and ToY scaling, while the other
			// points of this figure are scaled.
			rectFigure1.Segments.Add( new LineSegment( new Point( 16, 0 ) ) );

			rectPath1.Figures.Add(rectFigure1);

			Infragistics.Portable.Graphics.Shapes.Path rect1 = new Infragistics.Portable.Graphics.Shapes.Path();
			rect1.Data = rectPath1;
			if ( item.Series is Series )
			{
    			rect1.StrokeThickness = ( (Series)item.Series).Thickness;
				rect1.Stroke = ( (Series)item.Series).ActualOutline;
            }

			if ( item.Series is FinancialSeries )
			    rect1.Fill = ( (FinancialSeries)item.Series).NegativeBrush;

            var gContext = (Portable.RenderingContext)info.Context;

            gContext.RenderPath(rect);
            gContext.RenderPath(rect1);
	    }

		/// <summary>
		/// Fills a 16x16 square with the item brush and then draws a vertical line at x = 8 in the
		/// series outline with thickness 2. All coordinates are literal values, not scaled by ToX,
		/// ToY or the available size.
		/// </summary>
		internal static void ScatterPolygonBadgeTemplate(Infragistics.Portable.Components.Data.DataTemplateRenderInfo info)
        {
            DataContext item    = (DataContext)info.Data;
            var         context = info.Context;

            LegendTemplates.UpdateItemBrush(item);

            // A type test avoids a cast failure; when Series is not a Series, item.Outline keeps
            // whatever value it already had and is still used for the line.
            Series series   = item.Series is Series ? (Series)item.Series : null;
            if (series != null)
            {
                item.Outline = series.ActualOutline;
            }

            // Create the square geometry
            //
            var triangle = new Infragistics.Portable.Graphics.Media.PathGeometry();

            // IsClosed is set, so the figure is closed back to its start point.
            var figure = new Infragistics.Portable.Graphics.Media.PathFigure
                {
                    IsClosed = true,
                    IsFilled = true,
                };

            figure.StartPoint = new Portable.Point(0, 0);
            figure.Segments.Add(new Infragistics.Portable.Graphics.Media.LineSegment(new Portable.Point(16, 0)));
            figure.Segments.Add(new Infragistics.Portable.Graphics.Media.LineSegment(new Portable.Point(16, 16)));
            figure.Segments.Add(new Infragistics.Portable.Graphics.Media.LineSegment(new Portable.Point(0, 16)));
            figure.Segments.Add(new Infragistics.Portable.Graphics.Media.LineSegment(new Portable.Point(0, 0)));

            triangle.Figures.Add(figure);

            var template    = new Infragistics.Portable.Graphics.Shapes.Path() { Data = triangle, Fill = item.ActualItemBrush, };
            ((Portable.RenderingContext)context).RenderPath(template);


            // Create the vertical line through the middle of the square
            // 
            var borderLine             = new Infragistics.Portable.Graphics.Shapes.Line
                {
                    X1              = 8,
                    X2              = 8,
                    Y1              = 0,
                    Y2              = 16,
                    Stroke          = item.Outline,
                    StrokeThickness = 2,
                };

            ((Portable.RenderingContext)context).RenderLine(borderLine);

        }

        /// <summary>
        /// Maps a standard badge kind to its shared template instance; any value not listed falls
        /// back to the rectangle badge.
        /// </summary>
        internal static DataTemplate ResolveLegendItemBadgeTemplate(Infragistics.Core.Controls.Charts.StandardLegendBadges type)
        {
            switch (type)
            {
                case Infragistics.Core.Controls.Charts.StandardLegendBadges.Line:
                    return _line;
                case Infragistics.Core.Controls.Charts.StandardLegendBadges.Rect:
                    return _rect;
                case Infragistics.Core.Controls.Charts.StandardLegendBadges.Point:
                    return _point;
                case Infragistics.Core.Controls.Charts.StandardLegendBadges.Financial:
                    return _financial;
                case Infragistics.Core.Controls.Charts.StandardLegendBadges.FinancialIndicator:
                    return _financialIndicator;
                case Infragistics.Core.Controls.Charts.StandardLegendBadges.Markerless:
                    return _markerless;
                case Infragistics.Core.Controls.Charts.StandardLegendBadges.MarkerlessLine:
                    return _markerlessLine;
                case Infragistics.Core.Controls.Charts.StandardLegendBadges.PositiveNegative:
                    return _positiveNegative;
                case Infragistics.Core.Controls.Charts.StandardLegendBadges.ScatterPolygon:
                    return _scatterPolygon;
                default:
                    return _rect;
            }
        }

        /// <summary>
        /// Maps a standard item kind to the series-level or discrete item template; any value other
        /// than Discrete yields the default series-level template.
        /// </summary>
        internal static DataTemplate ResolveLegendItemTemplate(Infragistics.Core.Controls.Charts.StandardLegendItems type)
        {
            switch (type)
            {
                case Infragistics.Core.Controls.Charts.StandardLegendItems.Default:
                    return _default;
                case Infragistics.Core.Controls.Charts.StandardLegendItems.Discrete:
                    return _discrete;
                default:
                    return _default;
            }
        }

	}
	#endregion // LegendTemplates
}
