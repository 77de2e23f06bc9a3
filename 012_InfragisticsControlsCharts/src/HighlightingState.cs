using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Indicates whether series or items are being highlighted, and the duration of the highlighting effect:
	/// </summary>
	[JSDontObfuscate]
	public enum HighlightingState
	{
		/// <summary>
		/// Transition out of highlight to normal
		/// </summary>
		Out,
		/// <summary>
		/// Transition into highlight from normal
		/// </summary>
		In,
		/// <summary>
		/// Static highlight
		/// </summary>
		Static
	}
}
