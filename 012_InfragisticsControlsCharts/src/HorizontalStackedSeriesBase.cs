using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;
using Infragistics.Core;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Stacked series base with a category X axis and a numeric Y axis, each kept on the engine as
	/// an engine object.
	/// </summary>
	public abstract class HorizontalStackedSeriesBase : Infragistics.Controls.Charts.StackedSeriesBase
	{
		#region Constructor
		internal HorizontalStackedSeriesBase (Infragistics.Controls.Charts.Implementation.HorizontalStackedSeriesBase impl)
			: base(impl)
		{
		}
		#endregion //Constructor

		#region Properties


		#region Implementation

		internal new Infragistics.Controls.Charts.Implementation.HorizontalStackedSeriesBase Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.HorizontalStackedSeriesBase)this._implementation;
			}
		}
		#endregion //Implementation

		#region XAxis

		/// <summary>
		///  Gets or sets the CategoryAxisBase that is used to position this HorizontalStackedSeriesBase horizontally within the Chart.
		/// </summary>
		[JsonAPITreatAsRef]
		public Infragistics.Controls.Charts.CategoryAxisBase XAxis
		{
			get
			{
				// The cast requires that the wrapper found for the engine axis is a
				// CategoryAxisBase.
				return (Infragistics.Controls.Charts.CategoryAxisBase)WidgetUtilities.ToExternalObject(this.Implementation.XAxis);
			}
			set
			{
				// The series keeps the engine object of the axis, not this wrapper, so reads go
				// back through the wrapper mapping.
				this.Implementation.XAxis = (Infragistics.Controls.Charts.Implementation.CategoryAxisBase)WidgetUtilities.FromExternalObject(value);
			}
		}
		#endregion //XAxis
		


		#region YAxis

		/// <summary>
		/// Gets or sets the NumericYAxis that is used to position the HorizontalStackedSeriesBase vertially within the Chart in terms of its Values.
		/// </summary>
		/// <remarks>
		/// This y-axis is also used for other series that are in the same horizontal column as this HorizontalStackedSeriesBase within the Chart.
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
		/// Base notifications run first, then the two axis names this class adds.
		/// </summary>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		 {
			base.OnImplementation_PropertyChanged(propertyName);
			// Property names not listed here are dropped at this level.
			if (propertyName == "XAxis" ||
				propertyName == "YAxis")
			{
				this.OnPropertyChanged (propertyName);
			}
		}
	}
}
