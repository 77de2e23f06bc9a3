namespace Infragistics.XamarinForms.Controls.Gauges
{
    /// <summary>
    /// Represents the method that will handle the <see cref="RadialGauge.FormatLabel"/> event.
    /// </summary>
    public delegate void FormatRadialGaugeLabelHandler(object sender, FormatRadialGaugeLabelEventArgs args);
}
