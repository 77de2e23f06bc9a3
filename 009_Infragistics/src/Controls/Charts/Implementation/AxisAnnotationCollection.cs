/*
 * Keeps an observable list of axis annotations that can be linked to two outside objects: a native
 * one held strongly and an XF one held weakly. When neither is stored, each interface getter calls
 * a factory instead. Clearing the list raises CollectionResetting before any item is removed.
 */
using System.Collections.ObjectModel;
using System;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Components.UI;

using Infragistics.Portable.DataVisualization.Implementation;

namespace Infragistics.Controls.Charts.Implementation
{
	[DontObfuscate]
	[Widget]
	internal class AxisAnnotationCollection: ObservableCollection<AxisAnnotation>, IWidgetInternalObject, IXFWidgetInternalObject
	{
		
		/// <summary>
		/// The IWidgetInternalObject getter returns this when it is not null; otherwise it calls
		/// the factory.
		/// </summary>
		internal object ExternalObject = null; 
		#region XFExternalObject property
		/// <summary>
		/// Holds the XF object weakly, so storing it does not keep it alive; null means nothing was
		/// stored or null was assigned.
		/// </summary>
		private System.WeakReference _xfExternalObject = null;
		internal object XfExternalObject 
		{
			get {
				if (this._xfExternalObject == null)
					return null;
				// Target becomes null once the object is collected, so callers must handle null
				// even after a value was set.
				return this._xfExternalObject.Target;
			}
			set {
				if (value == null)
					this._xfExternalObject = null;
				else
					this._xfExternalObject = new System.WeakReference(value);
			}
		}
		#endregion
		#region Interface IXFWidgetInternalObject
		object Infragistics.Portable.Runtime.IXFWidgetInternalObject.XFExternalObject 
		{
			get
			{
			    // Falls back to the factory both when nothing was stored and when the weak target
			    // has been collected.
			    return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this);
			}
		}
		#endregion// Interface IXFWidgetInternalObject

		#region Interface IWidgetInternalObject
		object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
		#endregion// Interface IWidgetInternalObject

		
		internal virtual void OnEventChanged(string eventName) { }


		// we use this event to clear the interaction before the axis instances are cleared so that
		// the events for the interaction do not create exceptions when they are removed.
        public event EventHandler<EventArgs>  CollectionResetting;
		protected override void ClearItems() 
		{
			if (this.CollectionResetting != null)
			{
				// Passes null as the event args, so handlers must not read from the second
				// argument.
				this.CollectionResetting(this, null);
			}

			// The reset notification comes only after the handlers return; if a handler throws,
			// the items stay in the list.
			base.ClearItems();
		}
	}
}
