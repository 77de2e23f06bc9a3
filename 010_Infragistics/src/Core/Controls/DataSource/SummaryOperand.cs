using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// Represents a type of summary that can be performed over a data source.
    /// </summary>
    [DontObfuscate,DontHide]
    public enum SummaryOperand
    {
        /// <summary>
        /// Indicates the minimum value.
        /// </summary>
        Min,

        /// <summary>
        /// Indicates the maximum value.
        /// </summary>
        Max,

        /// <summary>
        /// Indicates the sum.
        /// </summary>
        Sum,

        /// <summary>
        /// Indicates the average.
        /// </summary>
        Average,

        /// <summary>
        /// Indicates the number of values.
        /// </summary>
        Count,

        /// <summary>
        /// Indicates a custom summary operation.
        /// </summary>
        Custom,
    }
}
