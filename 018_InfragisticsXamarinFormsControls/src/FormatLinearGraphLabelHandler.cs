namespace Infragistics.XamarinForms.Controls.Gauges
{
    /// <summary>
    /// Represents the method that will handle the <see cref="LinearGraph.FormatLabel"/> event.
    /// </summary>
    public delegate void FormatLinearGraphLabelHandler(object sender, FormatLinearGraphLabelEventArgs args);
}
