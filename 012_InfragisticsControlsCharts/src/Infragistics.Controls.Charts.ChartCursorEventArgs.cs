/*
 * Wraps the arguments of a chart cursor event. Each value is read from an implementation
 * ChartCursorEventArgs. Chart, Series and SeriesViewer are turned into public objects through
 * ToExternalObject, while Item is returned unconverted. The constructor links the implementation
 * back to this object through ExternalObject.
 */
namespace Infragistics.Controls.Charts
{
	
	using System.ComponentModel;
	using System;

	[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
	public class ChartCursorEventArgs : EventArgs, Infragistics.Portable.Runtime.IWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Charts.Implementation.ChartCursorEventArgs _implementation;
		
		/// <summary>
		/// Setting ExternalObject creates a two-way link, so the implementation can find this
		/// object again.
		/// </summary>
		internal  ChartCursorEventArgs ( Infragistics.Controls.Charts.Implementation.ChartCursorEventArgs impl )
		{
			this._implementation = impl;
			this._implementation.ExternalObject = this;
		}
		
		/// <summary>
		/// The runtime runs this once, before the first instance is created, so
		/// DataChartExternalObjectRegistration.Init has run before any of these args exist.
		/// </summary>
		static  ChartCursorEventArgs ( )
		{
			Infragistics.Controls.Charts.DataChartExternalObjectRegistration.Init();
		}

		public DataChartView Chart
		{
			get
			{
				// Chart is cast to DataChartView here, so a converted object of another viewer
				// type throws InvalidCastException.
				DataChartView __ret = (DataChartView)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.Chart);
				return __ret;
			}
		}

		internal Infragistics.Controls.Charts.Implementation.ChartCursorEventArgs Implementation
		{
			get
			{
				return this._implementation;
			}
		}

		public object Item
		{
			get
			{
				object __ret = this.Implementation.Item;
				return __ret;
			}
		}

		object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;
			}
		}

		public Series Series
		{
			get
			{
				Series __ret = (Series)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.Series);
				return __ret;
			}
		}

		public BaseSeriesViewerView SeriesViewer
		{
			get
			{
				BaseSeriesViewerView __ret = (BaseSeriesViewerView)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.SeriesViewer);
				return __ret;
			}
		}

		public override String ToString ( )
		{
			// ToString is called virtually on the implementation, so the text is whatever that
			// object produces.
			String __ret =  ((object)this.Implementation).ToString();
			return __ret;
		}

	}
}
