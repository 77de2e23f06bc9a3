namespace Infragistics.Portable.VisualData
{
    /// <summary>
    /// Represents the data type which can be persisted and recalled as XML for visual display.
    /// </summary>
    public interface IVisualData
	{
		/// <summary>
		/// Serializes this instance to its literal XML representation.
		/// </summary>
		/// <returns></returns>
        string Serialize();
	}
}
