// Stand-in: the public geometry, colour and brush types (Infragistics.Core, .Core.Graphics) that the wrappers hand to and take from the engine.
using System;
using System.Collections.Generic;

namespace Infragistics.Core
{
    public class Point
    {
        public Point() { }

        public Point(double x, double y)
        {
            this.X = x;
            this.Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }
    }

    /// <summary>A rectangle by its left, top, width and height; Empty has no size.</summary>
    public partial class Rect : System.IDisposable
    {
        public Rect() { }

        public Rect(double left, double top, double width, double height)
        {
            this.Left = left;
            this.Top = top;
            this.Width = width;
            this.Height = height;
        }

        public static Rect Empty { get { return new Rect(double.PositiveInfinity, double.PositiveInfinity, double.NegativeInfinity, double.NegativeInfinity); } }
        public bool IsEmpty { get { return this.Width < 0; } }
        public double Left { get; set; }
        public double Top { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }

        public void Dispose() { }
    }
}

namespace Infragistics.Core.Graphics
{
    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { A = a, R = r, G = g, B = b };
        }
    }

    public abstract class Brush
    {
    }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush() { }

        public SolidColorBrush(Color color)
        {
            this.Color = color;
        }

        public Color Color { get; set; }
    }

    public class GradientStop
    {
        public Color Color { get; set; }
        public double Offset { get; set; }
    }

    public class LinearGradientBrush : Brush
    {
        private readonly List<GradientStop> _gradientStops = new List<GradientStop>();


        public double StartX { get; set; }
        public double StartY { get; set; }
        public double EndX { get; set; }
        public double EndY { get; set; }
        public IList<GradientStop> GradientStops { get { return _gradientStops; } }
    }

    /// <summary>The look of a shape: fill, outline and its thickness, opacity.</summary>
    public class Style
    {
        public Brush Fill { get; set; }
        public Brush Stroke { get; set; }
        public double StrokeThickness { get; set; }
        public double Opacity { get; set; }
    }

    public struct Thickness
    {
        public Thickness(double left, double top, double right, double bottom)
        {
            this.Left = left;
            this.Top = top;
            this.Right = right;
            this.Bottom = bottom;
        }

        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
    }
}

namespace Infragistics.Portable.Runtime
{
    /// <summary>Code-generation marker: the member is not checked for an external (wrapper) type. No runtime effect.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class WidgetSkipExternalCheckAttribute : Attribute
    {
    }
}

namespace Infragistics
{
    /// <summary>
    /// The converter's calls in extension form, as the Forms renderers write them (brush.Convert()).
    /// </summary>
    internal static class APIConverterExtensions
    {
        public static Infragistics.Portable.Point Convert(this Infragistics.Core.Point point) { return Infragistics.Core.APIConverter.Convert(point); }
        public static Infragistics.Core.Point Convert(this Infragistics.Portable.Point point) { return Infragistics.Core.APIConverter.Convert(point); }
        public static Infragistics.Portable.Graphics.Media.Brush Convert(this Infragistics.Core.Graphics.Brush brush) { return Infragistics.Core.APIConverter.Convert(brush); }
        public static Infragistics.Core.Graphics.Brush Convert(this Infragistics.Portable.Graphics.Media.Brush brush) { return Infragistics.Core.APIConverter.Convert(brush); }
    }

    /// <summary>
    /// The wrapper lookups of WidgetUtilities in extension form, as the Forms renderers write them (legend.FromXfToNativeObject()).
    /// </summary>
    internal static class WidgetUtilitiesExtensions
    {
        public static object FromXfToNativeObject(this object xfObject) { return Infragistics.Portable.Runtime.WidgetUtilities.FromXfToNativeObject(xfObject); }
        public static object FromNativeToXfObject(this object nativeObject) { return Infragistics.Portable.Runtime.WidgetUtilities.FromNativeToXfObject(nativeObject); }
        public static object ToXFExternalObject(this object internalObject) { return Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(internalObject); }
    }
}
