using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// Provides an interface for update notifications from the shaping pipeline
    /// </summary>
    [DontHide]
    [TSWidget]
    public interface IDataSourceUpdateNotifier
    {
        #region Methods

        /// <summary>
        /// Notifies that elements in the specified actualized range have been actualized.
        /// </summary>
        /// <param name="startIndex">Start index.</param>
        /// <param name="endIndex">End index.</param>
        void RangeActualized(int startIndex, int endIndex);

        /// <summary>
        /// Notifies that an item has been replaced.
        /// </summary>
        void NotifySetItem(int index, object oldItem, object newItem);

        /// <summary>
        /// Notifies that all items have been cleared.
        /// </summary>
        void NotifyClearItems();

        /// <summary>
        /// Notifies that an item has been inserted.
        /// </summary>
        void NotifyInsertItem(int index, object newItem);

        /// <summary>
        /// Notifies that an item has been removed.
        /// </summary>
        void NotifyRemoveItem(int index, object oldItem);
        #endregion
    }
}
