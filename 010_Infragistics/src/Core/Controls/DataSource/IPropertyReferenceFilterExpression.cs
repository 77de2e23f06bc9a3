using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// Provides a filter expression to be applied to data contained in an <see cref="IDataSource"/> based on property name
    /// </summary>
	public interface IPropertyReferenceFilterExpression : IFilterExpression
    {
        /// <summary>
        /// Name of the datasource item property, to compare values to
        /// </summary>
        string PropertyReference { get; }
    }
}
