/*
 * Enumerates interaction modes: none, drag to zoom, drag to pan, or automatic.
 */
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Implementation
{
	[DontHide]
	[XamWidget]
	[WFWidget]
	[HybridJavaWidget]
	internal enum InteractionState
	{
		None,
		DragZoom,
		DragPan,
		Auto
	}
}
