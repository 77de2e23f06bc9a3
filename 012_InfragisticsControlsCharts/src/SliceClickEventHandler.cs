using System;
using Infragistics.Controls.Charts;
namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Delegate to handle SliceClick events.
	/// </summary>
	/// <param name="sender"><see cref="Object"/> for the event sender that will be PieFragmentSeries</param>
	/// <param name="e"><see cref="SliceClickEventArgs"/>event arguments</param>
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	public delegate void SliceClickEventHandler(object sender, SliceClickEventArgs e);
}
