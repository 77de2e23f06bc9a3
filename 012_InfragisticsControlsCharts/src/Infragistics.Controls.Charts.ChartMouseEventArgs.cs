/*
 * Wraps the arguments of a chart mouse event around an implementation ChartMouseEventArgs. The
 * wrapper is linked to the implementation through ExternalObject. Chart and Series pass through
 * ToExternalObject, while Item and OriginalSource come back exactly as the implementation holds
 * them.
 */
namespace Infragistics.Controls.Charts
{
	
	using System.ComponentModel;
	using System;

	[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
	public class ChartMouseEventArgs : EventArgs, Infragistics.Portable.Runtime.IWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Charts.Implementation.ChartMouseEventArgs _implementation;
		
		internal  ChartMouseEventArgs ( Infragistics.Controls.Charts.Implementation.ChartMouseEventArgs impl )
		{
			this._implementation = impl;
			// Points the implementation back at this object, so each implementation args object
			// maps to one wrapper.
			this._implementation.ExternalObject = this;
		}
		
		/// <summary>
		/// Runs once per type before first use, so registration is done before any instance is
		/// built.
		/// </summary>
		static  ChartMouseEventArgs ( )
		{
			Infragistics.Controls.Charts.DataChartExternalObjectRegistration.Init();
		}

		public BaseSeriesViewerView Chart
		{
			get
			{
				// Unlike the cursor args, Chart is typed here as the broader BaseSeriesViewerView.
				BaseSeriesViewerView __ret = (BaseSeriesViewerView)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.Chart);
				return __ret;
			}
		}

		internal Infragistics.Controls.Charts.Implementation.ChartMouseEventArgs Implementation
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

		public object OriginalSource
		{
			get
			{
				// No conversion is applied, so this may be an internal object rather than a public
				// one.
				object __ret = this.Implementation.OriginalSource;
				return __ret;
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

		public override String ToString ( )
		{
			String __ret =  ((object)this.Implementation).ToString();
			return __ret;
		}

	}
}
