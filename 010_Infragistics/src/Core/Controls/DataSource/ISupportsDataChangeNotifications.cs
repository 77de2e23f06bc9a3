using System.Collections;
using System.Collections.Generic;
using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// Represents an interface for an <see cref="IEnumerable"/> that can receive and disseminate notifications on the basis of changes enacted
    /// to its items.
    /// </summary>
    [DontHide, TSWidget]
    public interface ISupportsDataChangeNotifications
    {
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
    }
}
