// Stand-in: the sparkline engine's label-format event arguments and its visual data, as the sparkline wrappers (015, 020) use them.
using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class SparklineFormatLabelEventArgs : EventArgs, IWidgetInternalObject, IXFWidgetInternalObject
    {
        private WeakReference _xfExternalObject;

        /// <summary>The text shown for <see cref="Value"/>; a handler may replace it.</summary>
        public string Label { get; set; }
        public object Value { get; set; }

        internal object ExternalObject;

        internal object XfExternalObject
        {
            get { return _xfExternalObject == null ? null : _xfExternalObject.Target; }
            set { _xfExternalObject = value == null ? null : new WeakReference(value); }
        }

        object IXFWidgetInternalObject.XFExternalObject
        {
            get { return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
        }

        object IWidgetInternalObject.ExternalObject
        {
            get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
        }
    }
}

namespace Infragistics.Controls.Charts.VisualData
{
    /// <summary>What a sparkline exports of its drawing.</summary>
    public class SparklineVisualData
    {
    }
}
