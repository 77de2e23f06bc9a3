/*
 * Returns the wrapped implementation label-updating event args, both internally and through
 * IXFWidgetExternalObject.XFInternalObject.
 */
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Charts
{
    public partial class CalloutLabelUpdatingEventArgs
    {
        internal Infragistics.Controls.Charts.Implementation.CalloutLabelUpdatingEventArgs Implementation
        {
            get { return this._implementation; }
        }

        object IXFWidgetExternalObject.XFInternalObject
        {
            get { return this.Implementation; }
        }
    }
}
