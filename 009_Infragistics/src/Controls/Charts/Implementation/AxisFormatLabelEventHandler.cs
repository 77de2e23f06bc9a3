namespace Infragistics.Controls.Charts.Implementation
{
	using Infragistics.Portable.Runtime;

	/// <summary>
    /// Handles events that are raised from <see cref="Axis.FormatLabel"/>.
	/// </summary>
	/// <includesameasumbrella>true</includesameasumbrella>
	[XamWidget]
	internal delegate void AxisFormatLabelEventHandler(object sender, AxisFormatLabelEventArgs item);
}
