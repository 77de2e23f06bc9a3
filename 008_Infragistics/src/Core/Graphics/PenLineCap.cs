namespace Infragistics.Core.Graphics
{
	// Based on: WPF-PenLineCap
	/// <summary>
	/// Specifies characteristics of the ends of a dash in a dashed stroke.
	/// </summary>

	public enum PenLineCap
	{
		/// <summary>
		/// No end-cap line is drawn.
		/// </summary>
		Flat,
		
		/// <summary>
		/// A square end-cap line is drawn.
		/// </summary>
		Square,
		
		/// <summary>
		/// A round end-cap line is drawn.
		/// </summary>
		Round,
		
		/// <summary>
		/// A triangular dash end cap that points toward the end of the line. 
		/// </summary>
		Triangle
	}
}
