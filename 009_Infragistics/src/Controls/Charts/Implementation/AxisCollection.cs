using System.Collections.ObjectModel;
using System;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Components.UI;
using System.Collections.Specialized;
using System.Windows;
using Infragistics.Portable.Components.Text;
using Infragistics.Portable.DataVisualization.Implementation;

namespace Infragistics.Controls.Charts.Implementation
{
	[XamWidget]
	[WFWidget("AxesCollection")]
	internal class AxisCollection : ObservableCollection<Axis>, IWidgetInternalObject, IXFWidgetInternalObject
	{
		
		internal object ExternalObject = null; 
		#region XFExternalObject property
		/// <summary>
		/// Held weakly so the wrapper can be collected independently. Setting null drops the
		/// reference outright rather than wrapping null.
		/// </summary>
		private System.WeakReference _xfExternalObject = null;
		internal object XfExternalObject 
		{
			get {
				if (this._xfExternalObject == null)
					return null;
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
			    // When the weak target is gone, the factory supplies the wrapper instead of
			    // returning null.
			    return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this);
			}
		}
		#endregion// Interface IXFWidgetInternalObject

		#region Interface IWidgetInternalObject
		object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
		#endregion// Interface IWidgetInternalObject

		
		internal virtual void OnEventChanged(string eventName) { }
		/// <summary>
		/// Wires a handler on the collection's own PropertyChanged at construction, so it is in
		/// place before any axis is added.
		/// </summary>
		public AxisCollection()
			: base()
		{
			this.PropertyChanged += (o, e) =>
			{
				if (e.PropertyName == "Name")
				{
					for (int i = 0; i < this.Count; i++)
					{
						if (this[i].Name == e.PropertyName)
						{
							// we want to raise an event notifying anyone watching us that
							// we have a new object here
							this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, this[i], this[i], i)); 
						}
					}
				}
			};
		}

		// we use this event to clear the interaction before the axis instances are cleared so that
		// the events for the interaction do not create exceptions when they are removed.
		public event EventHandler<EventArgs> CollectionResetting;
		/// <summary>
		/// The reset notice must come before base.ClearItems, while the axes are still present.
		/// Raising it after the clear would leave interaction handlers attached to axes already
		/// removed. The args passed are null, so handlers must not read them.
		/// </summary>
		protected override void ClearItems() 
		{
			if (this.CollectionResetting != null)
			{
				this.CollectionResetting(this, null);
			}

			base.ClearItems();
		}
	}
}
