namespace Infragistics.Controls.Charts.Implementation
{
	using Infragistics.Portable.Runtime;

	/// <summary>
    /// Denotes units of measurement used by the <see cref="Axis.Extent"/> property.
	/// </summary>
	[DontHide]
	[XamWidget]
	// Note: Do not change the enum values as dependent code will break
	internal enum AxisExtentType
	{
		/// <summary>
		/// Pixel coordinates.
		/// </summary>
		Pixel,

		/// <summary>
        /// Percentage of the chart's size.
		/// </summary>
		Percent,
	}
}
