/*
 * Wraps a chart cursor event argument object from the implementation layer for Xamarin.Forms
 * callers. The constructor stores the wrapped object and points its XfExternalObject back at the
 * wrapper, so the two are linked in both directions. The Chart, Series and SeriesViewer properties
 * convert the implementation's objects to their Xamarin.Forms counterparts through
 * WidgetUtilities.ToXFExternalObject, while Item and ToString pass straight through.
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
	public class ChartCursorEventArgs : EventArgs, Infragistics.Portable.Runtime.IXFWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Charts.Implementation.ChartCursorEventArgs _implementation;

		internal ChartCursorEventArgs(Infragistics.Controls.Charts.Implementation.ChartCursorEventArgs impl)
		{
			this._implementation = impl;
			// Links the implementation object back to this wrapper instance.
			this._implementation.XfExternalObject = this;
		}

		static ChartCursorEventArgs()
		{
			DataChartXFExternalObjectRegistration.Init();
		}
		
		public XamDataChart Chart
		{
			get
			{
				// The converted result is cast, so an object of another type makes this getter
				// throw InvalidCastException.
				return (XamDataChart)WidgetUtilities.ToXFExternalObject(this.Implementation.Chart);
			}
		}

		internal Infragistics.Controls.Charts.Implementation.ChartCursorEventArgs Implementation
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

		public global::Infragistics.XamarinForms.Controls.Charts.Series Series
		{
			get
			{
				return (Series)WidgetUtilities.ToXFExternalObject(this.Implementation.Series);
			}
		}

		[global::Infragistics.Portable.Runtime.WidgetSkipExternalCheck]
		public SeriesViewer SeriesViewer
		{
			get
			{
				return (SeriesViewer)WidgetUtilities.ToXFExternalObject(this.Implementation.SeriesViewer);
			}
		}

		public override string ToString()
		{
			return this.Implementation.ToString();
		}
	}
}
