namespace Infragistics.XamarinForms.Controls.Gauges
{
    /// <summary>
    /// Specifies a shape for the needle pivot. 
    /// </summary>
    public enum RadialGaugePivotShape
    {
        /// <summary>
        /// No shape is set.
        /// </summary>
        None = 0,
        /// <summary>
        /// Circle shape for the pivot is set.
        /// </summary>
        Circle = 1,
        /// <summary>
        /// Circle with hole shape for the pivot is set.
        /// </summary>
        CircleWithHole = 2,
        /// <summary>
        /// Circle overlay shape for the pivot is set.
        /// </summary>
        CircleOverlay = 3,
        /// <summary>
        /// Circle overlay with hole shape for the pivot is set.
        /// </summary>
        CircleOverlayWithHole = 4,
        /// <summary>
        /// Circle underlay shape for the pivot is set.
        /// </summary>
        CircleUnderlay = 5,
        /// <summary>
        /// Circle underlay with hole shape for the pivot is set.
        /// </summary>
        CircleUnderlayWithHole = 6,
    }
}
