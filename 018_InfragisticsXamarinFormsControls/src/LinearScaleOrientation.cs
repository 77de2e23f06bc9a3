namespace Infragistics.XamarinForms.Controls.Gauges
{
    /// <summary>
    /// Specifies an orientation setting for a linear scale.
    /// </summary>
    public enum LinearScaleOrientation
    {
        /// <summary>
        /// The linear scale is displayed from left to right by default.
        /// </summary>
        Horizontal = 0,
        /// <summary>
        /// The linear scale is displayed from bottom to top by default.
        /// </summary>
        Vertical = 1,
    }
}
