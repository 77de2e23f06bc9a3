using System;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Event handler associated with mouse events on Legend.
	/// </summary>
	/// <param name="sender"><see cref="Object"/> for the event sender that will be the Legend </param>
	/// <param name="e"><see cref="Infragistics.Controls.Charts.LegendMouseEventArgs"/>event arguments</param>
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	public delegate void LegendMouseEventHandler(object sender, LegendMouseEventArgs e);
}
