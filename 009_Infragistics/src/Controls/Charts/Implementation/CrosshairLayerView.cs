/*
 * Draws the crosshair layer as lines held in a pool of Path objects. The pool's create and destroy
 * callbacks add lines to VisibleLines and remove them, while activate and deactivate only toggle
 * visibility, so the list also holds collapsed lines. SetLineHeight gives a line a horizontal
 * geometry, RenderOverride draws the visible lines outside hit testing, and ExportViewShapes
 * writes out every line in the list.
 */
using System.Collections.Generic;
using Infragistics.Portable.Graphics.Shapes;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable;

using Infragistics.Portable.Components.Shapes;
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Runtime;
namespace Infragistics.Controls.Charts.Implementation
{
	internal class CrosshairLayerView : AnnotationLayerView
	{
		#region Constructor

		public CrosshairLayerView( CrosshairLayer model ) : base( model )
		{
			this.CrosshairModel = model;
			// Created here so the list exists before OnInit builds the pool that appends to it.
			this.VisibleLines = new List<Path>();
		}

		#endregion // Constructor

		#region Properties

		#region CrosshairModel
		[Weak]
		protected CrosshairLayer CrosshairModel
		{
			get;
			set;
		}
		#endregion // CrosshairModel

		#region LinePool

		protected internal Pool<Path> LinePool { get; set; }

		#endregion // LinePool

		#region VisibleLines

		protected List<Path> VisibleLines
		{
			get;
			set;
		}
		#endregion //VisibleLines


		#endregion // Properties

		#region Methods

		#region OnInit

		public override void OnInit()
		{
			base.OnInit();

			// initialize pools for the lines
			this.LinePool = new Pool<Path>()
			{
				Create = LineCreate,
				Activate = LineActivate,
				Disactivate = LineDisactivate,
                Destroy = LineDestroy
			};
		}

		#endregion // OnInit

		private Path LineCreate()
		{
            Path p = new Path();
            p.RenderTransform = new Infragistics.Portable.Graphics.Media.TranslateTransform();
			this.VisibleLines.Add(p);
			return p;
		}

		private void LineActivate( Path line )
		{
			line.Visibility = Visibility.Visible;
		}

		private void LineDisactivate( Path line )
		{
			line.Visibility = Visibility.Collapsed;
		}

		private void LineDestroy( Path line )
		{
			this.VisibleLines.Remove( line );
		}

		/// <summary>
		/// The geometry is rebuilt only when there is none yet or the height, left or right end moves. A
		/// call that changes nothing keeps the old line.
		/// </summary>
		public void SetLineHeight( Path line, double y, double left, double right )
		{
			var geometry = line.Data as LineGeometry;
			// Only StartPoint.Y is compared, because this method always writes the same y to both
			// ends. Example: a second call with y = 40, left = 0 and right = 300 after identical
			// values keeps the old geometry.
			if ( line.Data == null || 
				geometry.EndPoint.X != right ||
				geometry.StartPoint.X != left ||
				geometry.StartPoint.Y != y )
			{

				LineGeometry lineG = new LineGeometry()
				{
					StartPoint = new Infragistics.Portable.Point( left, y ),
					EndPoint = new Infragistics.Portable.Point( right, y )
				};

				line.Data = lineG;
			}
		}

		public Brush GetLightenedBrush( Brush brush )
		{
			// A null brush comes back unchanged; otherwise 0.1 is passed to
			// BrushUtil.GetLightened.
			if ( brush == null )
				return brush;

			return BrushUtil.GetLightened( brush, 0.1 );
		}

		#region RenderOverride
		protected override void RenderOverride(RenderingContext context, bool isHitContext)
		{
			base.RenderOverride(context, isHitContext);

			// The hit-test pass draws none of these lines.
			if ( context.ShouldRender && !isHitContext )
			{
				for (int i = 0; i < this.VisibleLines.Count; i++)
				{
					Path line = this.VisibleLines[i];
					if ( line.Visibility == Visibility.Visible )
						context.RenderPath(line);
				}
			}
		}
		#endregion //RenderOverride


		#region ExportViewShapes

		internal protected override void ExportViewShapes(object svd)
		{
			base.ExportViewShapes(svd);

			// Collapsed lines are exported too, under the "crosshairLine" label.
			for (int i = 0; i < this.VisibleLines.Count; i++)
			{
				this.Model.SeriesVisualDataManager.ExportPathData(svd, this.VisibleLines[i], "crosshairLine", "Main","Crosshair");
			}
		}
		#endregion // ExportViewShapes

		#endregion // Methods
	}
}
