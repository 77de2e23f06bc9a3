namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// Handler to the <see cref="XamSparkline.FormatLabel" /> event.
    /// </summary>
    /// <param name="sender">Sender class XamSparkline of the event.</param>
    /// <param name="item">The <see cref="SparklineFormatLabelEventArgs" /> contains the data for the event.</param>
    public delegate void SparklineFormatLabelEventHandler(object sender, SparklineFormatLabelEventArgs item);
}
