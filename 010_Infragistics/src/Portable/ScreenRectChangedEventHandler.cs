using Infragistics.Portable.Runtime;

namespace Infragistics.Portable
{
    /// <summary>
    /// Represents the method that will handle the RectChanged event.
    /// </summary>
    [XamWidget, WFWidget]
    internal delegate void ScreenRectChangedEventHandler(object sender, ScreenRectChangedEventArgs e);
}
