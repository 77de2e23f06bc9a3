// Stand-in: the engine's colour helpers (parsing, HSL, lightening, interpolation between colours).
using System;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Portable
{
    internal static class ColorUtil
    {
        public static Color FromString(string text)
        {
            return Color.Parse(text);
        }

        public static Color FromBrush(Brush brush)
        {
            if (brush == null)
                return Color.FromArgb(0, 0, 0, 0);
            var gradient = brush as LinearGradientBrush;
            if (gradient != null && gradient.GradientStops.Length > 0)
                return gradient.GradientStops[0].Color;
            return brush.Color;
        }

        /// <summary>Alpha (0-1), hue (0-360), saturation (0-1) and lightness (0-1).</summary>
        public static double[] GetAHSL(this Color color)
        {
            double r = color.R / 255.0, g = color.G / 255.0, b = color.B / 255.0;
            double max = Math.Max(r, Math.Max(g, b)), min = Math.Min(r, Math.Min(g, b));
            double l = (max + min) / 2, h = 0, s = 0, d = max - min;
            if (d > 0)
            {
                s = l > 0.5 ? d / (2 - max - min) : d / (max + min);
                if (max == r) h = (g - b) / d + (g < b ? 6 : 0);
                else if (max == g) h = (b - r) / d + 2;
                else h = (r - g) / d + 4;
                h *= 60;
            }
            return new[] { color.A / 255.0, h, s, l };
        }

        public static Color FromAHSL(double a, double h, double s, double l)
        {
            double c = (1 - Math.Abs(2 * l - 1)) * s, x = c * (1 - Math.Abs(h / 60 % 2 - 1)), m = l - c / 2;
            double r = 0, g = 0, b = 0;
            if (h < 60) { r = c; g = x; }
            else if (h < 120) { r = x; g = c; }
            else if (h < 180) { g = c; b = x; }
            else if (h < 240) { g = x; b = c; }
            else if (h < 300) { r = x; b = c; }
            else { r = c; b = x; }
            return Color.FromArgb(ToByte(a), ToByte(r + m), ToByte(g + m), ToByte(b + m));
        }

        /// <summary>Moves the lightness towards white by the given fraction (towards black when it is negative).</summary>
        public static Color GetLightened(this Color color, double interpolation)
        {
            var ahsl = color.GetAHSL();
            double l = interpolation >= 0 ? ahsl[3] + (1 - ahsl[3]) * interpolation : ahsl[3] * (1 + interpolation);
            var result = FromAHSL(ahsl[0], ahsl[1], ahsl[2], Math.Min(1, Math.Max(0, l)));
            result.A = color.A;
            return result;
        }

        /// <summary>The colour at fraction p of the way from min to max, through RGB or through hue.</summary>
        public static Color GetInterpolation(Color min, double p, Color max, InterpolationMode interpolationMode)
        {
            if (interpolationMode == InterpolationMode.HSV)
            {
                var a = min.GetAHSL();
                var b = max.GetAHSL();
                double dh = b[1] - a[1];
                if (dh > 180) dh -= 360;
                if (dh < -180) dh += 360;
                double h = (a[1] + p * dh + 360) % 360;
                return FromAHSL(a[0] + p * (b[0] - a[0]), h, a[2] + p * (b[2] - a[2]), a[3] + p * (b[3] - a[3]));
            }
            return Color.FromArgb(
                (byte)Math.Round(min.A + p * (max.A - min.A)),
                (byte)Math.Round(min.R + p * (max.R - min.R)),
                (byte)Math.Round(min.G + p * (max.G - min.G)),
                (byte)Math.Round(min.B + p * (max.B - min.B)));
        }

        private static byte ToByte(double unit)
        {
            return (byte)Math.Round(Math.Min(1, Math.Max(0, unit)) * 255);
        }
    }

    /// <summary>Settings of a component that shows no trial watermark.</summary>
    internal class NoTrialComponentSettings : IComponentSettings
    {
        public bool IsWatermarkSupported() { return false; }
        public string GetWatermarkText() { return null; }
        public string GetWatermarkFontFamily() { return null; }
        public double GetWatermarkFontSize() { return 0; }
    }
}
