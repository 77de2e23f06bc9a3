/*
 * Abstract base for stacked series drawn vertically, pairing a NumericXAxis for values with a
 * CategoryYAxis for categories. The class stores nothing itself. Each axis property reads and
 * writes the implementation series, converting objects with WidgetUtilities along the way, and
 * OnImplementation_PropertyChanged republishes XAxis and YAxis changes to listeners of this
 * wrapper.
 */
using Infragistics.Collections;
using Infragistics.Controls.Charts;
using Infragistics.Optimizations;
using Infragistics.Portable.Runtime; 
using Infragistics.Calculations;
using Infragistics.Calculations.Engine;

namespace Infragistics.Controls.Charts
{
	public abstract class VerticalStackedSeriesBase : StackedSeriesBase
	{
		#region Constructor

		internal VerticalStackedSeriesBase(Infragistics.Controls.Charts.Implementation.VerticalStackedSeriesBase impl)
			: base(impl)
		{
		}

		#endregion 

		#region Properties

		internal Infragistics.Controls.Charts.Implementation.VerticalStackedSeriesBase Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.VerticalStackedSeriesBase)_implementation;
			}
		}
	/// <summary>
		/// Gets the axis that generates x/horizontal values values that represent the data.
		/// </summary>
		[JsonAPITreatAsRef()]
		public Infragistics.Controls.Charts.NumericXAxis XAxis

		{
			get
			{ 
				var __ret = (Infragistics.Controls.Charts.NumericXAxis)WidgetUtilities.ToExternalObject(this.Implementation.XAxis);
				return __ret;
			}
			set
			{
				// FromExternalObject yields the internal axis for the given wrapper, and the cast
				// requires it to be an implementation NumericXAxis.
				this.Implementation.XAxis = (Infragistics.Controls.Charts.Implementation.NumericXAxis)WidgetUtilities.FromExternalObject(value);
			}
		}
		/// <summary>
		/// Gets the axis that generates y/vertical values values that represent the data.
		/// </summary>
		[JsonAPITreatAsRef()]
		public Infragistics.Controls.Charts.CategoryYAxis YAxis

		{
			get
			{ 
				// Same mapping as XAxis, but the result must be a CategoryYAxis or the cast throws
				// InvalidCastException.
				var __ret = (Infragistics.Controls.Charts.CategoryYAxis)WidgetUtilities.ToExternalObject(this.Implementation.YAxis);
				return __ret;
			}
			set
			{
				this.Implementation.YAxis = (Infragistics.Controls.Charts.Implementation.CategoryYAxis)WidgetUtilities.FromExternalObject(value);
			}
		}
		#endregion 

		#region Methods

		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
			// Names other than the two axes fall through without a notification from this class.
			if (propertyName == "XAxis" || propertyName == "YAxis" )
			{
				this.OnPropertyChanged(propertyName);
				return;
			}
		}
		#endregion 
    }
}
