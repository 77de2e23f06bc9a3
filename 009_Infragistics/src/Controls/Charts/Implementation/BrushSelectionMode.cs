namespace Infragistics.Controls.Charts.Implementation
{
	using System.Linq;
	using Infragistics.Portable.Runtime;

	/// <summary>
	/// Defines values used to specify how to select/interpolate colors for brushes.
	/// </summary>
	[DontHide]
	[XamWidget]
    [WFWidget]
    [HybridJavaWidget]
	// Note: Do not change the enum values as dependent code will break
	internal enum BrushSelectionMode
	{
		/// <summary>
		/// Select the color from the color candidates.
		/// </summary>
		Select,

		/// <summary>
		/// Interpolate the color candidates to create a new, custom color.
		/// </summary>
		Interpolate
	}
}
