/*
 * Holds the product name and resource base name as constants. The assembly-level company and
 * product attributes both read AssemblyProduct, so changing it changes both.
 */
using System.Reflection;

[assembly: AssemblyCompany(AssemblyRef.AssemblyProduct)]
[assembly: AssemblyProduct(AssemblyRef.AssemblyProduct)]
[assembly: AssemblyVersion("20.1.20201.35")]

/// <summary>
/// Provides assembly reference information.
/// </summary>
internal class AssemblyRef
{
	#region Constants

	internal const string
		AssemblyName			= "Infragistics.Core.DataChart",
		
		AssemblyProduct			= "Infragistics Ultimate",

		AssemblyDescriptionBase	= "Chart Core PCLInfragistics Ultimate";

	public const string
		BaseResourceName		= "Infragistics.Core.Controls.Charts.strings";
		#endregion //Constants
}
