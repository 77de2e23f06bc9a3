using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// Indicates a sorting direction.
    /// </summary>
	[DontHide, ClientName("SortDirection"), TSWidget]
    public enum ListSortDirection
    {
        /// <summary>
        /// Sort in the direction of increasing values.
        /// </summary>
        Ascending,
        
        /// <summary>
        /// Sort in the direction of decreasing values.
        /// </summary>
        Descending,
    }
}
