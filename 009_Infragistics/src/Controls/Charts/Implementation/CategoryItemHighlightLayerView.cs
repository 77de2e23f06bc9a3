/*
 * Draws the category item highlight layer as pooled rectangles with pooled markers drawn over
 * them. Each pool's create and destroy callbacks add items to VisibleRects or VisibleMarkers and
 * remove them, while activate and deactivate only toggle visibility, so both lists also hold
 * collapsed items. RenderOverride draws the visible rectangles first, then runs a data-template
 * pass over the markers that measures each one, renders it and records its actual size.
 * SetupMarkerAppearanceOverride fills a marker's DataContext with brushes and a thickness.
 * ExportViewShapes writes out every rectangle and marker, and the brush helpers derive highlight
 * colors from a series brush.
 */
using System;
using System.Collections.Generic;
using Infragistics.Controls.Charts.Util;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Graphics.Shapes;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Controls.Charts.DataSeriesImplementation;

using System.ComponentModel;
using Infragistics.Portable.Primitives;
using Infragistics.Portable;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Components.Data;
using Infragistics.Portable.Components;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts.Implementation
{
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal class CategoryItemHighlightLayerView : AnnotationLayerView
	{
		#region Constructor

		public CategoryItemHighlightLayerView( CategoryItemHighlightLayer model ) : base( model )
		{
			this.ItemModel = model;

			// Both lists are created here so they exist before OnInit builds the pools whose
			// create callbacks append to them.
			this.VisibleMarkers = new List<ContentControl>();
			this.VisibleRects = new List<Rectangle>();
		}

		#endregion // Constructor

		#region Properties

		#region ItemModel
		[Weak]
		protected CategoryItemHighlightLayer ItemModel
		{
			get;
			set;
		}
		#endregion // ItemModel

		#region RectPool

		protected internal Pool<Rectangle> RectPool { get; set; }

		#endregion // RectPool

		#region MarkerPool

		protected internal Pool<ContentControl> MarkerPool { get; set; }

		#endregion // MarkerPool

		#endregion // Properties

		#region Methods

		#region OnInit

		public override void OnInit()
		{
			base.OnInit();

			// initialize pools for the highlighting
			this.RectPool = new Pool<Rectangle>()
			{
				Create = RectCreate,
				Activate = RectActivate,
				Disactivate = RectDisactivate,
                Destroy = RectDestroy
			};

			this.MarkerPool = new Pool<ContentControl>()
			{
				Create = MarkerCreate,
				Activate = MarkerActivate,
				Disactivate = MarkerDisactivate,
                Destroy = MarkerDestroy
			};
		}

		#endregion // OnInit

		#region VisibleMarkers
		protected List<ContentControl> VisibleMarkers
		{
			get;
			set;
		}
		#endregion //VisibleMarkers

		#region VisibleRects

		protected List<Rectangle> VisibleRects
		{
			get;
			set;
		}
		#endregion //VisibleRects

		private Rectangle RectCreate()
		{
			Rectangle rect = new Rectangle() { IsHitTestVisible = false };
			this.VisibleRects.Add( rect );
			return rect;
		}

		private void RectActivate( Rectangle rect )
		{
			rect.Visibility = Visibility.Visible;
		}

		private void RectDisactivate( Rectangle rect )
		{
			rect.Visibility = Visibility.Collapsed;
		}

		private void RectDestroy( Rectangle rect )
		{
			this.VisibleRects.Remove( rect );
		}

		private ContentControl MarkerCreate()
		{
			// Each created item is a Marker, even though the pool and list are typed as
			// ContentControl.
			ContentControl c = new Marker();
			this.VisibleMarkers.Add( c );
			return c;
		}

		private void MarkerActivate( ContentControl marker )
		{
			marker.Visibility = Visibility.Visible;
		}

		private void MarkerDisactivate( ContentControl marker )
		{
			marker.Visibility = Visibility.Collapsed;
		}

		private void MarkerDestroy( ContentControl marker )
		{
			this.VisibleMarkers.Remove( marker );
		}

		#region GetLightenedBrush

		public Brush GetLightenedBrush( Brush brush )
		{
			// Passes 0.3, which lightens more than the 0.1 the other views here use; a null brush
			// is returned unchanged.
			if ( brush == null )
				return brush;

			return BrushUtil.GetLightened( brush, 0.3);
		}
		#endregion // GetLightenedBrush

		#region GetLightenedTranslucentBrush

		/// <summary>
		/// Lightens by 0.3 and then keeps 30% of the alpha: A = 255 gives Math.Round(76.5), which
		/// rounds half to even, so the result is 76. Gradient brushes have each stop scaled the
		/// same way, and null input gives null.
		/// </summary>
		public Brush GetLightenedTranslucentBrush( Brush brush )
		{
			if ( brush != null )
			{
				var brushLightened = BrushUtil.GetLightened( brush, 0.3 );
				if ( brushLightened.IsGradient )
				{
					var grad = (LinearGradientBrush)brushLightened;
					if ( grad.GradientStops != null )
					{
						for ( int i = 0; i < grad.GradientStops.Length; i++ )
						{
							var gs = grad.GradientStops[i];
							gs.Color = Color.FromArgb( (byte)Math.Round( gs.Color.A * 0.3 ), gs.Color.R, gs.Color.G, gs.Color.B );
							gs.Color = gs.Color;
						}
					}
				}
				else
				{
					brushLightened.Color = Color.FromArgb( (byte)Math.Round( ( brushLightened.Color.A & 0xff ) * 0.3 )
															, brushLightened.Color.R
															, brushLightened.Color.G
															, brushLightened.Color.B );
					brushLightened.Color = brushLightened.Color;
				}


				return brushLightened;
			}
			return null;
		}
		#endregion // GetLightenedTranslucentBrush

		#region PositionRectangle

		internal void PositionRectangle( Rectangle rectVisual, double left, double top, double width, double height )
		{
			rectVisual.Visibility = Visibility.Visible;
			rectVisual.CanvasLeft = left;
			rectVisual.CanvasTop = top;
			rectVisual.Width = width;
			rectVisual.Height = height;
		}

		#endregion // PositionRectangle

		#region PositionMarker
		/// <summary>
		/// Only moves the marker. Unlike PositionRectangle it leaves Visibility alone, so whether
		/// the marker shows depends on the pool's activate and deactivate callbacks.
		/// </summary>
		internal void PositionMarker( ContentControl markerVisual, double x, double y )
		{
			markerVisual.CanvasLeft = x;
			markerVisual.CanvasTop = y;
		}
		#endregion // PositionMarker

		#region SetupMarkerAppearanceOverride

		protected override void SetupMarkerAppearanceOverride( object item, int index )
		{
			base.SetupMarkerAppearanceOverride( item, index );

			// item must be a ContentControl whose Content is a DataContext; a null DataContext
			// leaves the marker untouched.
			ContentControl owner = (ContentControl)item;
			DataContext dc = (DataContext)owner.Content;
			if ( dc != null )
			{
				// Only an explicit ItemBrush replaces ActualItemBrush; otherwise the value already
				// there is kept.
				if ( dc.ItemBrush != null )
				{
					dc.ActualItemBrush = dc.ItemBrush;
				}
				Series ser = (Series)dc.Series;
				// The outline comes from the series only when the series has markers, but the
				// thickness is set to 0.5 in every case.
				if ( ser.HasMarkers )
				{
					dc.Outline = ser.GetActualMarkerOutlineBrush();
				}
				dc.Thickness = 0.5;
			}
		}
		#endregion // SetupMarkerAppearanceOverride

		#region RenderOverride
		protected override void RenderOverride(RenderingContext context, bool isHitContext)
		{
			base.RenderOverride(context, isHitContext);

			if ( context.ShouldRender && !isHitContext )
			{
				for (int i = 0; i < this.VisibleRects.Count; i++)
				{
					Rectangle rectangle = this.VisibleRects[i];
					if ( rectangle.Visibility == Visibility.Visible )
						context.RenderRectangle(rectangle);
				}

				// The rectangles are drawn above, so the markers render on top of them.
				if ( this.VisibleMarkers.Count > 0 )
				{
					var dataTemplatePassInfo = new DataTemplatePassInfo();
					dataTemplatePassInfo.IsHitTestRender = isHitContext;
					dataTemplatePassInfo.Context = context.GetUnderlyingContext();
					dataTemplatePassInfo.ViewportTop = this.Viewport.Top;
					dataTemplatePassInfo.ViewportLeft = this.Viewport.Left;
					dataTemplatePassInfo.ViewportWidth = this.Viewport.Width;
					dataTemplatePassInfo.ViewportHeight = this.Viewport.Height;

					// Every template receives this same pass object in both PassStarting and
					// PassCompleted.
					dataTemplatePassInfo.PassID = "ItemMarkers";

					DataTemplateRenderInfo dataTemplateRenderInfo = new Infragistics.Portable.Components.Data.DataTemplateRenderInfo();
					dataTemplateRenderInfo.IsHitTestRender = isHitContext;
					dataTemplateRenderInfo.PassInfo = dataTemplatePassInfo;
					DataTemplateMeasureInfo dataTemplateMeasureInfo = new DataTemplateMeasureInfo();
					dataTemplateMeasureInfo.PassInfo = dataTemplatePassInfo;

					// Once a template's Measure reports IsConstant, later markers skip measuring
					// and reuse the size that measure returned.
					bool isMarkerDataTemplateConstant = false;
					object underlyingContext = context.GetUnderlyingContext();

					dataTemplateMeasureInfo.Context = underlyingContext;
					dataTemplateRenderInfo.Context = underlyingContext;
					dataTemplateMeasureInfo.RenderContext = context;
					dataTemplateRenderInfo.RenderContext = context;
					var markerWidthFromDT = 0.0;
					var markerHeightFromDT = 0.0;
					// Records the templates already started, so PassStarting runs once for each
					// distinct template even when many markers share it; the same keys drive
					// PassCompleted after the loop.
					Dictionary<DataTemplate, DataTemplate> seenDataTemplates = new Dictionary<DataTemplate, DataTemplate>();

					for (int i = 0; i < this.VisibleMarkers.Count; i++)
					{
						ContentControl marker = this.VisibleMarkers[i];
						DataTemplate mct = marker.ContentTemplate;
						if ( mct != null && !seenDataTemplates.ContainsKey( mct ) )
						{
							seenDataTemplates.Add( mct, mct );
							if ( mct != null && mct.PassStarting != null )
								mct.PassStarting( dataTemplatePassInfo );
						}
						// A collapsed marker still starts its template's pass, but it is not set
						// up, measured or drawn.
						if ( marker.Visibility != Visibility.Collapsed )
						{
							this.SetupMarkerAppearance(marker, i, isHitContext);

							if ( !isMarkerDataTemplateConstant )
							{
								// Without a template Measure, the marker's own Width and Height
								// pass straight through as the available size.
								dataTemplateMeasureInfo.Data = marker.Content;
								dataTemplateMeasureInfo.Width = marker.Width;
								dataTemplateMeasureInfo.Height = marker.Height;
								if ( mct != null && mct.Measure != null )
								{
									dataTemplateMeasureInfo.Data = marker.Content;
									mct.Measure( dataTemplateMeasureInfo );
									isMarkerDataTemplateConstant = dataTemplateMeasureInfo.IsConstant;
									// Example: if the first visible marker's template measures 12
									// by 12 and reports constant, every later marker in this
									// render gets 12 by 12 without Measure being called.
									if ( isMarkerDataTemplateConstant )
									{
										markerWidthFromDT = dataTemplateMeasureInfo.Width;
										markerHeightFromDT = dataTemplateMeasureInfo.Height;
									}

								}
								dataTemplateRenderInfo.AvailableWidth = dataTemplateMeasureInfo.Width;
								dataTemplateRenderInfo.AvailableHeight = dataTemplateMeasureInfo.Height;
							}
							else
							{
								dataTemplateRenderInfo.AvailableWidth = markerWidthFromDT;
								dataTemplateRenderInfo.AvailableHeight = markerHeightFromDT;
							}

							// A finite explicit size on the marker overrides any measured size;
							// NaN or infinity means the measured or reused value stands.
							if ( !double.IsNaN( marker.Width ) && !double.IsInfinity( marker.Width ) )
							{
								dataTemplateRenderInfo.AvailableWidth = marker.Width;
							}
							if ( !double.IsNaN( marker.Height ) && !double.IsInfinity( marker.Height ) )
							{
								dataTemplateRenderInfo.AvailableHeight = marker.Height;
							}

							context.RenderContentControl( dataTemplateRenderInfo, marker );

							// The size used for rendering is stored back as the marker's actual
							// size.
							marker.ActualWidth = dataTemplateRenderInfo.AvailableWidth;
							marker.ActualHeight = dataTemplateRenderInfo.AvailableHeight;
						}
					}

					// Each distinct template is told the pass has ended only after all markers are
					// drawn.
					foreach ( var key in seenDataTemplates.Keys )
					{
						if ( key != null && key.PassCompleted != null )
							key.PassCompleted( dataTemplatePassInfo );
					}
				}
			}
		}
		#endregion	//RenderOverride

		#region ExportViewShapes

		protected internal override void ExportViewShapes(object svd)
		{
			base.ExportViewShapes(svd);

			// Rectangles and markers are exported whatever their visibility, with rectangles under
			// the "catItemRect" label.
			for (int i = 0; i < this.VisibleRects.Count; i++)
			{
				this.Model.SeriesVisualDataManager.ExportRectangleData(svd, this.VisibleRects[i], "catItemRect", "Main", "CategoryItem");
			}

            for (int i = 0; i < this.VisibleMarkers.Count; i++)
            {
                this.Model.SeriesVisualDataManager.ExportMarkerVisualDataFromMarker(this.Model, svd, this.VisibleMarkers[i]);
            }
		}
		#endregion // ExportViewShapes
		#endregion // Methods
	}
}
