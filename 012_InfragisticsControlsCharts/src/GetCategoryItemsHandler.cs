/*
 * Callback signature that maps an ordered start and end index to an array of objects.
 */
namespace Infragistics.Controls.Charts
{
	public delegate object[] GetCategoryItemsHandler(int orderedStartIndex, int orderedEndIndex);
}
