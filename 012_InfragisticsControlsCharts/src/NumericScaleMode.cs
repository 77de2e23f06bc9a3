namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Determines how to lay out a <see cref="NumericScale"/>.
	/// </summary>
	public enum NumericScaleMode
	{
		/// <summary>
		/// Values are linearly distributed.
		/// </summary>
		Linear,
		/// <summary>
		/// Values are logarithmically distributed.
		/// </summary>
		Logarithmic
	}
}
