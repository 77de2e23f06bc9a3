namespace Infragistics.XamarinForms.Controls.Gauges
{
    /// <summary>
    /// Specifies the position of the titles.
    /// </summary>
    public enum TitlesPosition
    {
        /// <summary>
        /// The titles will be displayed starting from the start value of the linear scale.
        /// </summary>
        ScaleStart = 0,
        /// <summary>
        /// The titles will be displayed starting from the end value of the linear scale.
        /// </summary>
        ScaleEnd = 1,
    }
}
