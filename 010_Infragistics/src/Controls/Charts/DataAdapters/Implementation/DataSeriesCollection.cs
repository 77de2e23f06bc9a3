/*
 * An observable list of DataSeries that also hands out two external wrapper objects. Each
 * interface getter returns the wrapper stored on the instance, or falls back to
 * ExternalObjectFactory when none is stored.
 */
using System;
using System.Collections.ObjectModel;
using Infragistics.Portable.Runtime;
using Infragistics.Core.Controls.Charts.DataAdapters;

namespace Infragistics.Controls.Charts.DataAdapters.Implementation
{
    /// <summary>
    /// Implementation for DataSeriesCollection.
    /// </summary>
    [XamWidget]
    internal class DataSeriesCollection : ObservableCollection<DataSeries>, IWidgetInternalObject, IXFWidgetInternalObject
    {
        /// <summary>
        /// Held weakly, so this collection does not keep the XF wrapper alive; once that wrapper is
        /// collected, the getter returns null.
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

        object IXFWidgetInternalObject.XFExternalObject
        {
            get
            {
                // Also reached after the weakly held wrapper has been collected, not only when it
                // was never set.
                return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this);
            }
        }

        object IWidgetInternalObject.ExternalObject
        {
            get
            {
                return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this);
            }
        }
    }
}
