using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;
using System;
using System.ComponentModel;
using Infragistics.Core.Controls.Charts;
using Infragistics.Core;
namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Provides data for the <see cref="DataChart.LegendMouseEnter"/>, <see cref="DataChart.LegendMouseLeave"/>, <see cref="DataChart.LegendMouseMove"/>, and <see cref="DataChart.LegendQueryCursor"/> routed events.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public  class LegendMouseEventArgs : System.EventArgs, IWidgetExternalObject
	{
		#region Members
		internal readonly Infragistics.Controls.Charts.Implementation.LegendMouseEventArgs _implementation;
		#endregion // Members
		
		#region Constructor
		static LegendMouseEventArgs()
		{
			// Makes sure registration has run before an instance of this event data is made.
			DataChartExternalObjectRegistration.Init();
		}

		internal LegendMouseEventArgs(Infragistics.Controls.Charts.Implementation.LegendMouseEventArgs impl)
		{
			this._implementation = impl;
			// Links the engine arguments to this wrapper so they map back to this instance.
			this._implementation.ExternalObject = this;
		}
		#endregion //Constructor	
			
		#region Properties


		#region Chart

		/// <summary>
		/// Gets the chart and legend owner of the legend where the event occurred.
		/// </summary>
		public Infragistics.Core.Controls.Charts.ILegendOwner Chart
		{
			get
			{
				// The owner is passed through as the engine gives it, without wrapper conversion.
				return this.Implementation.Chart;
			}
		}
		#endregion //Chart
		


		#region Implementation

		internal Infragistics.Controls.Charts.Implementation.LegendMouseEventArgs Implementation
		{
			get
			{
				return this._implementation;
			}
		}
		#endregion //Implementation

		#region Item

		/// <summary>
		/// Gets the associated item data from the legend item.
		/// </summary>
		public object Item
		{
			get
			{
				return this.Implementation.Item;
			}
		}
		#endregion //Item
		


		#region InternalObject

		object IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;
			}
		}
		#endregion //InternalObject

		#region LegendItem

		/// <summary>
		/// Gets the legend item where the event occurred.
		/// </summary>
		public object LegendItem
		{
			get
			{
				return this.Implementation.LegendItem;
			}
		}
		#endregion //LegendItem
		


		#region OriginalSource

		/// <summary>
		/// Gets the underlying source that raised the event.
		/// </summary>
		public object OriginalSource
		{
			get
			{
				return this.Implementation.OriginalSource;
			}
		}
		#endregion //OriginalSource
		


		#region Series

		/// <summary>
		/// Gets the series that is associated with the legend item in the legend where the event occurred.
		/// </summary>
		public Infragistics.Core.Controls.Charts.ILegendSeries Series
		{
			get
			{
				// The series is the engine's ILegendSeries object, not converted to a public
				// Series.
				return this.Implementation.Series;
			}
		}
		#endregion //Series
		

		#endregion //Properties

		#region Methods


		#region ToString
		
		
		

		/// <summary>
		/// This member supports the Infragistics infrastructure and is not intended to be used directly from your code.
		/// </summary>
		public override string ToString()
		{
			// Text comes from the engine arguments, not from this wrapper.
			return this.Implementation.ToString();
		}
		#endregion //ToString
		

		#endregion //Methods
	}
}
