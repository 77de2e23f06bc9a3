/*
 * Wraps an implementation-layer label-click event object so handlers can see the clicked item and
 * set AllowSliceClick. The internal constructor stores the implementation and points its
 * ExternalObject back at this wrapper, and InternalObject returns the implementation. Every
 * property reads or writes straight through the stored object.
 */
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;
using System;
using System.ComponentModel;
using Infragistics.Core;
namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Event arguments for LabelClick event.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public  class LabelClickEventArgs : System.EventArgs, IWidgetExternalObject
	{
		#region Members
		internal readonly Infragistics.Controls.Charts.Implementation.LabelClickEventArgs _implementation;
		#endregion // Members
		
		#region Constructor
		static LabelClickEventArgs()
		{
			// Runs once per type before its first use, so the chart's external-object registration
			// is done before any wrapper exists.
			DataChartExternalObjectRegistration.Init();
		}

		internal LabelClickEventArgs(Infragistics.Controls.Charts.Implementation.LabelClickEventArgs impl)
		{
			this._implementation = impl;
			this._implementation.ExternalObject = this;
		}
		#endregion //Constructor	
			
		#region Properties


		#region AllowSliceClick

		/// <summary>
		/// Gets/sets whether to allow the slice click event to fire when the user clicks the label.
		/// </summary>
		public bool AllowSliceClick
		{
			get
			{
				return this.Implementation.AllowSliceClick;
			}
			set
			{
				// Writes directly to the implementation, so a handler's choice is what later reads
				// of the implementation's AllowSliceClick return.
				this.Implementation.AllowSliceClick = value;
			}
		}
		#endregion //AllowSliceClick
		


		#region Implementation

		internal Infragistics.Controls.Charts.Implementation.LabelClickEventArgs Implementation
		{
			get
			{
				return this._implementation;
			}
		}
		#endregion //Implementation

		#region Item

		/// <summary>
		/// The item that was clicked.
		/// </summary>
		public object Item
		{
			get
			{
				// Returned as is, with no conversion to a wrapper type.
				return this.Implementation.Item;
			}
		}
		#endregion //Item
		


		#region InternalObject

		object IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;
			}
		}
		#endregion //InternalObject

		#endregion //Properties

	}
}
