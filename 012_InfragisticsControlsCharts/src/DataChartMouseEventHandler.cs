using System;
using Infragistics.Controls.Charts;
namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Delegate for handling mouse events
    /// </summary>
    /// <param name="sender"><see cref="Object"/> for the event sender that will be the chart </param>
    /// <param name="e"><see cref="Infragistics.Controls.Charts.ChartMouseEventArgs"/> for the event arguments</param>
    public delegate void DataChartMouseEventHandler(object sender, ChartMouseEventArgs e);
}
