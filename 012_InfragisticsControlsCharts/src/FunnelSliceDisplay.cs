namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// An enumeration of FunnelSeries slice display options.
	/// </summary>
	public enum FunnelSliceDisplay
	{
		/// <summary>
		/// Slices are the same size
		/// </summary>
		Uniform,
		/// <summary>
		/// Slices are displayed according to the values of the corresponding data items.
		/// </summary>
		Weighted
	}
}
