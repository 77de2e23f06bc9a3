using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Gauges.Implementation
{
    /// <summary>
    /// Event arguments for the <see cref="XamLinearGraphLabelPanel.FormatLabel"/> event.
    /// </summary>
    [XamWidget]
    [WFWidget]
    [TSWidget]
    internal class FormatLinearGraphLabelEventArgs : EventArgs, IWidgetInternalObject, IXFWidgetInternalObject
    {
        /// <summary>
        /// Held weakly, so this event data never keeps its XF external object alive; ExternalObject
        /// below is held strongly.
        /// </summary>
        private WeakReference _xfExternalObject;
        internal object ExternalObject;

        /// <summary>
        /// Specifies the numeric value of the actual minimum value in a numeric or date/time axis.
        /// </summary>
        [ClientName("actualMinimumValue")]
        [DontObfuscate]
        public double ActualMinimumValue;

        /// <summary>
        /// Specifies the numeric value of the actual maximum value in a numeric or date/time axis.
        /// </summary>
        [ClientName("actualMaximumValue")]
        [DontObfuscate]
        public double ActualMaximumValue;

        /// <summary>
        /// Specifies the value that needs to be displayed in the label.
        /// </summary>
        [ClientName("value")]
        [DontObfuscate]
        public double Value;

        /// <summary>
        /// Specifies the new formatted label text.
        /// </summary>
        [ClientName("label")]
        [DontObfuscate]
        public string Label;

        internal object XfExternalObject
        {
            get
            {
                // Null when nothing was ever assigned or after assigning null; once the target is
                // collected, Target also yields null.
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
                // Falls back to ExternalObjectFactory when no XF object is attached or the weak
                // target has been collected.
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
