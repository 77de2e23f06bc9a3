/// <summary>
/// Holds compile-time string constants naming the gauge assembly, its product, description and
/// string resource base name.
/// </summary>
class AssemblyRef {
    /// <summary>
    /// The only public constant, so code outside this assembly can read it.
    /// </summary>
    public const string BaseResourceName = "Infragistics.XamarinAndroid.Controls.Gauges.strings";
    internal const string AssemblyName = "Infragistics.Xamarin.Android.Gauges";
    internal const string AssemblyProduct = "Infragistics Ultimate";
    internal const string AssemblyDescriptionBase = "Gauge Components for Android";
}
