/*
 * Wraps an implementation ChartSeriesEventArgs, exposing only its Series, which is converted
 * through ToExternalObject. The constructor links the two objects both ways.
 */
namespace Infragistics.Controls.Charts
{
	
	

	/// <summary>
	/// This class implements IWidgetExternalObject and has no base class of its own, so it is not
	/// an EventArgs.
	/// </summary>
	public class ChartSeriesEventArgs : Infragistics.Portable.Runtime.IWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Charts.Implementation.ChartSeriesEventArgs _implementation;
		
		internal  ChartSeriesEventArgs ( Infragistics.Controls.Charts.Implementation.ChartSeriesEventArgs impl )
		{
			this._implementation = impl;
			this._implementation.ExternalObject = this;
		}
		
		static  ChartSeriesEventArgs ( )
		{
			Infragistics.Controls.Charts.DataChartExternalObjectRegistration.Init();
		}

		internal Infragistics.Controls.Charts.Implementation.ChartSeriesEventArgs Implementation
		{
			get
			{
				return this._implementation;
			}
		}

		object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
		{
			get
			{
				// InternalObject hands back the same object stored at construction.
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

	}
}
