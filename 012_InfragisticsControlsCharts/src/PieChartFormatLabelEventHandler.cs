namespace Infragistics.Controls.Charts
{
    /// <summary>
    ///  The delegate type for the FormatLabel event.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="args">The <see cref="PieChartFormatLabelEventArgs"/> instance containing the event data.</param>
    public delegate void PieChartFormatLabelEventHandler(object sender,
            PieChartFormatLabelEventArgs args);
}
