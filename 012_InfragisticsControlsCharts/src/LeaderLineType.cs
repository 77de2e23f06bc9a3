namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// An enumeration of leader line rendering options.
	/// </summary>
	public enum LeaderLineType
	{
		/// <summary>
		/// Leader lines are straight with no angled corners.
		/// </summary>
		Straight,

        /// <summary>
        /// Leader lines are rendered with arcs.
        /// </summary>
		Arc,

        /// <summary>
        /// Leader lines are rendered with splines.
        /// </summary>
		Spline
	}
}
