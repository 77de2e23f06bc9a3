namespace Infragistics.Core.Graphics
{
	// based on: WPF-PenLineJoin
	/// <summary>
	/// Specifies characteristics of the joints between dashes in a dashed stroke.
	/// </summary>

	public enum PenLineJoin
	{
		/// <summary>
		/// This type of join joins path segments by extending their outside edges to connect at a point. If the extension goes beyond the MiterLimit, the join is clipped according to the value of the MiterLimit.
		/// </summary>
		Miter,

		/// <summary>
		/// Also known as a beveled join, this type of join joins path segments by connecting the outer corners of their wide outlines with a straight segment.
		/// </summary>
		Bevel,

		/// <summary>
		/// Rounds off the corners of a figure by filling the region between two segments with an arc.
		/// </summary>
		Round
	}
}
