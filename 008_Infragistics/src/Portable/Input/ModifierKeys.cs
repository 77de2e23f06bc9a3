using Infragistics.Portable.Runtime;
using Infragistics.Portable.Graphics;

namespace Infragistics.Portable.Input
{
	/// <summary>
	/// An enumeration of possible modifier keys that can be used to alter mouse input.
	/// </summary>
	[Infragistics.Portable.Runtime.TSWidget]
	[Infragistics.Portable.Runtime.WFWidget]
	[Infragistics.Portable.Runtime.WFWidgetNamespace("Infragistics.Win.DataVisualization")]
	internal enum ModifierKeys
	{
		/// <summary>
		/// No modifier.
		/// </summary>
		None = 0,
		/// <summary>
		/// The ALT key.
		/// </summary>
		Alt = 1,
		/// <summary>
		/// The CTRL key.
		/// </summary>
		Control = 2,
		/// <summary>
		/// The SHIFT key.
		/// </summary>
		Shift = 4,
		/// <summary>
		/// The Windows key.
		/// </summary>
		Windows = 8,
		/// <summary>
		/// The Apple key.
		/// </summary>
		Apple = 8
	}
}
