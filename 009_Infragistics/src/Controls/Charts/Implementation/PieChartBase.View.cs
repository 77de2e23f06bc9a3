using System;
using System.Collections.Generic;
using Infragistics;
using Infragistics.Portable;
using Infragistics.Portable.Charts.VisualData;
using Infragistics.Portable.Components;
using Infragistics.Portable.Components.Data;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Components.UI.Controls;
using Infragistics.Portable.Graphics;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Graphics.Shapes;
using Infragistics.Portable.Input;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts.Implementation
{
	/// <summary>
	/// Represents a class that can be used as base for different pie charts.
	/// </summary>
	internal class PieChartBaseView
	{
		private bool _dirty;

		// margin for each label.
		internal const double TEXT_MARGIN = 0;

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the PieChartBaseView class.
		/// </summary>
		public PieChartBaseView(PieChartBase model)
		{
			this.Model = model;
			this.ViewManager = new PieChartViewManager(this);
		}

		/// <summary>
		/// Represents Parent model.
		/// </summary>
		[Weak]
		protected internal PieChartBase Model { get; set; }

		#endregion

		#region Properties

		/// <summary>
		/// Initialization logic.
		/// </summary>
		public virtual void OnInit()
		{
			this.ToolTipContext = new PieSliceDataContext() { Series = this.Model };

			this.Viewport = Rect.Empty;

			this.Slices = new List<Slice>();
			this.Labels = new List<PieLabel>();

			this.Model.LegendItemTemplate = new DataTemplate()
			{
				Render = PieLegendTemplates.PieLegendItemRender,
				Measure = PieLegendTemplates.DefaultLegendItemMeasure
			};

			this.Model.LegendItemBadgeTemplate = new DataTemplate()
			{
				Render = PieLegendTemplates.PieBadgeTemplate,
				Measure = PieLegendTemplates.LegendItemBadgeMeasure
			};


			this.ViewManager.InitializeScalingRatio();
		}
		
		internal void SetDefaultBrushes()
		{
			PieChartStyleInfo defaultStyle = this.ViewManager.GetDefaultStyle();

			if ( null == this.Model.Brushes )
			{
				this.Model.Brushes = defaultStyle.Brushes;
			}

			if ( null == this.Model.Outlines )
			{
				this.Model.Outlines = defaultStyle.Outlines;
			}

			if ( null == this.Model.SelectedStyle )
			{
				this.Model.SelectedStyle = 
					new Style() 
				{ 
					Fill = defaultStyle.SelectedBrush, 
					Stroke = defaultStyle.SelectedOutlineBrush, 
					StrokeThickness = defaultStyle.SelectedOutlineThickness,
					Opacity = defaultStyle.SelectedOpacity
				};
			}

			this.StyleInfo = defaultStyle;

			if ( null != this.Model.TextStyle ) 
			{
				this.StyleInfo.Font = this.Model.GetFontInfo();
			}		
		}

		public void OnAttachedToUI()
		{
			this.ViewManager.OnAttachedToUI();
		}

		public void OnDetachedFromUI()
		{
			this.ViewManager.OnDetachedFromUI();
		}

		/// <summary>
		/// Gets or sets the font brush.
		/// </summary>
		[WFSuppressWidgetMember]
		[JAVASuppressWidgetMember]
		public Infragistics.Portable.Graphics.Media.Brush FontBrush { get; set; }

		[WFSuppressWidgetMember]
		[JAVASuppressWidgetMember]
		public PieChartStyleInfo StyleInfo { get; set; }

		/// <summary>
		/// Gets or sets the background rendering context.
		/// </summary>
		protected Infragistics.Portable.RenderingContext BackgroundContext { get; set; }

		/// <summary>
		/// Gets or sets the main rendering context.
		/// </summary>
		protected Infragistics.Portable.RenderingContext MainContext { get; set; }

		/// <summary>
		/// Gets or sets the label rendering context.
		/// </summary>
		protected Infragistics.Portable.RenderingContext LabelContext { get; set; }

		/// <summary>
		/// Gets or sets the overlay rendering context.
		/// </summary>
		protected Infragistics.Portable.RenderingContext OverlayContext { get; set; }

		protected internal PieChartViewManager ViewManager { get; set; }

		internal void OnContainerProvided( object container )
		{
			if ( container == null )
			{
				this._dirty = false;
				this.ViewManager.OnContainerProvided( null );
				this.BackgroundContext = null;
				this.MainContext = null;
				this.LabelContext = null;
				this.OverlayContext = null;
				return;
			}

			this.ViewManager.OnContainerProvided( container );
			this.BackgroundContext = this.ViewManager.BackgroundContext;
			this.MainContext = this.ViewManager.MainContext;
			this.LabelContext = this.ViewManager.LabelContext;
			this.OverlayContext = this.ViewManager.OverlayContext;
		}

		internal Rect GetContainerRect()
		{
			return this.Viewport;
		}

		internal Point GetContainerOffsets()
		{
			return this.ViewManager.GetContainerOffsets();
		}

		internal void Resize()
		{
			this.Viewport = this.ViewManager.Resize();
			this.Model.OnSizeUpdated();
		}

		protected internal Rect Viewport { get; set; }

		protected virtual void MakeDirty()
		{
			if ( !this._dirty )
			{
				this._dirty = true;
				// Coalesces repeated change requests into one queued render; the flag stays set
				// until Undirty runs, so further calls before then queue nothing.
				this.ViewManager.QueueWork( Undirty );
			}
		}

		private void Undirty()
		{
			// The flag can already be cleared by Flush or by a null container, in which case the
			// queued work does nothing.
			if ( this._dirty )
			{
				this._dirty = false;
				this.Render();
			}
		}

		/// <summary>
		/// Rectangle covered by the last rendering. 
		/// </summary>
		private Rect _renderedRect = Rect.Empty;

		protected void Render()
		{
			this.EnsureContextFont();
			this.ViewManager.EnsureCorrectSize(this.Viewport.Width, this.Viewport.Height);

			// Each layer that will render is scaled by the pixel ratio and then has the area of
			// the previous render cleared, so stale pixels of the old size are removed before
			// RenderOverride draws.
			if ( null != OverlayContext && this.OverlayContext.ShouldRender )
			{
				// Save is only called when the ratio is not 1, and the matching Restore further
				// down has the same condition, so the context's save stack stays balanced.
				if ( this.Model.ActualPixelScalingRatio != 1.0 )
				{
					this.OverlayContext.Save();
					this.OverlayContext.Scale( this.Model.ActualPixelScalingRatio, this.Model.ActualPixelScalingRatio );
				}
				if ( !this._renderedRect.IsEmpty )
				{
					this.OverlayContext.ClearRectangle( this._renderedRect.Left, this._renderedRect.Top, this._renderedRect.Width, this._renderedRect.Height );
				}
			}
			if ( null != LabelContext && this.LabelContext.ShouldRender )
			{
				if ( this.Model.ActualPixelScalingRatio != 1.0 )
				{
					this.LabelContext.Save();
					this.LabelContext.Scale( this.Model.ActualPixelScalingRatio, this.Model.ActualPixelScalingRatio );
				}
				if ( !this._renderedRect.IsEmpty )
				{
					this.LabelContext.ClearRectangle( this._renderedRect.Left, this._renderedRect.Top, this._renderedRect.Width, this._renderedRect.Height );
				}
			}
			if ( null != MainContext && this.MainContext.ShouldRender )
			{
				if ( this.Model.ActualPixelScalingRatio != 1.0 )
				{
					this.MainContext.Save();
					this.MainContext.Scale( this.Model.ActualPixelScalingRatio, this.Model.ActualPixelScalingRatio );
				}
				if ( !this._renderedRect.IsEmpty )
				{
					this.MainContext.ClearRectangle( this._renderedRect.Left, this._renderedRect.Top, this._renderedRect.Width, this._renderedRect.Height );
				}
			}
			if ( null != BackgroundContext && this.BackgroundContext.ShouldRender )
			{
				if ( this.Model.ActualPixelScalingRatio != 1.0 )
				{
					this.BackgroundContext.Save();
					this.BackgroundContext.Scale( this.Model.ActualPixelScalingRatio, this.Model.ActualPixelScalingRatio );
				}
				if ( !this._renderedRect.IsEmpty )
				{
					this.BackgroundContext.ClearRectangle( this._renderedRect.Left, this._renderedRect.Top, this._renderedRect.Width, this._renderedRect.Height );
				}
			}

			this.RenderOverride();

			// Restore runs under the same ratio condition as Save above, so every saved state is
			// popped here.
			if ( this.Model.ActualPixelScalingRatio != 1.0 )
			{
				if ( null != OverlayContext && this.OverlayContext.ShouldRender )
				{
					this.OverlayContext.Restore();
				}
				if ( null != LabelContext && this.LabelContext.ShouldRender )
				{
					this.LabelContext.Restore();
				}
				if ( null != MainContext && this.MainContext.ShouldRender )
				{
					this.MainContext.Restore();
				}
				if ( null != BackgroundContext && this.BackgroundContext.ShouldRender )
				{
					this.BackgroundContext.Restore();
				}
			}
		}

		protected virtual void RenderOverride()
		{
			// Records this viewport so the next Render clears exactly the area drawn now, even if
			// the viewport changes in between.
			this._renderedRect = this.Viewport;

			if ( null != MainContext && this.MainContext.ShouldRender )
			{
				// Unselected slices are drawn first so that selected slices, drawn afterwards,
				// paint over their shared edges.
				this.RenderUnselectedSlices();
				this.RenderSelectedSlices();
			}

			if ( null != LabelContext && this.LabelContext.ShouldRender )
			{
				FontInfo fontInfo = this.StyleInfo.Font;
				if ( null != this.Model.TextStyle ) 
				{
					fontInfo = this.Model.GetFontInfo();
				}		
				this.LabelContext.SetFontInfo( fontInfo );

				foreach ( PieLabel label in Labels )
				{
					if ( label.Visibility == Visibility.Visible )
					{
						TextBlock block = (TextBlock)label.Label;

						if ( null != block )
						{
							// An explicit slice foreground wins; otherwise the brush depends on
							// whether the label sits inside the slice or outside it, so the text
							// contrasts with what lies behind it.
							if ( null == label.Slice.Foreground )
							{
								if ( label.Slice.LabelInside )
								{
									block.Fill = this.StyleInfo.InnerFontBrush;
								}
								else
								{
									block.Fill = this.StyleInfo.OuterFontBrush;
								}
							}
							else 
							{
								block.Fill = label.Slice.Foreground;
							}
							LabelContext.RenderTextBlock( block );
						}

						// Leader lines take the slice's background colour, unless the slice style
						// sets a fill; that fill is read by applying the style to a scratch path.
						Brush color = label.Slice.Background;
						if ( label.Slice.Style != null )
						{
							Path style = new Path();
							this.MainContext.ApplyStyle(style, label.Slice.Style);
							if ( style.Fill != null )
							{
								color = style.Fill;
							}
						}

						// Only one leader line form is drawn, chosen by LeaderLineType; the other
						// field may be null after UpdateLabelLeaderLine.
						if ( this.Model.LeaderLineType != LeaderLineType.Line && label.LeaderLinePath != null )
						{
							label.LeaderLinePath.Stroke = color;
							label.LeaderLinePath.StrokeThickness = DeviceUtils.ToPixelUnits(1.0);
							if ( this.Model.LeaderLineStyle != null )
							{
								this.LabelContext.ApplyStyle(label.LeaderLinePath, this.Model.LeaderLineStyle);
							}
							this.LabelContext.RenderPath( label.LeaderLinePath );
						}

						if ( this.Model.LeaderLineType == LeaderLineType.Line && label.LeaderLine != null )
						{
							label.LeaderLine.Stroke = color;
							label.LeaderLine.StrokeThickness = DeviceUtils.ToPixelUnits(1.0);
							if ( this.Model.LeaderLineStyle != null )
							{
								this.LabelContext.ApplyStyle(label.LeaderLine, this.Model.LeaderLineStyle);
							}
							this.LabelContext.RenderLine( label.LeaderLine );
						}
					}
				}
			}
		}

		private void RenderSlice( Slice slice )
		{
			if ( slice.Visibility != Visibility.Visible ) return;
			Path slicePath = slice.View.GetSlicePath();
			// Starts from the default brushes, then overrides them in increasing priority: slice
			// background and border, then the slice style.
			this.ViewManager.SetDefaultSliceBrushes(slicePath); 
			slicePath.StrokeThickness = 1;
			slicePath.Opacity = slice.Opacity;
			if( slice.Background != null)
			{
				slicePath.Fill = slice.Background;
			}
			if( slice.BorderBrush != null)
			{
				slicePath.Stroke = slice.BorderBrush;
			}
			if( slice.Style != null )
			{
				this.MainContext.ApplyStyle(slicePath, slice.Style);
			}
			// A transform is applied around this one path only; Save and Restore keep it from
			// carrying over to the next slice.
			if( slicePath.RenderTransform != null )
			{
				this.MainContext.Save();
				this.MainContext.ApplyTransform(slicePath.RenderTransform);
			}

			// The brushes are captured before CenterRadialBrushes may replace them, so they can be
			// put back after drawing.
			Brush oldFill = slicePath.Fill;
			Brush oldStroke = slicePath.Stroke;
			bool centerBrush = this.CenterRadialBrushes(slice, slicePath, this.MainContext);
			this.MainContext.RenderPath(slicePath);

			if (centerBrush)
			{
				slicePath.Fill = oldFill;
				slicePath.Stroke = oldStroke;
			}

			if( slicePath.RenderTransform != null )
			{
				this.MainContext.Restore();
			}
		}

		private void RenderUnselectedSlices()
		{
			foreach ( Slice slice in this.Slices )
			{
				if ( !slice.IsSelected )
				{
					this.RenderSlice( slice );
				}
			}
		}

		private void RenderSelectedSlices()
		{
			foreach ( Slice slice in this.Slices )
			{
				if ( slice.IsSelected )
				{
					this.RenderSlice( slice );
				}
			}
		}

		private bool CenterRadialBrushes( Slice slice, Path slicePath, RenderingContext context )
		{
			return false;
		}

		public void CanvasMouseMove( Point p, bool onMouseMove, bool isFinger )
		{
			Slice oldActiveSlice = ActiveSlice;

			this.UpdateActiveSlice( p );
			
			if (ActiveSlice == null && oldActiveSlice != null)
			{
				MouseEventArgs args = new MouseEventArgs() { Position = p };
				// ActiveSlice is null in this branch, so the leave notification passes the slice
				// that was left.
				this.Model.ItemMouseLeft( oldActiveSlice, args );
			}
			else if (ActiveSlice != null)
			{
				MouseEventArgs args = new MouseEventArgs() { Position = p };
				this.Model.ItemMouseMoved( ActiveSlice, args );
			}
		}

		public void CanvasMouseLeave( Point p )
		{
			Slice oldActiveSlice = ActiveSlice;

			this.UpdateActiveSlice( p );

			MouseEventArgs args = new MouseEventArgs()
			                      	{
			                      		Position = p
			                      	};
			// The slice active before the move is reported, which may be null if the pointer was
			// not over a slice.
			this.Model.ItemMouseLeft( oldActiveSlice, args );
		}

		public void CanvasMouseDown( Point p )
		{
			this.UpdateActiveSlice( p );
		}

		public void CanvasMouseUp( Point p )
		{
			HandleSliceClick( p );
		}

		private void HandleSliceClick( Point p )
		{
			MouseButtonEventArgs args = new MouseButtonEventArgs() { Position = p };
			// Without a label hit, handled stays true, so a click on a slice still raises
			// SliceClicked.
			bool handled = true;

			PieLabel clickedLabel = null;
			foreach ( PieLabel label in this.Labels )
			{
				if ( label.Bounds.Contains( p ) )
				{
					clickedLabel = label;
					handled = this.Model.LabelClicked( label.Slice, args );
					break;
				}
			}

			this.UpdateActiveSlice( p );
			// A label click outside every slice is reported as a click on that label's slice,
			// unless LabelClicked returned false.
			if ( ( ActiveSlice == null ) && handled && clickedLabel != null )
			{
				this.Model.SliceClicked( clickedLabel.Slice, args );
			}
			else if ( ( ActiveSlice != null ) && handled )
			{
				this.Model.SliceClicked( ActiveSlice, args );
			}
		}

		protected Slice ActiveSlice { get; set; }
        
		/// <summary>
		/// The first visible slice in list order that contains the point wins, so overlapping
		/// slices resolve by order in Slices.
		/// </summary>
		private void UpdateActiveSlice( Point p )
		{
			this.ActiveSlice = null;
			for ( int i = 0; i < this.Slices.Count; i++ )
			{
				if ( this.Slices[ i ].Visibility == Visibility.Visible && this.Slices[ i ].ContainsPoint( p ) )
				{
					this.ActiveSlice = this.Slices[ i ];
					break;
				}
			}
		}
        
		internal bool IsOverLabel( Point p )
		{
			foreach ( PieLabel label in this.Labels )
			{
				if ( label.Bounds.Contains( p ) )
				{
					return true;
				}
			}
			return false;
		}

		internal bool IsOverSlice( Point p ) 
		{
			for ( int i = 0; i < this.Slices.Count; i++ )
			{
				if ( this.Slices[ i ].Visibility == Visibility.Visible && this.Slices[ i ].ContainsPoint( p ) )
				{
					return true;
				}
			}
			return false;
		}

		internal bool IsOverLabelOrSlice( Point p )
		{
			return ( this.IsOverLabel( p ) || this.IsOverSlice( p ) );
		}

		#endregion

		#region Slices

		private void SizeUpdated()
		{
			this.Model.OnSizeUpdated();
		}

		#region ToolTips

		internal void CloseToolTip()
		{
			this.HideTooltip();
		}

		internal void UpdateToolTip( object item, object args )
		{

			MouseEventArgs e = (MouseEventArgs)args;
			this.UpdateToolTip( e.Position, item, args );
		}

		#endregion

		protected List<Slice> Slices { get; set; }

		internal Slice SliceCreate()
		{
			Slice slice = new Slice();
			slice.Owner = this.Model;
			this.Slices.Add( slice );
			return slice;
		}

		internal void SliceActivate( Slice slice )
		{
			slice.Visibility = Visibility.Visible;
		}

		internal void SliceDisactivate( Slice slice )
		{
			slice.Visibility = Visibility.Collapsed;
		}

		internal void SliceDestroy( Slice slice )
		{
			slice.Owner = null;
			this.Slices.Remove( slice );
		}

		protected List<PieLabel> Labels { get; set; }

		internal PieLabel LabelCreate()
		{
			PieLabel label = new PieLabel();

			if ( this.Model.LeaderLineType == LeaderLineType.Line )
			{
				label.LeaderLine = new Line();
			}
			else
			{
				label.LeaderLinePath = new Path();

				PathGeometry pathGeometry = new PathGeometry();

				// The leader line path is one figure holding one Bezier segment; code that updates
				// it later relies on that shape.
				pathGeometry.Figures.Add( new PathFigure() );

				pathGeometry.Figures[ 0 ].Segments.Add( new BezierSegment() );

				label.LeaderLinePath.Data = pathGeometry;
			}

			this.Labels.Add( label );
			return label;
		}

		internal void LabelActivate( PieLabel label )
		{
			label.Visibility = Visibility.Visible;
		}

		internal void LabelDisactivate( PieLabel label )
		{
			label.Visibility = Visibility.Collapsed;
		}

		internal void LabelDestroy( PieLabel label )
		{
			this.Labels.Remove( label );
		}

		internal void UpdateLabelLeaderLine( PieLabel label )
		{
			// Objects are rebuilt only when LeaderLineType no longer matches the one that exists;
			// otherwise the current line or path is kept.
			if ( ( this.Model.LeaderLineType != LeaderLineType.Line && label.LeaderLinePath != null ) ||
			     ( this.Model.LeaderLineType == LeaderLineType.Line && label.LeaderLine != null ) )
			{
				return;
			}

			if ( this.Model.LeaderLineType == LeaderLineType.Line )
			{
				label.LeaderLinePath = null;
				label.LeaderLine = new Line();
			}
			else
			{
				label.LeaderLine = null;
				label.LeaderLinePath = new Path();

				PathGeometry pathGeometry = new PathGeometry();

				PathFigure figure = new PathFigure();
				// A NaN start point marks the new path as not yet positioned.
				figure.StartPoint = new Point( double.NaN, double.NaN );

				pathGeometry.Figures.Add( figure );

				pathGeometry.Figures[ 0 ].Segments.Add( new BezierSegment() );

				label.LeaderLinePath.Data = pathGeometry;
			}
		}

		internal void SetSliceAppearance( Slice slice )
		{
			// The others-category style takes priority over the selected style; index brushes are
			// still set beneath it for properties the style leaves out.
			if ( null != this.Model.OthersCategoryStyle && slice.IsOthersSlice )
			{
				slice.Background = GetBrushFromIndex(slice.Index);
				slice.BorderBrush = GetOutlineFromIndex(slice.Index);

				slice.Style = this.Model.OthersCategoryStyle;
				return;
			}

			if ( slice.IsSelected && this.Model.AllowSliceSelection && null != this.Model.SelectedStyle )
			{
				slice.Style = this.Model.SelectedStyle;
				return;
			}

			slice.Style = null;

			slice.Background = GetBrushFromIndex(slice.Index);
			slice.BorderBrush = GetOutlineFromIndex(slice.Index);

		}

		private Brush GetBrushFromIndex(int index)
		{
			if (Model.Brushes != null && index >= 0 && Model.Brushes.Count > 0)
			{
				// Brushes cycle by index; for example, with 4 brushes, slice index 6 gets brush 2.
				// A negative index, or no brushes, gives null.
				return Model.Brushes[index % (Model.Brushes.Count)];
			}

			return null;
		}

		private Brush GetOutlineFromIndex(int index)
		{
			if (Model.Outlines != null && index >= 0 && Model.Outlines.Count > 0)
			{
				return Model.Outlines[index % (Model.Outlines.Count)];
			}

			return null;
		}

		internal object GetLabel( Slice slice )
		{
			if ( slice == null || slice.Label == null )
			{
				// With no slice or label, the label member path itself is returned in place of a
				// text.
				return this.Model.LabelMemberPath;
			}

			object label = slice.Label.Label;
			if ( label is TextBlock )
			{
				return ( (TextBlock)label ).Text;
			}
			return label;
		}

		internal double GetDesiredWidth( object element )
		{
			TextBlock block = element as TextBlock;
			if ( null != block && block.Text != null && null != this.LabelContext )
			{
				// Width can only be measured once a label context exists; before then it is 0.
				return this.LabelContext.MeasureTextBlockWidth( block ) + TEXT_MARGIN;
			}

			return 0;
		}

		internal void UpdateCurrentFontHeight()
		{
			this.FontHeight = Infragistics.Portable.FontUtil.GetCurrentFontHeight(this.ViewManager.GetOwnerFont());
		}

		public double FontHeight { get; set; }

		internal double GetDesiredHeight( object element )
		{
		    // Every label gets the same height, the current font height, whatever its text.
		    return this.FontHeight + TEXT_MARGIN;
		}

		internal Rect GetLabelBounds( PieLabel label )
		{
			object labelContent = label.Label;
			if ( labelContent is TextBlock )
			{
				double desiredWidth = this.GetDesiredWidth( labelContent );
				double desiredHeight = this.GetDesiredHeight( labelContent );
				return new Rect( 0, 0, desiredWidth, desiredHeight );
			}
			return Rect.Empty;
		}

		internal Size UpdatePieViewport()
		{
			return new Size( this.Viewport.Width, this.Viewport.Height );
		}

		internal void UpdateLabelPosition( PieLabel label, double x, double y )
		{
			TextBlock element = label.Label as TextBlock;
			if ( null != element )
			{
				element.CanvasLeft = x;
				element.CanvasTop = y;
			}

			this.MakeDirty();
		}

		internal void UpdateToolTipContent( object toolTip )
		{
			this.UpdateToolTipValue( toolTip );
		}

		internal void UpdateView()
		{
			this.MakeDirty();
		}

		internal void LabelPreMeasure()
		{
			this.EnsureContextFont();
		}

		private void EnsureContextFont()
		{
			FontInfo fontInfo = this.StyleInfo.Font;
			if ( null != this.Model.TextStyle ) 
			{
				fontInfo = this.Model.GetFontInfo();
			}		
					
			if ( null != this.LabelContext )
			{
				this.LabelContext.SetFontInfo( fontInfo );
			}
		}

		internal void OnContainerResized( double width, double height )
		{
			this.ViewManager.OnContainerResized( width, height );
		}

		internal void NotifyContainerResized()
		{
			this.ViewManager.NotifyContainerResized();
		}

		#endregion

		protected Point ToolTipPosition { get; set; }

		protected object ToolTipItem { get; set; }

		protected bool ToolTipVisible { get; set; }

		protected PieSliceDataContext ToolTipContext { get; set; }

		internal void HideTooltip()
		{
			if ( this.ToolTipVisible )
			{
				this.ToolTipVisible = false;

				this.ViewManager.HideTooltip( this.ToolTipContext );
			}
		}

		internal void UpdateToolTipValue( object p )
		{
			this.ViewManager.UpdateTooltipValue( p );
		}

		internal void UpdateToolTip( Point pt, object item, object data )
		{
			this.ToolTipVisible = true;
			this.ToolTipPosition = pt;

			if ( item == null )
			{
				this.ToolTipItem = null;
				ToolTipContext.Item = null;
			}
			else
			{
				this.ToolTipItem = ((Slice)item).DataContext;
				ToolTipContext.Item = ((Slice)item).DataContext;
			}

			Point containerOffset = this.Model.GetContainerOffsets();
			// The tooltip is placed 15 units right of and below the pointer, shifted by the
			// container offset; for example, pointer (100, 40) with offset (10, 0) gives (125,
			// 55).
			Point offset = new Point( pt.X + 15 + containerOffset.X, pt.Y + 15 + containerOffset.Y );

			PieSliceDataContext dataContext = ToolTipContext;
			this.ViewManager.UpdateTooltipPosition( offset, dataContext );
		}

		internal void StyleUpdated()
		{
			this.SetDefaultBrushes();
			this.UpdateCurrentFontHeight();

			this.Model.RenderChart();
		}
		
		internal void OnIsSurfaceInteractionDisabledChanged()
		{
			ViewManager.OnIsSurfaceInteractionDisabledChanged(Model.IsSurfaceInteractionDisabled);
		}

		internal object GetContainer()
		{
			return this.ViewManager.GetContainer();
		}

		/// <summary>
		/// Renders at once if a render is still pending, instead of waiting for the queued work.
		/// </summary>
		internal void Flush()
		{
			if ( this._dirty )
			{
				this.Undirty();
			}
		}

		internal bool Ready()
		{
			return ( this.GetContainer() != null );
		}
		
		public void ExportViewData( PieChartVisualData visualData )
		{
			this.ViewManager.ExportViewData(visualData);
		}
		
		public bool IsValid()
		{
			return true;
		}
		
		public void PreRender()
		{
		}
		
		internal Infragistics.Portable.Graphics.Media.Brush GetActualBackground(Slice slice)
		{
			Infragistics.Portable.Graphics.Media.Brush result = this.ViewManager.GetStyleBackground(slice.Style);
			if (result != null)
			{
				return result;
			}
			else
			{
				return slice.Background;
			}
		}
		
		internal Infragistics.Portable.Graphics.Media.Brush GetActualOutline(Slice slice)
		{
			Infragistics.Portable.Graphics.Media.Brush result = this.ViewManager.GetStyleOutline(slice.Style);
			if (result != null)
			{
				return result;
			}
			else
			{
				return slice.BorderBrush;
			}
		}

		internal double GetActualOutlineThickness(Slice slice)
		{
			return this.ViewManager.GetStyleOutlineThickness(slice.Style);
		}
		
		internal double GetStrokeThicknessFromStyle(Style style)
		{
			return this.ViewManager.GetStyleOutlineThickness(style);
		}
		
		internal double GetUnselectedStrokeThickness()
		{
			foreach (Slice itSlice in this.Slices)
			{
				if (!itSlice.IsSelected)
				{
					return itSlice.StrokeThickness;
				}
			}
			// NaN means every slice is selected or there are no slices.
			return double.NaN;
		}
		
		public void PixelScalingRatioChanged()
		{
			this.ViewManager.PixelScalingRatioChanged();
			this.MakeDirty();
		}
		
		public object GetOriginalEvent(object args)
		{
			return this.ViewManager.EventProxy.OriginalEvent;
		}
	}

	[DontObfuscate]
	[WFWidget]
	internal class PieSliceDataContext : DataContext
	{
		[XamSuppressWidgetMember]
		[WFSuppressWidgetMember]
		[TSSuppressWidgetMember]
		[Weak] 
		public Slice Slice { get; set; }

		public double PercentValue { get; set; }

		public bool IsOthersSlice { get; set; }
	}
}
