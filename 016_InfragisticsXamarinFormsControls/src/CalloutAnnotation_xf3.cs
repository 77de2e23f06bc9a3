/*
 * Gives CalloutAnnotation its implementation object, both internally and as the
 * IXFWidgetExternalObject.XFInternalObject value.
 */
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Charts
{
    public partial class CalloutAnnotation
    {
        internal Infragistics.Controls.Charts.Implementation.CalloutAnnotation Implementation
        {
            get { return this._implementation; }
        }

        object IXFWidgetExternalObject.XFInternalObject
        {
            get { return this.Implementation; }
        }
    }
}
