namespace Infragistics.Controls.Charts.Implementation
{
	using Infragistics.Portable.Runtime;

	/// <summary>
	/// Specifies the position of the axis’s title relative to the axis.
	/// </summary>
	[DontHide]
	[WFWidget, XamWidget, HybridJavaWidget]
	// Note: Do not change the enum values as dependent code will break
	internal enum AxisTitlePosition
	{
		/// <summary>
		/// Position the title automatically based on the axis’s <see cref="Axis.Orientation"/>.
		/// </summary>
		Auto,

		/// <summary>
		/// Position the title to the left of the of the axis.
		/// </summary>
		Left,
		/// <summary>
		/// Position the title to the right of the of the axis.
		/// </summary>
		Right,

		/// <summary>
		/// Position the title to the top of the of the axis.
		/// </summary>
		Top,

		/// <summary>
		/// Position the title to the bottom of the of the axis.
		/// </summary>
		Bottom,
		Automatic = Auto
	}
}
