namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// An enumeration of spline rendering options.
	/// </summary>
	public enum SplineType
	{
		/// <summary>
		/// Spline will be rendered with 2nd derivative at first and last point to be 0, thereby creating that type of end behavior.
		/// </summary>
		Natural,

		/// <summary>
		/// Spline will be created so that derivatives at first and last data points are equal.
		/// </summary>
		Clamped
	}
}
