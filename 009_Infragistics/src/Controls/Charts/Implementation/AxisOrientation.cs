namespace Infragistics.Controls.Charts.Implementation
{
	using Infragistics.Portable.Runtime;



	/// <summary>
    /// Specifies a value that indicates the logical layout of an <see cref="Axis"  /> within a chart.
	/// </summary>
	/// <seealso cref="Axis.Orientation"/>
	[DontHide]
	[WFWidget]
	// Note: Do not change the enum values as dependent code will break
	internal enum AxisOrientation
	{
		/// <summary>
		/// Indicates that items are laid out horizontally.
		/// </summary>
		Horizontal,

		/// <summary>
		/// Indicates that items are laid out vertically.
		/// </summary>
		Vertical,

		/// <summary>
		/// Indicates the axis is an angular axis that has circular coordinate system.
		/// </summary>
		Angular,

		/// <summary>
		/// Indicates the axis is a radial axis that has circular coordinate system.
		/// </summary>
		Radial,

	}
}
