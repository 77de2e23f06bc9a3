using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// Represents an interface for a DataSource having some number of (possibly unresolved) items.
    /// </summary>
    [DontHide, TSWidget]
    public interface IDataSourceSupportsCount
    {
        /// <summary>
        /// Gets the number of items.
        /// </summary>
        int ActualCount { get; }
    }
}
