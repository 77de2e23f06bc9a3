/// <summary>
/// Holds constant strings naming the sparkline assembly, its product, its description and its
/// string resource base name.
/// </summary>
internal class AssemblyRef {
    public const string BaseResourceName = "Infragistics.XamarinForms.Controls.Sparkline.strings";
    internal const string AssemblyName = "Infragistics.XF.Sparkline";
    internal const string AssemblyProduct = "Infragistics Ultimate";
    internal const string AssemblyDescriptionBase = "Sparkline Components for Xamarin.Forms";
}
