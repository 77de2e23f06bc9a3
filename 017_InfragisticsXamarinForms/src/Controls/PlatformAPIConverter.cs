using System;
using Android.Graphics;
using PK = Infragistics.Core;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls
{
    /// <summary>
    /// Converts between Xamarin.Forms units and the Android device's pixels (by the display density), and Forms font attributes
    /// to Android typeface styles.
    /// </summary>
    internal static class PlatformAPIConverter
    {
        private static double Density
        {
            get { return Android.App.Application.Context.Resources.DisplayMetrics.Density; }
        }

        public static TypefaceStyle ToTypefaceStyle(FontAttributes attributes)
        {
            bool bold = (attributes & FontAttributes.Bold) == FontAttributes.Bold;
            bool italic = (attributes & FontAttributes.Italic) == FontAttributes.Italic;
            return bold && italic ? TypefaceStyle.BoldItalic : bold ? TypefaceStyle.Bold : italic ? TypefaceStyle.Italic : TypefaceStyle.Normal;
        }

        public static double ToPixelUnits(double value) { return value * Density; }
        public static int ToPixelUnits(int value) { return (int)Math.Round(value * Density); }
        public static double FromPixelUnits(double value) { return value / Density; }
        public static int FromPixelUnits(int value) { return (int)Math.Round(value / Density); }

        public static PK.Graphics.Thickness ToPixelUnits(PK.Graphics.Thickness value)
        {
            return new PK.Graphics.Thickness(ToPixelUnits(value.Left), ToPixelUnits(value.Top), ToPixelUnits(value.Right), ToPixelUnits(value.Bottom));
        }

        public static PK.Graphics.Thickness FromPixelUnits(PK.Graphics.Thickness value)
        {
            return new PK.Graphics.Thickness(FromPixelUnits(value.Left), FromPixelUnits(value.Top), FromPixelUnits(value.Right), FromPixelUnits(value.Bottom));
        }

        public static PK.Rect ToPixelUnits(PK.Rect value)
        {
            return value == null || value.IsEmpty ? value : new PK.Rect(ToPixelUnits(value.Left), ToPixelUnits(value.Top), ToPixelUnits(value.Width), ToPixelUnits(value.Height));
        }

        public static PK.Rect FromPixelUnits(PK.Rect value)
        {
            return value == null || value.IsEmpty ? value : new PK.Rect(FromPixelUnits(value.Left), FromPixelUnits(value.Top), FromPixelUnits(value.Width), FromPixelUnits(value.Height));
        }

        public static PK.Point ToPixelUnits(PK.Point value)
        {
            return value == null ? null : new PK.Point(ToPixelUnits(value.X), ToPixelUnits(value.Y));
        }

        public static Xamarin.Forms.Point FromPixelUnits(Xamarin.Forms.Point value)
        {
            return new Xamarin.Forms.Point(FromPixelUnits(value.X), FromPixelUnits(value.Y));
        }
    }
}
