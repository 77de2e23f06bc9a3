/*
 * Abstract base for anchored category series laid out vertically, with categories along a
 * CategoryYAxis and values along a NumericXAxis. Both axis properties store implementation axes
 * and translate at the boundary, with WidgetUtilities mapping between internal and public objects.
 * Implementation changes to either axis are re-raised as PropertyChanged on this wrapper.
 */
using Infragistics.Collections;
using Infragistics.Controls.Charts;
using Infragistics.Optimizations;
using Infragistics.Portable.Runtime; 
using Infragistics.Calculations;
using Infragistics.Calculations.Engine;

namespace Infragistics.Controls.Charts
{
	public abstract class VerticalAnchoredCategorySeries : AnchoredCategorySeries
	{
		#region Constructor

		internal VerticalAnchoredCategorySeries(Infragistics.Controls.Charts.Implementation.VerticalAnchoredCategorySeries impl)
			: base(impl)
		{
		}

		#endregion 

		#region Properties

		internal Infragistics.Controls.Charts.Implementation.VerticalAnchoredCategorySeries Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.VerticalAnchoredCategorySeries)_implementation;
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
				// The cast requires the implementation axis to map to a NumericXAxis wrapper;
				// another external type would throw InvalidCastException.
				var __ret = (Infragistics.Controls.Charts.NumericXAxis)WidgetUtilities.ToExternalObject(this.Implementation.XAxis);
				return __ret;
			}
			set
			{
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
				var __ret = (Infragistics.Controls.Charts.CategoryYAxis)WidgetUtilities.ToExternalObject(this.Implementation.YAxis);
				return __ret;
			}
			set
			{
				// Assigning a public axis stores its implementation counterpart, so later reads
				// return the wrapper mapped back from it.
				this.Implementation.YAxis = (Infragistics.Controls.Charts.Implementation.CategoryYAxis)WidgetUtilities.FromExternalObject(value);
			}
		}
		#endregion 

		#region Methods

		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
			// The base handler runs first, so inherited property names are dispatched before the
			// axis names are checked.
			if (propertyName == "XAxis" || propertyName == "YAxis" )
			{
				this.OnPropertyChanged(propertyName);
				return;
			}
		}
		#endregion 
    }
}
