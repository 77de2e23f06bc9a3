namespace Infragistics.XamarinForms.Controls.Gauges
{
    /// <summary>
    /// Specifies the shape type of the scale's oversweep.
    /// </summary>
    public enum RadialGaugeScaleOversweepShape
    {
        /// <summary>
        /// The oversweep shape is specified according to the BackingShape property setting.
        /// </summary>
        Auto = 0,
        /// <summary>
        /// The scale's oversweep will be circular.
        /// </summary>
        Circular = 1,
        /// <summary>
        /// The scale's oversweep will be shaped to match the background of the control. (If the control shape is set to Fitted, the oversweep and background shape will match.)
        /// </summary>
        Fitted = 2,
    }
}
