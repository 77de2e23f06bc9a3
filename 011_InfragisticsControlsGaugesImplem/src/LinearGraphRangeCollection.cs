using System;
using System.Collections.ObjectModel;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Gauges.Implementation
{
    /// <summary>
    /// A collection of <see cref="XamLinearGraphRange"/> objects.
    /// </summary>
    /// <remarks>
    /// <para class="body">
    /// <b>LinearGraphRangeCollection</b> has been provided to facilitate extensibility to the <see cref="XamLinearGraph"/> control.
    /// It contains a list of the <see cref="XamLinearGraphRange"/> items. Currently, this collection cannot be created or set
    /// programmatically in XAML. However, it can be accessed and modified with the <see cref="XamLinearGraph.Ranges"/> property on a linear graph.
    /// </para>
    /// </remarks>
    /// <seealso cref="XamLinearGraphRange"/>
    /// <seealso cref="XamLinearGraph.Ranges"/>
    [Widget()]
    internal class LinearGraphRangeCollection : ObservableCollection<XamLinearGraphRange>, IWidgetInternalObject, IXFWidgetInternalObject
    {
        /// <summary>
        /// Weak so the collection does not keep its XF external object alive; ExternalObject is
        /// held strongly.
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
                // Null if never set, set to null, or the target has been collected.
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
                // Falls back to ExternalObjectFactory whenever the weak target is missing or
                // collected.
                return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this);
            }
        }

        object IWidgetInternalObject.ExternalObject
        {
            get
            {
                // The factory is used only while ExternalObject is unassigned.
                return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this);
            }
        }
    }
}
