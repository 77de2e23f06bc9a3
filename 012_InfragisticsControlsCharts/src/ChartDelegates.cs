/*
 * Declares the handler signatures for chart events. Each delegate takes the sending object and a
 * typed arguments object, so subscribers get event-specific data without casting.
 */
using System.ComponentModel;

namespace Infragistics.Controls.Charts
{
	public delegate void AssigningCategoryMarkerStyleEventHandler(object sender, AssigningCategoryMarkerStyleEventArgs args);

	public delegate void AssigningCategoryStyleEventHandler(object sender, AssigningCategoryStyleEventArgs args);

	/// <summary>
	/// The second parameter is named item here rather than args or e, which only matters to callers
	/// using named arguments.
	/// </summary>
	public delegate void AxisFormatLabelEventHandler(object sender, AxisFormatLabelEventArgs item);

	/// <summary>
	/// EditorBrowsableState.Never hides this delegate from editor completion lists, but it stays
	/// public and can still be used.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public delegate void AxisRangeChangedEventHandler(object sender, AxisRangeChangedEventArgs e);

	public delegate void CalloutContentUpdatingEventHandler(object sender, CalloutContentUpdatingEventArgs args);

	public delegate void CalloutLabelUpdatingEventHandler(object sender, CalloutLabelUpdatingEventArgs args);

	public delegate void CalloutSeriesSelectingEventHandler(object sender, CalloutSeriesSelectingEventArgs args);

	public delegate void CalloutStyleUpdatingEventHandler(object sender, CalloutStyleUpdatingEventArgs args);

	public delegate void ChartSeriesEventHandler(object sender, ChartSeriesEventArgs args);

	public delegate void ChartToolTipUpdatingEventHandler(object sender, ChartToolTipUpdatingEventArgs args);

	public delegate void DataChartCursorEventHandler(object sender, ChartCursorEventArgs e);
}
