namespace Infragistics.Controls.Charts.Implementation
{
	using Infragistics.Portable.Runtime;


	/// <summary>
	/// Specify alignment of axis labels relative to ticks or a custom line if one is set.
	/// </summary>
	/// <remarks>
	/// <para class="body">
	/// <see cref="AxisLabelsLocation"/> specifies the location for axis labels.
	/// Available values for <see cref="AxisLabelsLocation"/> correspond to positions around
	/// the connector line of the axis as defined by its orientation.
	/// </para>
	/// </remarks>
	/// <see cref="Axis.LabelLocation"/>
	/// <see cref="Axis.LabelSettings"/>
	[DontHide]
	[XamWidget]
	[WFWidget]
	// Note: Do not change the enum values as dependent code will break
	internal enum AxisLabelsLocation
	{
		/// <summary>
		/// Labels are outside the ticks, at the top.
		/// </summary>
		OutsideTop,

		/// <summary>
		/// Labels are outside the ticks, at the bottom.
		/// </summary>
		OutsideBottom,

		/// <summary>
		/// Labels are outside the ticks, to the left.
		/// </summary>
		OutsideLeft,

		/// <summary>
		/// Labels are outside the ticks, to the right.
		/// </summary>
		OutsideRight,

		/// <summary>
		/// Labels are inside the ticks, at the top.
		/// </summary>
		InsideTop,

		/// <summary>
		/// Labels are inside the ticks, at the bottom.
		/// </summary>
		InsideBottom,

		/// <summary>
		/// Labels are inside the ticks, to the left.
		/// </summary>
		InsideLeft,

		/// <summary>
		/// Labels are inside the ticks, to the right.
		/// </summary>
		InsideRight,
	}
}
