using Infragistics.Portable.Runtime;


namespace Infragistics.Portable
{
    /// <summary>
    /// Represents the method that will handle the DoubleValueCanged event.
    /// </summary>
    [XamWidget]
    internal delegate void DoubleValueChangedEventHandler(object sender, DoubleValueChangedEventArgs e);
}
