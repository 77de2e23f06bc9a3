namespace Infragistics.XamarinForms.Controls.Gauges
{
    /// <summary>
    /// Represents the method that will handle the <see cref="LinearGraph.AlignLabel"/> event.
    /// </summary>
    public delegate void AlignLinearGraphLabelHandler(object sender, AlignLinearGraphLabelEventArgs args);
}
