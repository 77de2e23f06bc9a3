// Stand-in: the engine's colours and brushes (a solid brush is a Brush with a Color; gradients are kinds of it).
using System;
using System.Globalization;
using System.Linq;

namespace Infragistics.Portable.Graphics.Media
{
    internal struct Color : IEquatable<Color>
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { A = a, R = r, G = g, B = b };
        }

        /// <summary>The colour as CSS text, rgba(r,g,b,alpha); set it with that form, #rrggbb / #aarrggbb or a colour name.</summary>
        public string ColorString
        {
            get { return string.Format(CultureInfo.InvariantCulture, "rgba({0},{1},{2},{3})", this.R, this.G, this.B, Math.Round(this.A / 255.0, 3)); }
            set { this = Parse(value); }
        }

        internal static Color Parse(string text)
        {
            text = (text ?? "").Trim();
            if (text.StartsWith("#"))
            {
                var hex = text.Substring(1);
                if (hex.Length == 3 || hex.Length == 4)
                    hex = string.Concat(hex.Select(c => new string(c, 2)));
                uint v = uint.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                if (hex.Length == 6)
                    v |= 0xFF000000;
                else if (hex.Length != 8)
                    throw new FormatException("Bad colour: " + text);
                return FromArgb((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v);
            }
            int open = text.IndexOf('(');
            if (open > 0 && text.EndsWith(")"))
            {
                var parts = text.Substring(open + 1, text.Length - open - 2).Split(',').Select(p => double.Parse(p.Trim(), CultureInfo.InvariantCulture)).ToArray();
                double a = parts.Length > 3 ? parts[3] : 1.0;
                return FromArgb((byte)Math.Round(a * 255), (byte)parts[0], (byte)parts[1], (byte)parts[2]);
            }
            var named = System.Drawing.Color.FromName(text);
            if (named.IsKnownColor)
                return FromArgb(named.A, named.R, named.G, named.B);
            throw new FormatException("Bad colour: " + text);
        }

        public bool Equals(Color other) { return A == other.A && R == other.R && G == other.G && B == other.B; }
        public override bool Equals(object obj) { return obj is Color && this.Equals((Color)obj); }
        public override int GetHashCode() { return (A << 24) | (R << 16) | (G << 8) | B; }
        public static bool operator ==(Color a, Color b) { return a.Equals(b); }
        public static bool operator !=(Color a, Color b) { return !a.Equals(b); }
        public override string ToString() { return this.ColorString; }
    }

    /// <summary>A solid brush: its Color. Gradient brushes derive from it and say so through IsGradient.</summary>
    internal class Brush
    {
        public Color Color { get; set; }

        /// <summary>The colour as CSS text, as the web renderers of the engine take it.</summary>
        public string Fill
        {
            get { return this.Color.ColorString; }
            set { this.Color = Color.Parse(value); }
        }

        public virtual bool IsGradient { get { return false; } }
        public virtual bool IsRadialGradient { get { return false; } }

        public override bool Equals(object obj)
        {
            var other = obj as Brush;
            return other != null && other.GetType() == this.GetType() && other.Color == this.Color;
        }

        public override int GetHashCode() { return this.Color.GetHashCode(); }
    }

    internal class GradientStop
    {
        public Color Color { get; set; }
        public double Offset { get; set; }
    }

    /// <summary>A gradient along a line from (StartX, StartY) to (EndX, EndY), in the unit box of what it fills.</summary>
    internal class LinearGradientBrush : Brush
    {
        public LinearGradientBrush()
        {
            this.EndY = 1;
            this.GradientStops = new GradientStop[0];
        }

        public GradientStop[] GradientStops { get; set; }
        public double StartX { get; set; }
        public double StartY { get; set; }
        public double EndX { get; set; }
        public double EndY { get; set; }
        public bool UseCustomDirection { get; set; }
        public override bool IsGradient { get { return true; } }

        public LinearGradientBrush Clone()
        {
            return new LinearGradientBrush
            {
                Color = this.Color,
                StartX = this.StartX, StartY = this.StartY, EndX = this.EndX, EndY = this.EndY,
                UseCustomDirection = this.UseCustomDirection,
                GradientStops = this.GradientStops.Select(s => new GradientStop { Color = s.Color, Offset = s.Offset }).ToArray()
            };
        }

        public override bool Equals(object obj)
        {
            var other = obj as LinearGradientBrush;
            return other != null && other.StartX == StartX && other.StartY == StartY && other.EndX == EndX && other.EndY == EndY
                && other.GradientStops.Length == GradientStops.Length
                && other.GradientStops.Zip(GradientStops, (a, b) => a.Color == b.Color && a.Offset == b.Offset).All(x => x);
        }

        public override int GetHashCode() { return GradientStops.Length; }
    }

    public class DoubleCollection : System.Collections.Generic.List<double>
    {
    }
}
