namespace Infragistics.Controls.Charts.Implementation
{
	/// <summary>
	/// Adjusts the value of a major line of an axis.
	/// </summary>
	internal delegate double AdjustMajorValueHandler(AxisRenderingParametersBase p, double value, int absolueIndex, double interval);
}
