namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// An enumeration of outer label aligning options.
	/// </summary>
	public enum OuterLabelAlignment
	{
		/// <summary>
		/// Labels that are outside of the data circle are displayed to the left.
		/// </summary>
		Left,

		/// <summary>
		/// Labels that are outside of the data circle are displayed to the right.
		/// </summary>
		Right
	}
}
