using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// Event handler that is invoked when a formula calculator is needed.
    /// </summary>
    [Infragistics.Portable.Runtime.Widget]
    public delegate void ProvideCalculatorEventHandler(object sender, ProvideCalculatorEventArgs args);
}
