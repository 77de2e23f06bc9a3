using System;
using Infragistics.Core.Controls.Charts.DataAdapters;
using Infragistics.Portable.ObjectModel;
using Infragistics.Portable.Utilities;
using Infragistics.Portable.Runtime;


namespace Infragistics.Controls.Charts.DataAdapters.Implementation
{
    /// <summary>
    /// Implementation of EventArgs for the IDataSeriesAdapter.Run method.
    /// </summary>
    [Widget]
    [TSIgnore]
    internal class DataSeriesAdapterRunEventArgs : IWidgetInternalObject, IXFWidgetInternalObject
    {
        /// <summary>
        /// Held weakly so these args never keep the XF wrapper alive; its target can be collected
        /// at any time.
        /// </summary>
        private WeakReference _xfExternalObject;
        internal object ExternalObject;

        internal object XfExternalObject
        {
            get
            {
                // No wrapper was ever set, or it was cleared by assigning null.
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

        object IXFWidgetInternalObject.XFExternalObject
        {
            get
            {
                // Falls back to the factory when no wrapper was set or the weak target has been
                // collected.
                return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this);
            }
        }

        object IWidgetInternalObject.ExternalObject
        {
            get
            {
                // Unlike the XF wrapper, the native one is held by a strong reference.
                return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this);
            }
        }

        public DataSeriesAdapterRunEventArgs()
        {
        }

        /// <summary>
        /// Gets the context of the adapter group run that triggers this event.
        /// </summary>
        public DataSeriesAdapterRunContext RunContext { get; internal set; }

        /// <summary>
        /// Gets or sets a value indicating that the notification have been handled and that the notification of other adapters should be skipped.
        /// </summary>
        public bool Handled { get; set; }
    }
}
