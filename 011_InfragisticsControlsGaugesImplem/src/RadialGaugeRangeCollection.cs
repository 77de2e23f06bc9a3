using System;
using System.Collections.ObjectModel;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Gauges.Implementation
{
    /// <summary>
    /// A collection of <see cref="XamRadialGaugeRange"/> objects.
    /// </summary>
    /// <remarks>
    /// <para class="body">
    /// <b>RadialGaugeRangeCollection</b> has been provided to facilitate extensibility to the <see cref="XamRadialGauge"/> control.
    /// It contains a list of the <see cref="XamRadialGaugeRange"/> items. Currently, this collection cannot be created or set
    /// programmatically in XAML. However, it can be accessed and modified with the <see cref="XamRadialGauge.Ranges"/> property on a radial gauge.
    /// </para>
    /// </remarks>
    /// <seealso cref="XamRadialGaugeRange"/>
    /// <seealso cref="XamRadialGauge.Ranges"/>
    [Widget()]
    internal class RadialGaugeRangeCollection : ObservableCollection<XamRadialGaugeRange>, IWidgetInternalObject, IXFWidgetInternalObject
    {
        /// <summary>
        /// Kept weak so the range collection never extends the lifetime of its XF external object;
        /// ExternalObject has no such limit.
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
                // Null clears the reference instead of wrapping null.
                _xfExternalObject = value == null ? null : new WeakReference(value);
            }
        }

        object IXFWidgetInternalObject.XFExternalObject
        {
            get
            {
                // A collected or never-set XF object makes this defer to ExternalObjectFactory.
                return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this);
            }
        }

        object IWidgetInternalObject.ExternalObject
        {
            get
            {
                // A stored ExternalObject always takes precedence over the factory.
                return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this);
            }
        }
    }
}
