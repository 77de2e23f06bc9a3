/*
 * Holds RingSeriesBase items in an ObservableCollection, which raises change notifications when
 * items are added or removed. It also links the collection to outside wrapper objects. One wrapper
 * is held strongly in ExternalObject and the other only weakly, and each interface getter asks
 * ExternalObjectFactory for one when nothing is stored.
 */
using Infragistics.Portable.Runtime;
using System;
using System.Collections.ObjectModel;

namespace Infragistics.Controls.Charts.Implementation

{
    [XamWidget]
    internal class RingSeriesCollection : ObservableCollection<RingSeriesBase>, Portable.Runtime.IWidgetInternalObject, Portable.Runtime.IXFWidgetInternalObject
    {
        #region External Objects

        /// <summary>
        /// Weak, so a stored wrapper can still be collected, after which Target yields null.
        /// </summary>
        private WeakReference _xfExternalObject;
        internal object ExternalObject;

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

        object Portable.Runtime.IXFWidgetInternalObject.XFExternalObject
        {
            // A null here, whether the link was never set or the wrapper was collected, hands the
            // lookup to the factory.
            get { return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
        }

        object Portable.Runtime.IWidgetInternalObject.ExternalObject
        {
            get { return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
        }

        #endregion External Objects

        #region Constructor

        public RingSeriesCollection() : base()
        { }

        #endregion Constructor

    }
}
