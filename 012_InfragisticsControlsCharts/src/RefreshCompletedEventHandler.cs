using System;
namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Delegate for handling refresh completed events
    /// </summary>
    /// <param name="sender"><see cref="Object"/> for the event sender that will be the chart </param>
    /// <param name="e"><see cref="System.EventArgs"/> for the event arguments</param>
    public delegate void RefreshCompletedEventHandler(object sender, EventArgs e);
}
