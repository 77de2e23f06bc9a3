/// <summary>
/// Holds constant strings for a resource base name, an assembly name, a product name and a
/// description.
/// </summary>
internal class AssemblyRef
{
    public const string BaseResourceName = "Infragistics.Controls.Menus.strings";
    internal const string AssemblyName = "Infragistics.XF.DV.Shared";
    internal const string AssemblyProduct = "Infragistics Ultimate";
    internal const string AssemblyDescriptionBase = "DV.Shared Component for Xamarin.Forms";
}
