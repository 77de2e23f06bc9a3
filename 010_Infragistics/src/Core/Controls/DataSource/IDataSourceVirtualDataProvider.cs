using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// Provides an interface that allows custom virtual data sources to be implemented.
    /// </summary>
    [DontHide, TSWidget]
    public interface IDataSourceVirtualDataProvider : IDataSourceDataProvider
    {
        /// <summary>
        /// Requests the page with the specified index.
        /// </summary>
        void AddPageRequest(int pageIndex, DataSourcePageRequestPriority priority);

        /// <summary>
        /// Cancels the request for the page with the specified index.
        /// </summary>
        void RemovePageRequest(int pageIndex);

        /// <summary>
        /// Cancels all page requests.
        /// </summary>
        void RemoveAllPageRequests();

        /// <summary>
        /// Closes the provider.
        /// </summary>
        void Close();

        /// <summary>
        /// Gets or sets the callback invoked when a page has been loaded.
        /// </summary>
        DataSourcePageLoadedCallback PageLoaded { get; set; }

        /// <summary>
        /// Gets or sets the requested page size.
        /// </summary>
        int PageSizeRequested { get; set; }
    }
}
