namespace Infragistics.XamarinForms.Controls.Gauges
{
    /// <summary>
    /// Specifies the strategy used to eliminate duplicate radial gauge labels.
    /// </summary>
    public enum RadialGaugeDuplicateLabelOmissionStrategy
    {
        /// <summary>
        /// This option specifies that duplicate radial gauge label that is at the end of the scale should be omitted.
        /// </summary>
        OmitLast = 0,
        /// <summary>
        /// This option specifies that duplicate radial gauge label that is at the beginning of the scale should be omitted.
        /// </summary>
        OmitFirst = 1,
        /// <summary>
        /// This option specifies that no duplicate radial gauge labels should be omitted.
        /// </summary>
        OmitNeither = 2,
        /// <summary>
        /// This option specifies that all duplicate radial gauge labels should be omitted.
        /// </summary>
        OmitBoth = 3,
    }
}
