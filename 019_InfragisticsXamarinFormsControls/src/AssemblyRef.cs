/// <summary>
/// Holds constant strings: the base name of the chart string resources, plus the assembly name,
/// product and description text.
/// </summary>
internal class AssemblyRef
{
	public const string BaseResourceName = "Infragistics.XamarinForms.Controls.Charts.strings";
	internal const string AssemblyName = "Infragistics.XF.Platform.DataChart";
	internal const string AssemblyProduct = "Infragistics Ultimate";
	internal const string AssemblyDescriptionBase = "Chart Renderers for Android";
}
