using Android.Graphics;
using PK = Infragistics.Core;
using PV = Infragistics.Portable;
using PVG = Infragistics.Portable.Graphics.Media;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls
{
    /// <summary>
    /// XFAPIConverter's and PlatformAPIConverter's calls in extension form, as the renderers write them (brush.ConvertInternal()).
    /// </summary>
    internal static class XFAPIConverterExtensions
    {
        public static PVG.Brush ConvertInternal(this Infragistics.XamarinForms.Brush brush) { return XFAPIConverter.ConvertInternal(brush); }
        public static Infragistics.XamarinForms.Brush ConvertInternal(this PVG.Brush brush) { return XFAPIConverter.ConvertInternal(brush); }
        public static PV.Point ConvertInternal(this Xamarin.Forms.Point point) { return XFAPIConverter.ConvertInternal(point); }
        public static Xamarin.Forms.Point ConvertInternal(this PV.Point point) { return XFAPIConverter.ConvertInternal(point); }
        public static Xamarin.Forms.Point FromPixelUnits(this Xamarin.Forms.Point point) { return XFAPIConverter.FromPixelUnits(point); }
        public static double FromPixelUnits(this double value) { return XFAPIConverter.FromPixelUnits(value); }
        public static PK.Point ToPixelUnits(this PK.Point point) { return XFAPIConverter.ToPixelUnits(point); }
        public static TypefaceStyle ToTypefaceStyle(this FontAttributes attributes) { return PlatformAPIConverter.ToTypefaceStyle(attributes); }
    }
}
