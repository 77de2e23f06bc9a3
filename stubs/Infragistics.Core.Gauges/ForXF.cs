// Stand-in: what the Forms gauge renderers (006) use of the gauge models: the link back to the Forms element, and the radial
// range's wrappers found from it (as the linear range's are).
using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Gauges.Implementation
{
    internal abstract partial class GaugeBase
    {
        private WeakReference _xfExternalObject;

        /// <summary>The Forms gauge this model is shown for (held weakly).</summary>
        internal object XfExternalObject
        {
            get { return _xfExternalObject == null ? null : _xfExternalObject.Target; }
            set { _xfExternalObject = value == null ? null : new WeakReference(value); }
        }
    }

    internal partial class XamRadialGaugeRange : IWidgetInternalObject, IXFWidgetInternalObject
    {
        object IWidgetInternalObject.ExternalObject
        {
            get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
        }

        object IXFWidgetInternalObject.XFExternalObject
        {
            get { return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
        }
    }
}
