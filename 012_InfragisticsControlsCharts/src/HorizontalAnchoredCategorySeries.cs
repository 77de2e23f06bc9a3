using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;
using Infragistics.Core;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Base for category series drawn with a category X axis and a numeric Y axis; both axes are
	/// stored on the engine as engine objects.
	/// </summary>
	public abstract class HorizontalAnchoredCategorySeries : Infragistics.Controls.Charts.AnchoredCategorySeries
	{
		#region Constructor
		internal HorizontalAnchoredCategorySeries (Infragistics.Controls.Charts.Implementation.HorizontalAnchoredCategorySeries impl)
			: base(impl)
		{
		}
		#endregion //Constructor

		#region Properties


		#region Implementation

		internal new Infragistics.Controls.Charts.Implementation.HorizontalAnchoredCategorySeries Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.HorizontalAnchoredCategorySeries)this._implementation;
			}
		}
		#endregion //Implementation

		#region XAxis

		/// <summary>
		///  Gets or sets the CategoryAxisBase that is used to position this HorizontalAnchoredCategorySeries horizontally within the Chart.
		/// </summary>
		[JsonAPITreatAsRef]
		public Infragistics.Controls.Charts.CategoryAxisBase XAxis
		{
			get
			{
				// Maps the engine axis back to its public wrapper; the cast fails if the engine
				// holds an axis whose wrapper is not a CategoryAxisBase.
				return (Infragistics.Controls.Charts.CategoryAxisBase)WidgetUtilities.ToExternalObject(this.Implementation.XAxis);
			}
			set
			{
				// Stores the engine object behind the public axis, so the series and the axis
				// share one engine instance.
				this.Implementation.XAxis = (Infragistics.Controls.Charts.Implementation.CategoryAxisBase)WidgetUtilities.FromExternalObject(value);
			}
		}
		#endregion //XAxis
		


		#region YAxis

		/// <summary>
		/// Gets or sets the NumericYAxis that is used to position the HorizontalAnchoredCategorySeries vertially within the Chart in terms of its Values.
		/// </summary>
		/// <remarks>
		/// This y-axis is also used for other series that are in the same horizontal column as this HorizontalAnchoredCategorySeries within the Chart.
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
		/// Runs the base first so inherited properties notify before the axis names are checked.
		/// </summary>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		 {
			base.OnImplementation_PropertyChanged(propertyName);
			// Only the names listed here are passed on; any other engine change stays unseen by
			// listeners of this wrapper unless a base class forwards it.
			if (propertyName == "XAxis" ||
				propertyName == "YAxis")
			{
				this.OnPropertyChanged (propertyName);
			}
		}
	}
}
