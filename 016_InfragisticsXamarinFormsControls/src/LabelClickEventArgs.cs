using Infragistics.XamarinForms.Controls.Charts;
using System;
using System.Runtime.CompilerServices;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Class that is used to expose information on the LabelClick event.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	public class LabelClickEventArgs : global::System.EventArgs, global::Infragistics.Portable.Runtime.IXFWidgetExternalObject
	{
		/// <summary>Singleton for the internal object that backs this external object.</summary>
		internal readonly global::Infragistics.Controls.Charts.Implementation.LabelClickEventArgs _implementation;

		/// <summary>Initializes a new instance of the <see cref="LabelClickEventArgs" /> class.</summary>
		/// <param name="impl">Singleton for the internal object that backs this external object.</param>
		internal LabelClickEventArgs (global::Infragistics.Controls.Charts.Implementation.LabelClickEventArgs impl)
		{
			// Readonly field; fixed for this args object's lifetime.
			this._implementation = impl;
			// Back-link so the implementation can reuse this wrapper.
			impl.XfExternalObject = this;
		}

		static LabelClickEventArgs ()
		{
			// Registration runs before the first instance is created.
			global::Infragistics.XamarinForms.Controls.Charts.DataChartXFExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Gets or sets whether this label is allowed to fire the SliceClicked event if all conditions are met.
		/// </summary>
		/// <value>The Allow Slice Click.</value>
		public bool AllowSliceClick
		{
			get
			{
				// Writes go back to the implementation, so handlers can change whether a slice
				// click follows.
				return this.Implementation.AllowSliceClick;
			}
			set
			{
				this.Implementation.AllowSliceClick = value;
			}
		}
		/// <summary>Gets the implementation instance for the non-forms widget to associate with the forms control.</summary>
		/// <returns>The implementation instance.</returns>
		internal global::Infragistics.Controls.Charts.Implementation.LabelClickEventArgs Implementation
		{
			get { return _implementation; }
		}
		/// <summary>
		/// Gets the item associated with the label. For FunnelLabel, this is a <see cref="FunnelDataContext" />. For PieLabel, this is a <see cref="PieDataContext" />.
		/// </summary>
		/// <value>The Item.</value>
		public object Item
		{
			get
			{
				// Read-only; the item's type depends on the label source.
				return this.Implementation.Item;
			}
		}
		/// <summary>Gets the implementation instance for the non-forms widget to associate with the forms control.</summary>
		/// <returns>The implementation instance.</returns>
		object global::Infragistics.Portable.Runtime.IXFWidgetExternalObject.XFInternalObject
		{
			get { return Implementation; }
		}
	}

}
