/*
 * Callback signature that maps a single index to a double, taking no rectangles.
 */
namespace Infragistics.Controls.Charts
{
	public delegate double GetUnscaledGroupCenterHandler(int index);
}
