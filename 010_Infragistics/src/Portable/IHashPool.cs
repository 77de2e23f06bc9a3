namespace Infragistics.Portable
{
    //	Summary:	Interface for a hash pool that we can query by key.
    internal interface IHashPool<TKey, TValue> : IPool<TValue>
    {
		/// <summary>
		/// Gets the <see cref="`1"/> with the specified key.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <value></value>
        TValue this[TKey key] { get; }
    }
}
