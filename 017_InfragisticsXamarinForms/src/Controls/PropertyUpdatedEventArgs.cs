/*
 * Read-only Xamarin.Forms view of a chart property-update argument, forwarding the property name,
 * old value and new value to the implementation. There is no public constructor, so instances come
 * only from the factory table or from other code in this assembly. The attribute hides the type
 * from editor completion lists.
 */
using Infragistics.Portable.Runtime;
using System;
using System.ComponentModel;

namespace Infragistics.XamarinForms.Controls
{
	/// <summary>
	/// Provides event args for a property update.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public sealed class PropertyUpdatedEventArgs : EventArgs, IXFWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Charts.Implementation.PropertyUpdatedEventArgs _implementation;

		internal PropertyUpdatedEventArgs( Infragistics.Controls.Charts.Implementation.PropertyUpdatedEventArgs impl )
		{
			this._implementation = impl;
			this._implementation.XfExternalObject = this;
		}

		static PropertyUpdatedEventArgs()
		{
			DVXFExternalObjectRegistration.Init();
		}

		internal Infragistics.Controls.Charts.Implementation.PropertyUpdatedEventArgs Implementation
		{
			get { return this._implementation; }
		}

		object IXFWidgetExternalObject.XFInternalObject
		{
			get { return this.Implementation; }
		}

		public object NewValue
		{
			// Values pass through as object, without wrapper conversion.
			get { return this.Implementation.NewValue; }
		}

		public object OldValue
		{
			get { return this.Implementation.OldValue; }
		}

		public string PropertyName
		{
			get { return this.Implementation.PropertyName; }
		}
	}
}
