/*
 * Carries the Series that a category-chart series event refers to, and links this internal object
 * to external wrappers. The XF wrapper is held weakly, while the native one is held strongly. Each
 * interface property falls back to ExternalObjectFactory when no wrapper is stored.
 */
using Infragistics.Portable.Runtime;
using System;

namespace Infragistics.Controls.Charts.Implementation
{
	[XamWidget]

	[DontObfuscate]
	[WFWidget]
	internal class CategoryChartSeriesEventArgs : IWidgetInternalObject, IXFWidgetInternalObject
	{
	#region IWidgetInternalObject Implementation
		#region Fields 
		/// <summary>
		/// Because this reference is weak, the XF wrapper can be collected, after which the getter
		/// returns null and the factory is used again.
		/// </summary>
		private WeakReference _xfExternalObject;
		internal object ExternalObject;
		#endregion // Fields 
		#region Properties 
		internal object XfExternalObject 
		{ 
			get
			{ 
				if (_xfExternalObject == null) 
				{ 
					return null;
				}
				return _xfExternalObject.Target; 
			} 
			set
			{ 
				_xfExternalObject = value == null ? null : new WeakReference(value);
			} 
		}
		#endregion // Properties 

		object IXFWidgetInternalObject.XFExternalObject { get { return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); } }

		object IWidgetInternalObject.ExternalObject { get { return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }

	#endregion // IWidgetInternalObject Implementation

		internal CategoryChartSeriesEventArgs(Series series)
		{
			this.Series = series;
		}
		public Series Series
		{
			get;
			private set;
		}
	}
}
