/// <summary>
/// Name, product and description constants for the assembly.
/// </summary>
internal class AssemblyRef
{
	/// <summary>
	/// The base name of the embedded string resource file
	/// </summary>
	public const string BaseResourceName = "Infragistics.Core.strings";

	internal const string AssemblyName = "Infragistics.Core";
	internal const string AssemblyProduct = "Infragistics Ultimate";
	internal const string AssemblyDescriptionBase = "Core PCL for Infragistics Ultimate";
}
