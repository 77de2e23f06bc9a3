using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// Represents the result of a summary operation over a data source.
    /// </summary>
    [DontHide,JsonAPIWidget]
    public interface ISummaryResult
    {
        /// <summary>
        /// Gets the name of the property to which the summary was applied.
        /// </summary>
        string PropertyName { get; }

        /// <summary>
        /// Gets the operand used to compute the summary.
        /// </summary>
        SummaryOperand Operand { get; }

        /// <summary>
        /// Gets the result value of the summary.
        /// </summary>
        object Value { get; }

        /// <summary>
        /// Gets or sets an internal implementation detail used to track which summary descriptions produced which results.
        /// </summary>
        int SummaryIndex { get; set; }
    }
}
