namespace Infragistics.Core.FastData
{
    /// <summary>
    /// Provides access to an item by its index.
    /// </summary>
    public interface IGetItemAtIndex
    {
        /// <summary>
        /// Gets the item at the specified index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>The item.</returns>
        object GetItem(int index);
    }
}
