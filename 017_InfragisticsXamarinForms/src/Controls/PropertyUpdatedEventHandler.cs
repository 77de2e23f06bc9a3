/*
 * Handler signature for PropertyUpdatedEventArgs, hidden from editor IntelliSense by
 * EditorBrowsable.
 */
using System.ComponentModel;

namespace Infragistics.XamarinForms.Controls
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void PropertyUpdatedEventHandler(object sender, PropertyUpdatedEventArgs e);
}
