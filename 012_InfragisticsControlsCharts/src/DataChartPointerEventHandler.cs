using System;
using Infragistics.Controls.Charts;
namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Delegate for handling pointer events
    /// </summary>
    /// <param name="sender"><see cref="Object"/> for the event sender that will be the chart </param>
    /// <param name="e"><see cref="Infragistics.Controls.Charts.DataChartPointerEventArgs"/> for the event arguments</param>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void DataChartPointerEventHandler(object sender, DataChartPointerEventArgs e);
}
