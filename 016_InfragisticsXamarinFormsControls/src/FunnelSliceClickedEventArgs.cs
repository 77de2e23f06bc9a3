using System;
using Infragistics.XamarinForms.Controls.Charts;
using System.Runtime.CompilerServices;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Class that is used to expose information on the FunnelSliceClicked event.
	/// </summary>
	public class FunnelSliceClickedEventArgs : global::System.EventArgs, global::Infragistics.Portable.Runtime.IXFWidgetExternalObject
	{
		/// <summary>Singleton for the internal object that backs this external object.</summary>
		internal readonly global::Infragistics.Controls.Charts.Implementation.FunnelSliceClickedEventArgs _implementation;

		/// <summary>Initializes a new instance of the <see cref="FunnelSliceClickedEventArgs" /> class.</summary>
		public FunnelSliceClickedEventArgs () : this(new global::Infragistics.Controls.Charts.Implementation.FunnelSliceClickedEventArgs())
		{
		}

		/// <summary>Initializes a new instance of the <see cref="FunnelSliceClickedEventArgs" /> class.</summary>
		/// <param name="impl">Singleton for the internal object that backs this external object.</param>
		internal FunnelSliceClickedEventArgs (global::Infragistics.Controls.Charts.Implementation.FunnelSliceClickedEventArgs impl)
		{
			// Readonly field, so this wrapper is bound to one implementation instance for its
			// whole life.
			this._implementation = impl;
			// Back-link so the implementation can hand this same wrapper to event handlers.
			impl.XfExternalObject = this;
		}

		static FunnelSliceClickedEventArgs ()
		{
			// Makes sure the type registration has run before any args object is created.
			global::Infragistics.XamarinForms.Controls.Charts.DataChartXFExternalObjectRegistration.Init();
		}

		/// <summary>Gets the implementation instance for the non-forms widget to associate with the forms control.</summary>
		/// <returns>The implementation instance.</returns>
		internal global::Infragistics.Controls.Charts.Implementation.FunnelSliceClickedEventArgs Implementation
		{
			get { return _implementation; }
		}
		/// <summary>
		/// Gets or sets the index of the item that was clicked.
		/// </summary>
		/// <value>The Index.</value>
		public int Index
		{
			get
			{
				// Reads through to the implementation; setting Index here changes what the
				// implementation reports.
				return this.Implementation.Index;
			}
			set
			{
				this.Implementation.Index = value;
			}
		}
		/// <summary>
		/// Gets or sets the item that was clicked.
		/// </summary>
		/// <value>The Item.</value>
		public object Item
		{
			get
			{
				// The clicked item passes through unchanged and may be null.
				return this.Implementation.Item;
			}
			set
			{
				this.Implementation.Item = value;
			}
		}
		/// <summary>Gets the implementation instance for the non-forms widget to associate with the forms control.</summary>
		/// <returns>The implementation instance.</returns>
		object global::Infragistics.Portable.Runtime.IXFWidgetExternalObject.XFInternalObject
		{
			// Explicit interface member; it returns the same object as Implementation.
			get { return Implementation; }
		}
	}

}
