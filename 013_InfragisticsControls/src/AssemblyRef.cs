/*
 * Holds string constants naming the resource base and assembly product details, with
 * obsolete-member and missing-XML-doc warnings silenced.
 */
#pragma warning disable 618, 1591

internal class AssemblyRef {

	public const string BaseResourceName = "Infragistics.XamarinAndroid.Controls.strings";

	internal const string AssemblyName = "Infragistics.Xamarin.Android.DataVisualization";
    internal const string AssemblyProduct = "Infragistics Ultimate";
    internal const string AssemblyDescriptionBase = "DataVisualization Component for Android";
}
