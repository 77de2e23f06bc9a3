namespace Infragistics.XamarinForms.Controls
{
    /// <summary>
    /// The color space used when blending between two colors.
    /// </summary>
    public enum InterpolationMode
    {
        RGB, // An RGB method for interpolating color.
        HSV, // An HSV method for interpolating color.
    }
}
