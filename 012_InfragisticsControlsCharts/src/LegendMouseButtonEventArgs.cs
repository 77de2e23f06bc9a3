using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;
using System;
using System.ComponentModel;
using Infragistics.Core.Controls.Charts;
using Infragistics.Core;
namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Provides data for the <see cref="DataChart.LegendPreviewMouseLeftButtonDown"/>, <see cref="DataChart.LegendPreviewMouseLeftButtonUp"/>, <see cref="DataChart.LegendMouseLeftButtonDown"/>, <see cref="DataChart.LegendMouseLeftButtonUp"/>, <see cref="DataChart.LegendPreviewMouseRightButtonDown"/>, <see cref="DataChart.LegendPreviewMouseRightButtonUp"/>, <see cref="DataChart.LegendMouseRightButtonDown"/>, and <see cref="DataChart.LegendMouseRightButtonUp"/> events.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public  class LegendMouseButtonEventArgs : System.EventArgs, IWidgetExternalObject
	{
		#region Members
		internal readonly Infragistics.Controls.Charts.Implementation.LegendMouseButtonEventArgs _implementation;
		#endregion // Members
		
		#region Constructor
		static LegendMouseButtonEventArgs()
		{
			// Makes sure registration has run before an instance of this event data is made.
			DataChartExternalObjectRegistration.Init();
		}

		internal LegendMouseButtonEventArgs(Infragistics.Controls.Charts.Implementation.LegendMouseButtonEventArgs impl)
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
				// Returned as the engine gives it, with no wrapper conversion.
				return this.Implementation.Chart;
			}
		}
		#endregion //Chart
		


		#region Handled

		/// <summary>
		/// Gets or sets whether this event is handled.
		/// </summary>
		public bool Handled
		{
			get
			{
				return this.Implementation.Handled;
			}
			set
			{
				// Written to the engine arguments, so setting it in a handler is visible to the
				// engine after the handler returns.
				this.Implementation.Handled = value;
			}
		}
		#endregion //Handled
		


		#region Implementation

		internal Infragistics.Controls.Charts.Implementation.LegendMouseButtonEventArgs Implementation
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
		/// Gets the original source that raised the mouse button event. 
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
				// Passed on as the engine's ILegendSeries, not mapped back to a Series wrapper.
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
