/*
 * Handler signature for events that pass a CategoryChartSeriesEventArgs.
 */
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts.Implementation
{
	[XamWidget]
	[WFWidget]
	internal delegate void CategoryChartSeriesEventHandler(object sender, CategoryChartSeriesEventArgs args);
}
