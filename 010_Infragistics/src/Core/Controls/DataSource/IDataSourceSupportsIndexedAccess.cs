using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// Represents an interface for a DataSource allowing indexed element access.
    /// </summary>
    [DontHide, TSWidget]
    public interface IDataSourceSupportsIndexedAccess : IDataSourceSupportsCount
    {
        /// <summary>
        /// Gets the item at the specified index.
        /// </summary>
        object GetItemAtIndex(int index);
    }
}
