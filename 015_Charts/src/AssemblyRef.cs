/// <summary>
/// Groups string constants for the sparkline's resource base name, assembly name, product and
/// description so they are defined once.
/// </summary>
internal class AssemblyRef
{
    public const string BaseResourceName = "Infragistics.XamarinAndroid.Controls.Sparkline.strings";
    internal const string AssemblyName = "Infragistics.Xamarin.Android.Sparkline";
    internal const string AssemblyProduct = "Infragistics Ultimate";
    internal const string AssemblyDescriptionBase = "Sparkline Components for Android";
}
