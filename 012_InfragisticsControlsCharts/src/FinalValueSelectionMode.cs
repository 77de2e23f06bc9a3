namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Possible final value options.
	/// </summary>
	public enum FinalValueSelectionMode
	{
		/// <summary>
		/// Automatically select either visible or visible interpolated.
		/// </summary>
		Auto,

		/// <summary>
		/// Mark the final visible data point as the final value.
		/// </summary>
		FinalVisible,

		/// <summary>
		/// Mark the final visible interpolated data point as the final value.
		/// </summary>
		FinalVisibleInterpolated,

		/// <summary>
		/// Mark the actual final item as the final value.
		/// </summary>
		Final,
	}
}
