using System;
using System.Collections.ObjectModel;
using System.Collections;
using System.Collections.Specialized;

namespace Infragistics.Core.FastData
{
    //	Summary:	Channels Observable Collection events into a FastData Stream
    /// <summary>
    /// A fast items source, primarily accessible using a property indexer.
    /// </summary>
    public interface IFastItemsSource : IGetItemAtIndex
    {
		/// <summary>
		/// Gets the <see cref="System.Object"/> with the specified i.
		/// </summary>
		/// <param name="i">The i.</param>
		/// <value></value>
        object this[int i] { get; }

		/// <summary>
		/// Indexes the of.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <returns></returns>
        int IndexOf(object item);

		/// <summary>
		/// Registers the column.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <returns></returns>
		IFastItemColumn<double> RegisterColumn(string propertyName);

		/// <summary>
		/// Deregisters the column.
		/// </summary>
		/// <param name="fastItemColumn">The fast item column.</param>
        void DeregisterColumn(IFastItemColumnPropertyName fastItemColumn);

		/// <summary>
		/// Registers the column int.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <returns></returns>
        IFastItemColumn<int> RegisterColumnInt(string propertyName);

		/// <summary>
		/// Registers the column object.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <returns></returns>
        IFastItemColumn<object> RegisterColumnObject(string propertyName);

		/// <summary>
		/// Registers the column date time.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <returns></returns>
        IFastItemColumn<DateTime> RegisterColumnDateTime(string propertyName);

		/// <summary>
		/// Occurs when [event].
		/// </summary>
        event EventHandler<FastItemsSourceEventArgs> Event;

		/// <summary>
		/// Gets the count.
		/// </summary>
		/// <value>The count.</value>
        int Count { get; }

		
		/// <summary>
		/// Handles the collection changed.
		/// </summary>
		/// <param name="e">The <see cref="System.Collections.Specialized.NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        void HandleCollectionChanged(NotifyCollectionChangedEventArgs e);

        /// <summary>
        /// Returns the IList accociated with the FastItemsSource
        /// </summary>
        IList ContentsAsIList();
    }
}
