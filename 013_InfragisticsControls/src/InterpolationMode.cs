namespace Infragistics.Controls
{
    /// <summary>
    /// Specifies the color interpolation method for linear gradients.
    /// </summary>
    public enum InterpolationMode
    {
        /// <summary>
        /// RGB interpolation.
        /// </summary>
        RGB,
        /// <summary>
        /// HSV interpolation.
        /// </summary>
        HSV
    }
}
