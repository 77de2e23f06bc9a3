/*
 * An observable collection of Series that raises CollectionResetting just before its items are
 * cleared and links to external wrapper objects. The XF wrapper is held only weakly, while the
 * native one is a plain field. When neither is set, the interface getters ask
 * ExternalObjectFactory to supply one from this instance.
 */
using System;
using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts.Implementation
{
	#region SeriesCollection

	[XamWidget]
	[WFWidget]
	internal class SeriesCollection : System.Collections.ObjectModel.ObservableCollection<Series>, IWidgetInternalObject, IXFWidgetInternalObject
	{
		#region Properties

		#region Public Properties

		#region XfExternalObject

		/// <summary>
		/// A weak reference lets the XF wrapper be garbage collected, after which Target reads as
		/// null.
		/// </summary>
		WeakReference _xfExternalObject;
		internal object ExternalObject;
		internal object XfExternalObject
		{
			get
			{
				if (_xfExternalObject == null)
					return null;

				return _xfExternalObject.Target;
			}
			set
			{
				// Assigning null drops the reference rather than wrapping null.
				_xfExternalObject = value == null ? null : new WeakReference(value);
			}
		}
		object Portable.Runtime.IXFWidgetInternalObject.XFExternalObject
		{
			get { return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
		}

		object IWidgetInternalObject.ExternalObject
		{
			get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
		} 
		#endregion //XfExternalObject
		
		#endregion //Public Properties

		#endregion //Properties

		#region Methods

		#region Public Methods

		#region OnEventChanged

		internal virtual void OnEventChanged(string eventName)
		{
		} 
		#endregion //OnEventChanged
		
		#endregion //Public Methods

		#endregion Methods

		#region Events

		public event EventHandler<EventArgs> CollectionResetting;

		protected override void ClearItems()
		{
			if ( this.CollectionResetting != null )
			{
				// Raised with null event args before base.ClearItems, so handlers still see every
				// series that Clear is about to remove.
				this.CollectionResetting(this, null);
			}

			base.ClearItems();
		}

		#endregion //Events
	}
	#endregion //SeriesCollection

} //namespace Infragistics.Controls.Charts.Implementation
