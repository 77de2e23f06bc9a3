namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Determines how to hit test a scatter series.
	/// </summary>
	public enum SeriesHitTestMode
	{
		/// <summary>
		/// Series will pick the best option.
		/// </summary>
		Auto,

		/// <summary>
		/// The series will use math to calculate if a point intersects with the mouse.
		/// </summary>
		Computational,
		
		/// <summary>
		/// The series will use color encoded rendering to calculate if a point intersects with the mouse.
		/// </summary>
		ColorEncoded
	}
}
