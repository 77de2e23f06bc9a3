namespace Infragistics.Controls.Charts
{
	/// <summary>
    /// Represents the method that handles the FormatLabel event.
	/// </summary>
    public delegate void SparklineFormatLabelEventHandler(object sender, SparklineFormatLabelEventArgs item);
}
