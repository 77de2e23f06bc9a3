using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// Provides a filter expression to be applied to data contained in an <see cref="IDataSource"/> based on a operator operands
    /// </summary>
    public interface IOperationFilterExpression : IFilterExpression
    {
        /// <summary>
        /// Operator to apply this filter with
        /// </summary>
        FilterExpressionOperatorType Operator { get; }

        /// <summary>
        /// Left argument to Operator
        /// </summary>
        IFilterExpression Left { get; }

        /// <summary>
        /// Right argument to Operator
        /// </summary>
        IFilterExpression Right { get; }
    }
}
