using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// Provides a filter expression to be applied to data contained in an <see cref="IDataSource"/> based on value comparison
    /// </summary>
    public interface ILiteralFilterExpression : IFilterExpression
    {
        /// <summary>
        /// The raw literal value.
        /// </summary>
        object LiteralValue { get; }

        /// <summary>
        /// Whether or not this value represents a string value that should be left unquoted when emitting OData.
        /// By default strings are always quoted in OData.
        /// </summary>
        bool LeaveUnquoted { get; }
    }
}
