/*
 * Draws the category highlight layer as pooled rectangles that take no part in hit testing. The
 * pool's create and destroy callbacks add rectangles to VisibleRects and remove them from it,
 * while activate and deactivate only toggle visibility, so the list also holds collapsed
 * rectangles. RenderOverride draws only the visible ones, but ExportViewShapes walks the whole
 * list. PositionRectangle places and shows a rectangle, and two helpers derive highlight brushes
 * from a series brush. VisibleRects is allocated in the constructor so it exists before OnInit
 * builds the pool whose create callback appends to it.
 */
using System;
using System.Collections.Generic;
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable.Graphics.Shapes;
using Infragistics.Portable.Graphics.Media;

using System.ComponentModel;
using Infragistics.Portable;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Components;
using Infragistics.Portable.Components.Data;
using Infragistics.Portable.Primitives;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts.Implementation
{
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal class CategoryHighlightLayerView : AnnotationLayerView
	{
		#region Constructor

		public CategoryHighlightLayerView( CategoryHighlightLayer model ) : base( model )
		{
			this.HighlightModel = model;

			this.VisibleRects = new List<Rectangle>();
		}

		#endregion // Constructor

		#region Properties

		#region HighlightModel
		[Weak]
		protected CategoryHighlightLayer HighlightModel
		{
			get;
			set;
		}
		#endregion // HighlightModel

		#region RectPool

		protected internal Pool<Rectangle> RectPool { get; set; }

		#endregion // RectPool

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
		}

		#endregion // OnInit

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
			// Removing the rectangle here is what stops a destroyed rectangle from being drawn or
			// exported again.
			this.VisibleRects.Remove( rect );
		}

		#region GetLightenedBrush

		public Brush GetLightenedBrush( Brush brush )
		{
			// A null brush comes back unchanged; otherwise 0.1 is passed as the factor to
			// BrushUtil.GetLightened.
			if ( brush == null )
				return brush;

			return BrushUtil.GetLightened( brush, 0.1 );
		}
		#endregion // GetLightenedBrush

		#region GetLightenedTranslucentBrush

		/// <summary>
		/// Lightens with a factor of 0.3, then keeps a fifth of the alpha: an opaque color with A =
		/// 255 becomes Math.Round(51.0) = 51, while R, G and B keep the lightened values. Gradient
		/// brushes have every stop scaled the same way, and a null brush gives null.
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
							gs.Color = Color.FromArgb( (byte)Math.Round( gs.Color.A * 0.2 ), gs.Color.R, gs.Color.G, gs.Color.B );
							gs.Color = gs.Color;
						}
					}
				}
				else
				{
					brushLightened.Color = Color.FromArgb( (byte)Math.Round( brushLightened.Color.A * 0.2 ), brushLightened.Color.R, brushLightened.Color.G, brushLightened.Color.B );
					brushLightened.Color = brushLightened.Color;
				}


				return brushLightened;
			}
			return null;
		}
		#endregion // GetLightenedTranslucentBrush

		#region PositionRectangle

		/// <summary>
		/// Sets Visible as well as position and size, so a rectangle placed here shows even if it
		/// was collapsed before.
		/// </summary>
		public void PositionRectangle( Rectangle rectVisual, double left, double top, double width, double height )
		{
			rectVisual.Visibility = Visibility.Visible;
			rectVisual.CanvasLeft = left;
			rectVisual.CanvasTop = top;
			rectVisual.Width = width;
			rectVisual.Height = height;
		}

		#endregion // PositionRectangle

		#region RenderOverride
		protected override void RenderOverride(RenderingContext context, bool isHitContext)
		{
			base.RenderOverride(context, isHitContext);

			// Nothing from this layer is drawn into the hit-test pass.
			if ( context.ShouldRender && !isHitContext )
			{
				for (int i = 0; i < this.VisibleRects.Count; i++)
				{
					Rectangle rectangle = this.VisibleRects[i];
					if ( rectangle.Visibility == Visibility.Visible )
						context.RenderRectangle(rectangle);
				}
			}
		}
		#endregion	//RenderOverride

		#region ExportViewShapes

		protected internal override void ExportViewShapes(object svd)
		{
			base.ExportViewShapes(svd);

			// Every rectangle in the list is exported under the "cihRect" label, whether visible
			// or collapsed.
			for (int i = 0; i < this.VisibleRects.Count; i++)
			{
				this.Model.SeriesVisualDataManager.ExportRectangleData(svd, this.VisibleRects[i], "cihRect", "Main", "CategoryItem");
			}
		}
		#endregion // ExportViewShapes

		#endregion // Methods
	}
}
