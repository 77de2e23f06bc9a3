namespace Infragistics.Controls
{
    /// <summary>
    /// Specifies how unknown values are plotted.
    /// </summary>
    public enum UnknownValuePlotting
    {
        /// <summary>
        /// Unknown values are linearly interpolated from their neighbors.
        /// </summary>
        LinearInterpolate,
        /// <summary>
        /// Unknown values are not plotted.
        /// </summary>
        DontPlot
    }
}
