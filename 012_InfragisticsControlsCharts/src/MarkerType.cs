namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// An enumeration specifying the type of marker that should be used.
	/// </summary>
	public enum MarkerType
	{
		/// <summary>
		/// Marker type is not set explicitly
		/// </summary>
		Unset,
		/// <summary>
		/// Marker will be turned off
		/// </summary>
		None,
		/// <summary>
		/// Marker for each series is selected according to the marker collection in the resource dictionary of the current theme
		/// </summary>
		Automatic,
		/// <summary>
		/// Circular Marker
		/// </summary>
		Circle,
		/// <summary>
		/// Triangular Marker
		/// </summary>
		Triangle,
		/// <summary>
		/// Triangular 3D Marker
		/// </summary>
		Pyramid,
		/// <summary>
		/// Square Marker
		/// </summary>
		Square,
		/// <summary>
		/// Diamond Marker
		/// </summary>
		Diamond,
		/// <summary>
		/// 5 Sided Marker
		/// </summary>
		Pentagon,
		/// <summary>
		/// 6 Sided Marker
		/// </summary>
		Hexagon,
		/// <summary>
		/// 4 Pointed Star Marker
		/// </summary>
		Tetragram,
		/// <summary>
		/// 5 Pointed Star Marker
		/// </summary>
		Pentagram,
		/// <summary>
		/// 6 Pointed Star Marker
		/// </summary>
		Hexagram,
		/// <summary>
		/// Marker is visually hatched
		/// </summary>
		Hidden
	}
}
