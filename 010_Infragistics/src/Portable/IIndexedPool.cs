namespace Infragistics.Portable
{
    //	Summary:Interface for an indexed pool we can query by index.
    internal interface IIndexedPool<T> : IPool<T>
    {
		/// <summary>
		/// Gets the <see cref="`0"/> with the specified index.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <value></value>
        T this[int index] { get; }

		/// <summary>
		/// Gets the count.
		/// </summary>
		/// <value>The count.</value>
        int Count { get; }
    }
}
