using Infragistics.Portable.Controls.Charting;

namespace Infragistics.Controls
{
    /// <summary>
    /// A delegate that is capable of handling changes to a screen rectangle.
    /// </summary>
    /// <param name="sender">The event sender.</param>
    /// <param name="e">The event's arguments.</param>
    public delegate void ScreenRectChangedEventHandler(object sender, ScreenRectChangedEventArgs e);
}
