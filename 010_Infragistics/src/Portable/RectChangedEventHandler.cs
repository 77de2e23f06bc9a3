using Infragistics.Portable.Runtime;


namespace Infragistics.Portable
{
    /// <summary>
    /// Represents the method that will handle the RectChanged event.
    /// </summary>
    [XamWidget, WFWidget, HybridJavaWidget]
    internal delegate void RectChangedEventHandler(object sender, RectChangedEventArgs e);
}
