namespace Infragistics.Controls
{
    /// <summary>
    /// A delegate that is capable of handling the removing duplicates event.
    /// </summary>
    /// <param name="sender">The event sender.</param>
    /// <param name="args">The arguments carried by the event.</param>
    public delegate void DataSeriesAdapterRemovingDuplicatesEventHandler(object sender, DataSeriesAdapterRemovingDuplicatesEventArgs args);
}
