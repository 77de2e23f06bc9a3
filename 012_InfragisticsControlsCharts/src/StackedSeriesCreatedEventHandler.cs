using System;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Event handler for the StackedSeriesCreated event.
	/// </summary>
	/// <param name="sender"><see cref="Object"/> for the event sender of the event</param>
	/// <param name="e"><see cref="Infragistics.Controls.Charts.StackedSeriesCreatedEventArgs"/> for the <see cref="StackedSeriesCreatedEventArgs"/></param>
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	public delegate void StackedSeriesCreatedEventHandler( object sender, StackedSeriesCreatedEventArgs e );
}
