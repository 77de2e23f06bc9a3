using Infragistics.XamarinForms.Controls.Charts;
using Xamarin.Forms;
using System;
using System.Runtime.CompilerServices;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Class that is used to expose information on the HoleDimensionsChanged event.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	public class HoleDimensionsChangedEventArgs : global::System.EventArgs, global::Infragistics.Portable.Runtime.IXFWidgetExternalObject
	{
		/// <summary>Singleton for the internal object that backs this external object.</summary>
		internal readonly global::Infragistics.Controls.Charts.Implementation.HoleDimensionsChangedEventArgs _implementation;

		/// <summary>Initializes a new instance of the <see cref="HoleDimensionsChangedEventArgs" /> class.</summary>
		/// <param name="impl">Singleton for the internal object that backs this external object.</param>
		internal HoleDimensionsChangedEventArgs (global::Infragistics.Controls.Charts.Implementation.HoleDimensionsChangedEventArgs impl)
		{
			// Readonly field; this args object is tied to one implementation.
			this._implementation = impl;
			// Back-link so the implementation can reuse this wrapper.
			impl.XfExternalObject = this;
		}

		static HoleDimensionsChangedEventArgs ()
		{
			// Registration runs before the first args object is created.
			global::Infragistics.XamarinForms.Controls.Charts.DataChartXFExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Gets the new center point of the hole.
		/// </summary>
		/// <value>The Center.</value>
		public global::Xamarin.Forms.Point Center
		{
			get
			{
				// Converts the internal point to a Xamarin.Forms Point on each read.
				return global::Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.Implementation.Center);
			}
		}
		/// <summary>Gets the implementation instance for the non-forms widget to associate with the forms control.</summary>
		/// <returns>The implementation instance.</returns>
		internal global::Infragistics.Controls.Charts.Implementation.HoleDimensionsChangedEventArgs Implementation
		{
			get { return _implementation; }
		}
		/// <summary>Gets the implementation instance for the non-forms widget to associate with the forms control.</summary>
		/// <returns>The implementation instance.</returns>
		object global::Infragistics.Portable.Runtime.IXFWidgetExternalObject.XFInternalObject
		{
			get { return Implementation; }
		}
		/// <summary>
		/// Gets the new radius of the hole.
		/// </summary>
		/// <value>The Radius.</value>
		public double Radius
		{
			get
			{
				// Read-only; the value comes straight from the implementation.
				return this.Implementation.Radius;
			}
		}
	}

}
