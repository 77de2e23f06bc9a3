using System;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Delgate definition for handling series pointer events
	/// </summary>
	/// <param name="sender"><see cref="Object"/> for the event sender that will be the series </param>
	/// <param name="args"><see cref="Infragistics.Controls.Charts.DomainChartSeriesPointerEventArgs"/> for the event arguments</param>
	public delegate void DomainChartSeriesPointerEventHandler(object sender, DomainChartSeriesPointerEventArgs args);
}
