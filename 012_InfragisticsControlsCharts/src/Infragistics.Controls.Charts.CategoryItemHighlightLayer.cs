/*
 * Exposes a category item highlight layer by forwarding every property to an implementation
 * CategoryItemHighlightLayer. That object is created by the public constructor or supplied to the
 * internal one. Enum values cross between the public and implementation enum types by cast. Series
 * references cross through WidgetUtilities in both directions. Change notices from the
 * implementation are re-raised only for the five names this class declares.
 */
namespace Infragistics.Controls.Charts
{
	
	
	public class CategoryItemHighlightLayer : AnnotationLayer
	{	
		public  CategoryItemHighlightLayer ( ) : 
				this(new Infragistics.Controls.Charts.Implementation.CategoryItemHighlightLayer())
		{
			
		}

		internal  CategoryItemHighlightLayer (Infragistics.Controls.Charts.Implementation.CategoryItemHighlightLayer impl) : 
				base(impl)
		{
			
		}

		public double BandHighlightWidth
		{
			get
			{
				double __ret = this.Implementation.BandHighlightWidth;
				return __ret;
			}
			set
			{
				this.Implementation.BandHighlightWidth = value;
			}
		}

		public CategoryItemHighlightType HighlightType
		{
			get
			{
				// Enum casts go by numeric value without checking. The public and implementation
				// CategoryItemHighlightType must therefore keep the same number for each member,
				// and an unmatched number passes through as is.
				CategoryItemHighlightType __ret = (Infragistics.Controls.Charts.CategoryItemHighlightType)this.Implementation.HighlightType;
				return __ret;
			}
			set
			{
				this.Implementation.HighlightType = (Infragistics.Controls.Charts.Implementation.CategoryItemHighlightType)value;
			}
		}

		internal new Infragistics.Controls.Charts.Implementation.CategoryItemHighlightLayer Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.CategoryItemHighlightLayer)this._implementation;
			}
		}

		public bool SkipUnknownValues
		{
			get
			{
				bool __ret = this.Implementation.SkipUnknownValues;
				return __ret;
			}
			set
			{
				this.Implementation.SkipUnknownValues = value;
			}
		}

		[Infragistics.Portable.Runtime.JsonAPITreatAsRef]
		public Series TargetSeries
		{
			get
			{
				Series __ret = (Series)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.TargetSeries);
				return __ret;
			}
			set
			{
				// The incoming public series goes through FromExternalObject and is cast to the
				// implementation Series. If that call yields another type, the setter throws
				// InvalidCastException.
				this.Implementation.TargetSeries = (Infragistics.Controls.Charts.Implementation.Series)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value);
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

			// String == here is ordinal, so a name that differs only in case is not forwarded.
			// Inherited names are left to the base call above.
			if (propertyName == "BandHighlightWidth" || propertyName == "HighlightType" || propertyName == "SkipUnknownValues" || propertyName == "TargetSeries" || propertyName == "UseInterpolation")
			{
				this.OnPropertyChanged(propertyName);
			}
		}

	}
}
