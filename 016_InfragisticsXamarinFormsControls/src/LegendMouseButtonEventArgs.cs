using Infragistics.XamarinForms.Controls.Charts;
using System;
using System.Runtime.CompilerServices;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Event arg class that provides information about a mouse button action on an item in a <see cref="Legend" /> control.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	public class LegendMouseButtonEventArgs : global::System.EventArgs, global::Infragistics.Portable.Runtime.IXFWidgetExternalObject
	{
		/// <summary>Singleton for the internal object that backs this external object.</summary>
		internal readonly global::Infragistics.Controls.Charts.Implementation.LegendMouseButtonEventArgs _implementation;

		/// <summary>Initializes a new instance of the <see cref="LegendMouseButtonEventArgs" /> class.</summary>
		/// <param name="impl">Singleton for the internal object that backs this external object.</param>
		internal LegendMouseButtonEventArgs (global::Infragistics.Controls.Charts.Implementation.LegendMouseButtonEventArgs impl)
		{
			// Readonly field; this args object is tied to one implementation.
			this._implementation = impl;
			// Back-link so the implementation can reuse this wrapper.
			impl.XfExternalObject = this;
		}

		static LegendMouseButtonEventArgs ()
		{
			// Registration runs before the first instance is created.
			global::Infragistics.XamarinForms.Controls.Charts.DataChartXFExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Gets the chart from the legend.
		/// </summary>
		/// <value>The Chart.</value>
		public global::Infragistics.Core.Controls.Charts.ILegendOwner Chart
		{
			get
			{
				return this.Implementation.Chart;
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether the event was handled.
		/// </summary>
		/// <value>The Handled.</value>
		public bool Handled
		{
			get
			{
				return this.Implementation.Handled;
			}
			set
			{
				// Written through to the implementation so handlers can mark the event handled.
				this.Implementation.Handled = value;
			}
		}
		/// <summary>Gets the implementation instance for the non-forms widget to associate with the forms control.</summary>
		/// <returns>The implementation instance.</returns>
		internal global::Infragistics.Controls.Charts.Implementation.LegendMouseButtonEventArgs Implementation
		{
			get { return _implementation; }
		}
		/// <summary>
		/// Gets the data item being reported.
		/// </summary>
		/// <value>The Item.</value>
		public object Item
		{
			get
			{
				return this.Implementation.Item;
			}
		}
		/// <summary>Gets the implementation instance for the non-forms widget to associate with the forms control.</summary>
		/// <returns>The implementation instance.</returns>
		object global::Infragistics.Portable.Runtime.IXFWidgetExternalObject.XFInternalObject
		{
			get { return Implementation; }
		}
		/// <summary>
		/// Gets the legend item being reported.
		/// </summary>
		/// <value>The Legend Item.</value>
		public object LegendItem
		{
			get
			{
				return this.Implementation.LegendItem;
			}
		}
		/// <summary>
		/// Gets the original source for the event.
		/// </summary>
		/// <value>The Original Source.</value>
		public object OriginalSource
		{
			get
			{
				return this.Implementation.OriginalSource;
			}
		}
		/// <summary>
		/// Gets the <see cref="ILegendSeries" /> being reported.
		/// </summary>
		/// <value>The Series.</value>
		public global::Infragistics.Core.Controls.Charts.ILegendSeries Series
		{
			get
			{
				// Returned as the core interface with no public-wrapper mapping.
				return this.Implementation.Series;
			}
		}

		/// <summary>Returns a <see cref="System.String" /> that represents the current <see cref="System.Object" />.</summary>
		/// <returns>A <see cref="System.String" /> that represents the current <see cref="System.Object" />.</returns>
		public override string ToString()
		{
			// Delegates to the implementation, so the text matches the internal args.
			return Implementation.ToString();
		}
	}

}
