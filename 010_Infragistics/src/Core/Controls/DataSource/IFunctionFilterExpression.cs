using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// Provides a filter expression to be applied to data contained in an <see cref="IDataSource"/> based on a function
    /// </summary>
    public interface IFunctionFilterExpression : IFilterExpression
    {
        /// <summary>
        /// Arguments to the filter function represented by this filter expression
        /// </summary>
        FilterExpressionCollection FunctionArguments { get; }

        /// <summary>
        /// Which function this expression applies to its arguments.
        /// </summary>
        FilterExpressionFunctionType FunctionType { get; }

        /// <summary>
        /// Whether any arguments are present, so callers can check before reading the arguments
        /// collection.
        /// </summary>
        bool HasFunctionArguments { get; }
    }
}
