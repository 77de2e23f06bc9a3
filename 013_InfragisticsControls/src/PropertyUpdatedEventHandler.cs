using System.ComponentModel;

namespace Infragistics.Controls
{
    /// <summary>
    /// A delegate that is capable of handling property updates.
    /// </summary>
    /// <param name="sender">The event sender.</param>
    /// <param name="e">The event's arguments.</param>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void PropertyUpdatedEventHandler(object sender, PropertyUpdatedEventArgs e);
}
