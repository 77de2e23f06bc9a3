using System;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Delegate to handle the LabelClickEvent
    /// </summary>
    /// <param name="sender">Object being sent</param>
    /// <param name="e">Event args for the label click event</param>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void LabelClickEventHandler(object sender, LabelClickEventArgs e);
}
