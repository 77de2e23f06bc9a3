/// <summary>
/// String constants naming the chart assembly, its product and description, and the base name of
/// its string resources.
/// </summary>
internal class AssemblyRef
{
    public const string BaseResourceName = "Infragistics.XamarinAndroid.Controls.Charts.strings";
    internal const string AssemblyName = "Infragistics.Xamarin.Android.DataChart";
    internal const string AssemblyProduct = "Infragistics Ultimate";
    internal const string AssemblyDescriptionBase = "Chart Components for Android";
}
