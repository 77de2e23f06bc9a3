/// <summary>
/// Class to reference from the assembly
/// </summary>
internal class AssemblyRef
{
    /// <summary>
    /// Used as the base name for looking up localized strings, so it must match the embedded
    /// resource's full name.
    /// </summary>
    public const string BaseResourceName = "Infragistics.XamarinForms.Controls.Gauges.strings";
    /// <summary>
    /// Must stay in step with the compiled assembly's actual name.
    /// </summary>
    internal const string AssemblyName = "Infragistics.XF.Gauges";
    internal const string AssemblyProduct = "Infragistics Ultimate";
    internal const string AssemblyDescriptionBase = "Gauges Component for Xamarin.Forms";
}
