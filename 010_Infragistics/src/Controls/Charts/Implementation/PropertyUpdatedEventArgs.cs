using System;
using System.ComponentModel;
using Infragistics.Portable.Runtime;


namespace Infragistics.Controls.Charts.Implementation
{
	/// <summary>
	/// Event for when a Property is updated
	/// </summary>
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	[XamWidgetAttribute()]
	[WFWidget()]
    internal sealed class PropertyUpdatedEventArgs : EventArgs, IWidgetInternalObject, IXFWidgetInternalObject
    {
		
		/// <summary>
		/// Held weakly so these args never keep the external wrapper alive. The getter yields null
		/// once the wrapper has been collected.
		/// </summary>
		WeakReference _xfExternalObject;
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
				this._xfExternalObject = value == null ? null : new WeakReference(value);
			}
		}
		
		object IXFWidgetInternalObject.XFExternalObject
		{
			// Falls back to the factory when no wrapper is set or the weak target has been
			// collected.
			get { return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
		}

		[WFWidget()]
		internal object ExternalObject;

		object IWidgetInternalObject.ExternalObject
		{
			[WFWidget()]
			get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
		}

        /// <summary>
        /// Creates an instance of PropertyUpdatedEventArgs
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        internal PropertyUpdatedEventArgs(string propertyName, object oldValue, object newValue)
        {
            this.PropertyName = propertyName;
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }

		/// <summary>
		/// Gets the the property name that is updated
		/// </summary>
		public string PropertyName { get; private set; }

		/// <summary>
		/// Gets the old Value
		/// </summary>
		public object OldValue { get; private set; }

		/// <summary>
		/// Gets the new value
		/// </summary>
		public object NewValue {get; private set; }
    }

    /// <summary>
    /// Implementation must be assigned before GetExternalDataContext is called, because the call
    /// goes straight through to it.
    /// </summary>
    internal static class DataContextExternalConversions
    {
        public static IDataContextExternalConversions Implementation { get; set; }

        public static object GetExternalDataContext(DataContext internalDataContext)
        {
            return Implementation.GetExternalDataContext(internalDataContext);
        }
    }
}
