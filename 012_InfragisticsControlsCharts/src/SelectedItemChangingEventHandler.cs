using System;
namespace Infragistics.Controls.Charts
{
    /// <summary>
	/// Delegate handling selected item changing events on any series that implements a <see cref="SelectedItemsCollection"/>.
	/// </summary>
    /// <param name="sender"><see cref="Object"/> for the event sender that will be the chart </param>
    /// <param name="e"><see cref="SelectedItemChangingEventArgs"/> for the event arguments</param>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void SelectedItemChangingEventHandler(object sender, SelectedItemChangingEventArgs e);
}
