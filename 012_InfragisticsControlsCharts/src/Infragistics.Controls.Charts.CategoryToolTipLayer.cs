/*
 * Exposes a category tooltip layer whose target axis, tooltip position and interpolation flag live
 * on an implementation CategoryToolTipLayer. Getters and setters pass straight through to it. The
 * axis is converted between public and implementation objects by WidgetUtilities. Change notices
 * for these three properties are re-raised on this layer.
 */
namespace Infragistics.Controls.Charts
{
	
	
	public class CategoryToolTipLayer : AnnotationLayer
	{	
		public  CategoryToolTipLayer ( ) : 
				this(new Infragistics.Controls.Charts.Implementation.CategoryToolTipLayer())
		{
			
		}

		internal  CategoryToolTipLayer (Infragistics.Controls.Charts.Implementation.CategoryToolTipLayer impl) : 
				base(impl)
		{
			
		}

		internal new Infragistics.Controls.Charts.Implementation.CategoryToolTipLayer Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.CategoryToolTipLayer)this._implementation;
			}
		}

		[Infragistics.Portable.Runtime.JsonAPITreatAsRef]
		public Axis TargetAxis
		{
			get
			{
				// Typed as the general Axis rather than a category axis, so any axis the
				// conversion returns passes this cast.
				Axis __ret = (Axis)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.TargetAxis);
				return __ret;
			}
			set
			{
				this.Implementation.TargetAxis = (Infragistics.Controls.Charts.Implementation.Axis)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value);
			}
		}

		public CategoryTooltipLayerPosition ToolTipPosition
		{
			get
			{
				// Enum casting goes by numeric value without validation, so the public and
				// implementation CategoryTooltipLayerPosition must keep identical member numbers.
				CategoryTooltipLayerPosition __ret = (Infragistics.Controls.Charts.CategoryTooltipLayerPosition)this.Implementation.ToolTipPosition;
				return __ret;
			}
			set
			{
				this.Implementation.ToolTipPosition = (Infragistics.Controls.Charts.Implementation.CategoryTooltipLayerPosition)value;
			}
		}

		public bool UseInterpolation
		{
			get
			{
				bool __ret = this.Implementation.UseInterpolation;
				return __ret;
			}
			set
			{
				this.Implementation.UseInterpolation = value;
			}
		}

		internal override void OnImplementation_PropertyChanged ( string propertyName )
		{
			base.OnImplementation_PropertyChanged(propertyName);

			// Only these three names are re-raised here; the base call handles inherited ones
			// first.
			if (propertyName == "TargetAxis" || propertyName == "ToolTipPosition" || propertyName == "UseInterpolation")
			{
				this.OnPropertyChanged(propertyName);
			}
		}

	}
}
