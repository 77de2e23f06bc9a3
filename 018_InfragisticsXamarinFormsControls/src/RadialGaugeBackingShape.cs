namespace Infragistics.XamarinForms.Controls.Gauges
{
    /// <summary>
    /// Specifies a shape for the background of the gauge control.
    /// </summary>
    public enum RadialGaugeBackingShape
    {
        /// <summary>
        /// Circular shape.
        /// </summary>
        Circular = 0,
        /// <summary>
        /// The shape of the model(s).
        /// </summary>
        Fitted = 1,
    }
}
