namespace Infragistics.Controls
{
	using Infragistics.Portable.Runtime;

	/// <summary>
	/// Specifies how a viewer surface is used.
	/// </summary>
	[DontHide]
	[XamWidget]
	[HybridJavaWidget]
	internal enum ViewerSurfaceUsage
	{
		/// <summary>
		/// Normal usage.
		/// </summary>
		Normal,

		/// <summary>
		/// Minimal usage.
		/// </summary>
		Minimal,
	}
}
