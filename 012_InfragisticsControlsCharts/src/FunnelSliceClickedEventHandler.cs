namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Event handler used to respond to <see cref="FunnelSeries.FunnelSliceClicked"/> event.
	/// </summary>
	/// <param name="sender">The <see cref="FunnelSeries"/> that raised the event.</param>
	/// <param name="args">An instance containing the event data.</param>
	public delegate void FunnelSliceClickedEventHandler(object sender, FunnelSliceClickedEventArgs args);
}
