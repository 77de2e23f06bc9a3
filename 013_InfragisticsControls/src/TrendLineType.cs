namespace Infragistics.Controls
{
    /// <summary>
    /// Specifies the kind of trend line drawn for a series.
    /// </summary>
    public enum TrendLineType
    {
        /// <summary>
        /// No trend line.
        /// </summary>
        None,
        /// <summary>
        /// Linear fit.
        /// </summary>
        LinearFit,
        /// <summary>
        /// Quadratic fit.
        /// </summary>
        QuadraticFit,
        /// <summary>
        /// Cubic fit.
        /// </summary>
        CubicFit,
        /// <summary>
        /// Quartic fit.
        /// </summary>
        QuarticFit,
        /// <summary>
        /// Quintic fit.
        /// </summary>
        QuinticFit,
        /// <summary>
        /// Logarithmic fit.
        /// </summary>
        LogarithmicFit,
        /// <summary>
        /// Exponential fit.
        /// </summary>
        ExponentialFit,
        /// <summary>
        /// Power law fit.
        /// </summary>
        PowerLawFit,
        /// <summary>
        /// Simple moving average.
        /// </summary>
        SimpleAverage,
        /// <summary>
        /// Exponential moving average.
        /// </summary>
        ExponentialAverage,
        /// <summary>
        /// Modified moving average.
        /// </summary>
        ModifiedAverage,
        /// <summary>
        /// Cumulative moving average.
        /// </summary>
        CumulativeAverage,
        /// <summary>
        /// Weighted moving average.
        /// </summary>
        WeightedAverage
    }
}
