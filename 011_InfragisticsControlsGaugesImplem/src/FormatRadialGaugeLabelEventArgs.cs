using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Gauges.Implementation
{
    /// <summary>
    /// Event arguments for the <see cref="XamRadialGaugeLabelPanel.FormatLabel"/> event.
    /// </summary>
    [XamWidget]
    [WFWidget]
    internal class FormatRadialGaugeLabelEventArgs : EventArgs, IWidgetInternalObject, IXFWidgetInternalObject
    {
        /// <summary>
        /// Weak, so this event data never keeps its XF external object alive; ExternalObject is a
        /// strong field, and the two are resolved separately.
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
        /// Specifies the numeric value of the startAngle of the radial gauge.
        /// </summary>
        [ClientName("startAngle")]
        [DontObfuscate]
        public double StartAngle;

        /// <summary>
        /// Specifies the numeric value of the endAngle of the radial gauge.
        /// </summary>
        [ClientName("endAngle")]
        [DontObfuscate]
        public double EndAngle;

        /// <summary>
        /// Specifies the numeric value of the angle of the radial gauge need to be displayed in, where the label is rotated.
        /// </summary>
        [ClientName("angle")]
        [DontObfuscate]
        public double Angle;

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
                if (_xfExternalObject == null)
                {
                    return null;
                }
                // Target becomes null once the XF object is collected, so this getter can return
                // null even after a non-null value was set.
                return _xfExternalObject.Target;
            }
            set
            {
                // Assigning null drops the WeakReference instead of wrapping null.
                _xfExternalObject = value == null ? null : new WeakReference(value);
            }
        }

        object IXFWidgetInternalObject.XFExternalObject
        {
            get
            {
                // Any null from the getter, whether never set or collected, defers to
                // ExternalObjectFactory.
                return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this);
            }
        }

        object IWidgetInternalObject.ExternalObject
        {
            get
            {
                // The factory is consulted only while the ExternalObject field is null; a stored
                // value always wins.
                return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this);
            }
        }
    }
}
