/*
 * Holds constant strings for the gauge assembly's name, product, description and resource base
 * name, with missing-XML-comment warnings suppressed around them.
 */
#pragma warning disable 1591

using System.Reflection;

internal class AssemblyRef
{
	public const string BaseResourceName = "Infragistics.XamarinForms.Controls.Gauges.strings";

	internal const string AssemblyName = "Infragistics.XF.Platform.Gauges";
	internal const string AssemblyProduct = "Infragistics Ultimate";
	internal const string AssemblyDescriptionBase = "Gauge Renderers for Android";
}

#pragma warning restore 1591
