/*
 * Wraps an implementation-layer chart series event argument so Xamarin.Forms code sees a Series
 * wrapper. Unlike the cursor and mouse arguments, it does not derive from EventArgs and implements
 * only IXFWidgetExternalObject. The constructor links the wrapped object back to this instance,
 * and Series converts the implementation's series with ToXFExternalObject.
 */
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable.Runtime;
using Infragistics.XamarinForms;
using Infragistics.XamarinForms.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts
{
	public class ChartSeriesEventArgs : Infragistics.Portable.Runtime.IXFWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Charts.Implementation.ChartSeriesEventArgs _implementation;

		internal ChartSeriesEventArgs(Infragistics.Controls.Charts.Implementation.ChartSeriesEventArgs impl)
		{
			this._implementation = impl;
			this._implementation.XfExternalObject = this;
		}

		static ChartSeriesEventArgs()
		{
			DataChartXFExternalObjectRegistration.Init();
		}
		
		internal Infragistics.Controls.Charts.Implementation.ChartSeriesEventArgs Implementation
		{
			get
			{
				return this._implementation;
			}
		}

		object Infragistics.Portable.Runtime.IXFWidgetExternalObject.XFInternalObject
		{
			get
			{
				return this.Implementation;
			}
		}

		public global::Infragistics.XamarinForms.Controls.Charts.Series Series
		{
			get
			{
				return (Series)WidgetUtilities.ToXFExternalObject(this.Implementation.Series);
			}
		}
	}
}
