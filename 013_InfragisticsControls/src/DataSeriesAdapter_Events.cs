using Infragistics.Portable.Controls.Charting;

namespace Infragistics.Controls
{
    /// <summary>
    /// A delegate that is capable of handling the data series adapter run event.
    /// </summary>
    /// <param name="sender">The event sender.</param>
    /// <param name="args">The arguments carried by the event.</param>
    public delegate void DataSeriesAdapterRunEventHandler(object sender, DataSeriesAdapterRunEventArgs args);
}
