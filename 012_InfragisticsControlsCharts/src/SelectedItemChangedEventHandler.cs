using System;
using Infragistics.Controls.Charts;
namespace Infragistics.Controls.Charts
{
    /// <summary>
	/// Delegate handling selected item events on any series that implements a <see cref="SelectedItemsCollection"/>.
    /// </summary>
    /// <param name="sender"><see cref="Object"/> for the event sender that will be the chart </param>
    /// <param name="e"><see cref="SelectedItemChangedEventArgs"/> for the event arguments</param>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void SelectedItemChangedEventHandler(object sender, SelectedItemChangedEventArgs e);
}
