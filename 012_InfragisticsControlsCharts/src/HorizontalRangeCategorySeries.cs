using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;
using Infragistics.Core;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Range category series with a category X axis and a numeric Y axis; the axes are set on the
	/// engine through their engine objects.
	/// </summary>
	public abstract class HorizontalRangeCategorySeries : Infragistics.Controls.Charts.RangeCategorySeries
	{
		#region Constructor
		internal HorizontalRangeCategorySeries (Infragistics.Controls.Charts.Implementation.HorizontalRangeCategorySeries impl)
			: base(impl)
		{
		}
		#endregion //Constructor

		#region Properties


		#region Implementation

		internal new Infragistics.Controls.Charts.Implementation.HorizontalRangeCategorySeries Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.HorizontalRangeCategorySeries)this._implementation;
			}
		}
		#endregion //Implementation

		#region XAxis

		/// <summary>
		///  Gets or sets the CategoryAxisBase that is used to position this HorizontalRangeCategorySeries horizontally within the Chart.
		/// </summary>
		[JsonAPITreatAsRef]
		public Infragistics.Controls.Charts.CategoryAxisBase XAxis
		{
			get
			{
				// Maps the engine axis back to its wrapper; the cast requires that wrapper to be a
				// CategoryAxisBase.
				return (Infragistics.Controls.Charts.CategoryAxisBase)WidgetUtilities.ToExternalObject(this.Implementation.XAxis);
			}
			set
			{
				// Hands the engine object of the given axis to the series, so both refer to one
				// engine axis.
				this.Implementation.XAxis = (Infragistics.Controls.Charts.Implementation.CategoryAxisBase)WidgetUtilities.FromExternalObject(value);
			}
		}
		#endregion //XAxis
		


		#region YAxis

		/// <summary>
		/// Gets or sets the NumericYAxis that is used to position the HorizontalRangeCategorySeries vertially within the Chart in terms of its Values.
		/// </summary>
		/// <remarks>
		/// This y-axis is also used for other series that are in the same horizontal column as this HorizontalRangeCategorySeries within the Chart.
		/// </remarks>
		[JsonAPITreatAsRef]
		public Infragistics.Controls.Charts.NumericYAxis YAxis
		{
			get
			{
				return (Infragistics.Controls.Charts.NumericYAxis)WidgetUtilities.ToExternalObject(this.Implementation.YAxis);
			}
			set
			{
				this.Implementation.YAxis = (Infragistics.Controls.Charts.Implementation.NumericYAxis)WidgetUtilities.FromExternalObject(value);
			}
		}
		#endregion //YAxis
		

		#endregion // Properties
		/// <summary>
		/// Calls the base first so inherited property names are raised before the axis names.
		/// </summary>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		 {
			base.OnImplementation_PropertyChanged(propertyName);
			// Only XAxis and YAxis are forwarded here; other engine property changes reach
			// listeners only if a base class raises them.
			if (propertyName == "XAxis" ||
				propertyName == "YAxis")
			{
				this.OnPropertyChanged (propertyName);
			}
		}
	}
}
