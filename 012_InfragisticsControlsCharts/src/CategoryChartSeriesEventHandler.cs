/*
 * Delegate type for handlers that receive a sender and a CategoryChartSeriesEventArgs.
 */
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;


namespace Infragistics.Controls.Charts
{
    public delegate void CategoryChartSeriesEventHandler(object sender, CategoryChartSeriesEventArgs args);
}
