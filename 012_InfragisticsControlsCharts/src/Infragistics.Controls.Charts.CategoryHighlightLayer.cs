/*
 * Exposes a category highlight layer that keeps no state of its own: each property reads and
 * writes straight through to an implementation object. That object is either built by the
 * parameterless constructor or passed to the internal one. When the implementation reports a
 * change, OnImplementation_PropertyChanged re-raises it on this object, but only for the three
 * properties declared here.
 */
namespace Infragistics.Controls.Charts
{
	
	
	public class CategoryHighlightLayer : AnnotationLayer
	{	
		public  CategoryHighlightLayer ( ) : 
				this(new Infragistics.Controls.Charts.Implementation.CategoryHighlightLayer())
		{
			
		}

		internal  CategoryHighlightLayer (Infragistics.Controls.Charts.Implementation.CategoryHighlightLayer impl) : 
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

		/// <summary>
		/// Hides the base Implementation with the concrete type. The cast holds as long as
		/// _implementation is the object given to the constructor.
		/// </summary>
		internal new Infragistics.Controls.Charts.Implementation.CategoryHighlightLayer Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.CategoryHighlightLayer)this._implementation;
			}
		}

		[Infragistics.Portable.Runtime.JsonAPITreatAsRef]
		public CategoryAxisBase TargetAxis
		{
			get
			{
				// The result of ToExternalObject is cast to CategoryAxisBase, so any other type
				// coming back throws InvalidCastException here.
				CategoryAxisBase __ret = (CategoryAxisBase)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.TargetAxis);
				return __ret;
			}
			set
			{
				this.Implementation.TargetAxis = (Infragistics.Controls.Charts.Implementation.CategoryAxisBase)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value);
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

			// The base runs first and handles inherited names. A property added to this class
			// needs its name in this list, or its changes never reach listeners on this object.
			if (propertyName == "BandHighlightWidth" || propertyName == "TargetAxis" || propertyName == "UseInterpolation")
			{
				this.OnPropertyChanged(propertyName);
			}
		}

	}
}
