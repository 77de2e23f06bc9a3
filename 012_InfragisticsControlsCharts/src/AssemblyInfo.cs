using System.Reflection;

[assembly: AssemblyTitle("Infragistics.Xamarin.Android.Charts")]
[assembly: AssemblyVersion("19.1.20191.15")]
