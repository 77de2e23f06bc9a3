using System;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Delegate of event handler to handle DoughnutSeries.HoleDimensionsChanged events
    /// </summary>
    /// <param name="sender">The object that raised the event</param>
    /// <param name="e">Event arguments containing information about the event being raised</param>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void HoleDimensionsChangedEventHandler(object sender, HoleDimensionsChangedEventArgs e);
}
