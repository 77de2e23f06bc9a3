/*
 * Callback signature that turns an index plus window, viewport and effective viewport rectangles
 * into a double.
 */
using Infragistics;
namespace Infragistics.Controls.Charts
{
	public delegate double GetGroupCenterHandler(int index, Infragistics.Core.Rect window, Infragistics.Core.Rect viewport, Infragistics.Core.Rect effectiveViewport);
}
