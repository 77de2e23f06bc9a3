namespace Infragistics.XamarinForms.Controls.Gauges
{
    /// <summary>
    /// Represents the method that will handle the <see cref="RadialGauge.AlignLabel"/> event.
    /// </summary>
    public delegate void AlignRadialGaugeLabelHandler(object sender, AlignRadialGaugeLabelEventArgs args);
}
