namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Enumerator holding the usage types for our radial family axis.
    /// </summary>
    public enum ViewerSurfaceUsage
    {
		/// <summary>
		///   Renders the radial axis as you would expect.
		/// </summary>
        Normal,

		/// <summary>
		///   Uses less border space for the radial axis when using gauge like rendering.
		/// </summary>
		Minimal
        }
}
