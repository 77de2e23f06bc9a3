namespace Infragistics.Core.FastData
{
    //	Summary:	Internal interface to an optimized numeric item property value column.
    internal interface IFastItemColumnInternal
    {
		/// <summary>
		/// Gets the name of the property.
		/// </summary>
		/// <value>The name of the property.</value>
        string PropertyName { get; }


		/// <summary>
		/// Resets the column.
		/// </summary>
		/// <returns>true if success/completed, false otherwise.</returns>
        bool Reset();
		/// <summary>
		/// Inserts a range of values into the column.
		/// </summary>
		/// <param name="position">The position.</param>
		/// <param name="count">The count.</param>
		/// <returns>true if success/completed, false otherwise.</returns>
        bool InsertRange(int position, int count);
		/// <summary>
		/// Removes a range of values from the column.
		/// </summary>
		/// <param name="position">The position.</param>
		/// <param name="count">The count.</param>
		/// <returns>true if success/completed, false otherwise.</returns>
        bool RemoveRange(int position, int count);
		/// <summary>
		/// Replaces a range of values in the column.
		/// </summary>
		/// <param name="position">The position.</param>
		/// <param name="count">The count.</param>
		/// <returns>true if success/completed, false otherwise.</returns>
        bool ReplaceRange(int position, int count);
    }
}
