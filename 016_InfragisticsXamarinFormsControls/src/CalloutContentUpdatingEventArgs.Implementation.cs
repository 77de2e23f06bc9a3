/*
 * Returns the wrapped implementation event args, both internally and through
 * IXFWidgetExternalObject.XFInternalObject.
 */
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Charts
{
    public partial class CalloutContentUpdatingEventArgs
    {
        internal Infragistics.Controls.Charts.Implementation.CalloutContentUpdatingEventArgs Implementation
        {
            get { return this._implementation; }
        }

        object IXFWidgetExternalObject.XFInternalObject
        {
            get { return this.Implementation; }
        }
    }
}
