using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// Represents a page of data belonging to an <see cref="IDataSourceVirtualDataProvider"/>.
    /// </summary>
    [DontHide]
    [TSWidget]
    public interface IDataSourcePage
    {
        /// <summary>
        /// Gets the count of items associated with the receiver.
        /// </summary>
        /// <returns>The item count.</returns>
        int Count();

        /// <summary>
        /// Returns the item instance in the page at the specified page index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>The item.</returns>
        object GetItemAtIndex(int index);

        /// <summary>
        /// Returns the value of the named property from the item instance in the page at the specified index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="valueName">The name of the property.</param>
        /// <returns>The value of the named property.</returns>
        object GetItemValueAtIndex(int index, string valueName);

        /// <summary>
        /// Gets the index of the receiver.
        /// </summary>
        /// <returns>The page index.</returns>
        int PageIndex();

        /// <summary>
        /// Gets the schema associated with the page.
        /// </summary>
        /// <returns>The schema.</returns>
        IDataSourceSchema Schema();

        /// <summary>
        /// Gets the section information for any sections held by the receiver.
        /// </summary>
        /// <returns>The group sections.</returns>
        ISectionInformation[] GetGroupInformation();

        /// <summary>
        /// Gets the summary results for the page.
        /// </summary>
        /// <returns>The summary results.</returns>
        ISummaryResult[] GetSummaryInformation();
    }
}
