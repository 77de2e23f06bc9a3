/*
 * Provides the view for the final value layer. It keeps a reference to its model, adds no shapes
 * of its own, and leaves initialization and export to the base view. Its one helper returns a null
 * brush unchanged and otherwise lightens it by passing 0.1 to BrushUtil.GetLightened.
 */
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable.Graphics.Shapes;

using Infragistics.Portable.Components;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable;
using Infragistics.Portable.Runtime;
namespace Infragistics.Controls.Charts.Implementation
{
	internal class FinalValueLayerView : AnnotationLayerView
	{
		#region Constructor

		public FinalValueLayerView( FinalValueLayer model ) : base( model )
		{
			this.FinalModel = model;
		}

		#endregion // Constructor

		#region Properties

		#region FinalModel
		[Weak]
		protected FinalValueLayer FinalModel
		{
			get;
			set;
		}
		#endregion // FinalModel

		#endregion // Properties

		#region Methods

		#region OnInit

		public override void OnInit()
		{
			base.OnInit();
		}
		#endregion // OnInit

		public Brush GetLightenedBrush( Brush brush )
		{
			if ( brush == null )
				return brush;

			return BrushUtil.GetLightened( brush, 0.1 );
		}


		#region ExportViewShapes

		internal protected override void ExportViewShapes( object svd )
		{
			base.ExportViewShapes( svd );
		}
		#endregion
		#endregion // Methods
	}
}
