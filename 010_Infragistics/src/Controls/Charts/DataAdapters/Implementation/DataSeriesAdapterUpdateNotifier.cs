using Infragistics.Core.Controls.Charts.DataAdapters;
using Infragistics.Portable.ObjectModel;
using Infragistics.Core.Controls.DataSource;

namespace Infragistics.Controls.Charts.DataAdapters.Implementation
{
    /// <summary>
    /// Change notification class for a DataSeriesAdapter.
    /// </summary>
    internal class DataSeriesAdapterUpdateNotifier : IDataSourceDataProviderUpdateNotifier, ISupportsDataChangeNotifications
    {
        private DataSeriesAdapter _adapter;
        /// <summary>
        /// Passed back with every notice so the adapter can tell which provider changed.
        /// </summary>
        private IDataSourceLocalDataProvider _provider;
        /// <summary>
        /// Initializes a new instance of the DataSeriesAdapterUpdateNotifier class.
        /// </summary>
        /// <param name="adapter">The adapter.</param>
        /// <param name="provider">The provider.</param>
        public DataSeriesAdapterUpdateNotifier(DataSeriesAdapter adapter, IDataSourceLocalDataProvider provider)
        {
            // Stored as given; the adapter must be non-null before any notice arrives, or the call
            // throws.
            _adapter = adapter;
            _provider = provider;
        }
        /// <summary>
        /// Notifies of the items cleared event.
        /// </summary>
        public void NotifyClearItems()
        {
            _adapter.OnProviderCleared(_provider);
        }
        /// <summary>
        /// Notifies an insert of an item.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="newItem">The new item.</param>
        public void NotifyInsertItem(int index, object newItem)
        {
            // The index is forwarded unchanged; no bounds check happens here.
            _adapter.OnProviderItemInserted(_provider, index, newItem);
        }
        /// <summary>
        /// Notifies of the removal of an item.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="oldItem">The old item.</param>
        public void NotifyRemoveItem(int index, object oldItem)
        {
            _adapter.OnProviderItemRemoved(_provider, index, oldItem);
        }
        /// <summary>
        /// Notifies that an item at a specified index has changed.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="oldItem">The old item.</param>
        /// <param name="newItem">The new item.</param>
        public void NotifySetItem(int index, object oldItem, object newItem)
        {
            // A replace goes out as one set notice with both items, not as a remove followed by an
            // insert.
            _adapter.OnProviderItemSet(_provider, index, oldItem, newItem);
        }
    }
}
