using System;
namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Delegate for handling financial events
    /// </summary>
    /// <param name="sender"><see cref="Object"/> for the event sender that will be the series </param>
    /// <param name="e"><see cref="Infragistics.Controls.Charts.FinancialEventArgs"/> for the event arguments</param>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public delegate void FinancialEventHandler(object sender, FinancialEventArgs e);
}
