/*
 * Wraps a chart mouse event argument object from the implementation layer for Xamarin.Forms
 * callers and links it back to the wrapper in the constructor. Chart and Series are converted from
 * implementation objects through WidgetUtilities.ToXFExternalObject and then cast. Item and
 * OriginalSource are returned unconverted, exactly as the implementation supplies them. The
 * explicit XFInternalObject exposes the wrapped object through the shared interface.
 */
using System;
using System.ComponentModel;
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable.Runtime;
using Infragistics.XamarinForms;
using Infragistics.XamarinForms.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class ChartMouseEventArgs : EventArgs, Infragistics.Portable.Runtime.IXFWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Charts.Implementation.ChartMouseEventArgs _implementation;

		internal ChartMouseEventArgs(Infragistics.Controls.Charts.Implementation.ChartMouseEventArgs impl)
		{
			this._implementation = impl;
			this._implementation.XfExternalObject = this;
		}

		static ChartMouseEventArgs()
		{
			DataChartXFExternalObjectRegistration.Init();
		}
		
		[global::Infragistics.Portable.Runtime.WidgetSkipExternalCheck]
		public SeriesViewer Chart
		{
			get
			{
				// Here Chart is typed and cast as SeriesViewer, not as XamDataChart as in the
				// cursor event arguments.
				return (SeriesViewer)WidgetUtilities.ToXFExternalObject(this.Implementation.Chart);
			}
		}

		internal Infragistics.Controls.Charts.Implementation.ChartMouseEventArgs Implementation
		{
			get
			{
				return this._implementation;
			}
		}

		public global::System.Object Item
		{
			get
			{
				return this.Implementation.Item;
			}
		}

		object Infragistics.Portable.Runtime.IXFWidgetExternalObject.XFInternalObject
		{
			get
			{
				return this.Implementation;
			}
		}

		public global::System.Object OriginalSource
		{
			get
			{
				return this.Implementation.OriginalSource;
			}
		}

		public global::Infragistics.XamarinForms.Controls.Charts.Series Series
		{
			get
			{
				return (Series)WidgetUtilities.ToXFExternalObject(this.Implementation.Series);
			}
		}

		public override string ToString()
		{
			return this.Implementation.ToString();
		}
	}
}
