namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// A enumeration of label location options.
	/// </summary>
	public enum LabelsPosition
	{
		/// <summary>
		/// No labels are shown.
		/// </summary>
		None,

		/// <summary>
		/// Labels are placed in the center of the slice.
		/// </summary>
		Center,

		/// <summary>
		/// Labels are placed on the end side of the proper slice.
		/// </summary>
		InsideEnd,

		/// <summary>
		/// Labels are placed on the end side of the slice, but outside of the data circle so that it does not intersect wih the data circle, if possible.
		/// </summary>
		OutsideEnd,

		/// <summary>
		/// Valid only for FunnelSeries. Labels are placed in the center of the slice for big enough slices, and on the end side for smaller ones.
		/// </summary>
		BestFit
	}
}
