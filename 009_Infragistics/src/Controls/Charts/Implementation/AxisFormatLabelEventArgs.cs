/*
 * Carries the item behind an axis label and the label text, along with the same strong native and
 * weak XF links to outside objects used by the collections. When no link is stored, each getter
 * falls back to a factory call.
 */
using System;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.DataVisualization.Implementation;

namespace Infragistics.Controls.Charts.Implementation
{
	[XamWidget]
	internal class AxisFormatLabelEventArgs : IWidgetInternalObject, IXFWidgetInternalObject
	{
		
		internal object ExternalObject = null; 
		#region XFExternalObject property
		private System.WeakReference _xfExternalObject = null;
		/// <summary>
		/// Returns null if nothing was stored or if the weakly held object has been collected.
		/// </summary>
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
			    return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this);
			}
		}
		#endregion// Interface IXFWidgetInternalObject

		#region Interface IWidgetInternalObject
		object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
		#endregion// Interface IWidgetInternalObject

		#region Item
		/// <summary>
		/// Only code in this assembly can set Item, so a handler can read it but not replace it.
		/// </summary>
		public object Item
		{
			get;
			internal set;
		}
		#endregion
		#region Label
		/// <summary>
		/// Label is publicly settable, so a handler can overwrite the text it receives.
		/// </summary>
		public string Label
		{
			get;
			set;
		}
		#endregion
	}
}
