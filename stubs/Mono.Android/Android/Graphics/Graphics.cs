// Stand-in for Android.Graphics and Android.Graphics.Drawables (Mono.Android): colours, geometry, paints, paths and
// bitmaps keep their values; a Canvas records nothing, as there is no screen to draw on.
using System;
using System.Globalization;
using System.IO;
using Android.Runtime;

namespace Android.Graphics
{
    public struct Color
    {
        readonly uint argb;
        public Color(int argb) { this.argb = (uint)argb; }
        public Color(byte r, byte g, byte b, byte a) { argb = (uint)(a << 24 | r << 16 | g << 8 | b); }
        public Color(int r, int g, int b, int a) : this((byte)r, (byte)g, (byte)b, (byte)a) { }
        public byte A { get => (byte)(argb >> 24); }
        public byte R { get => (byte)(argb >> 16); }
        public byte G { get => (byte)(argb >> 8); }
        public byte B { get => (byte)argb; }
        public int ToArgb() => (int)argb;
        public static implicit operator int(Color c) => c.ToArgb();
        public static Color ParseColor(string colorString)
        {
            var s = colorString.Trim();
            if (s.StartsWith("#"))
            {
                s = s.Substring(1);
                if (s.Length == 3 || s.Length == 4) s = string.Concat(Array.ConvertAll(s.ToCharArray(), c => new string(c, 2)));
                uint v = uint.Parse(s, NumberStyles.HexNumber);
                if (s.Length == 6) v |= 0xff000000;
                return new Color((int)v);
            }
            var p = typeof(Color).GetProperty(char.ToUpperInvariant(s[0]) + s.Substring(1).ToLowerInvariant());
            if (p != null && p.PropertyType == typeof(Color)) return (Color)p.GetValue(null);
            throw new ArgumentException("Unknown color");
        }
        public static Color Transparent => new Color(0);
        public static Color Black => new Color(unchecked((int)0xff000000));
        public static Color White => new Color(unchecked((int)0xffffffff));
        public static Color Red => new Color(unchecked((int)0xffff0000));
        public static Color Green => new Color(unchecked((int)0xff008000));
        public static Color Blue => new Color(unchecked((int)0xff0000ff));
        public static Color Yellow => new Color(unchecked((int)0xffffff00));
        public static Color Gray => new Color(unchecked((int)0xff808080));
        public static Color DarkGray => new Color(unchecked((int)0xffa9a9a9));
        public static Color LightGray => new Color(unchecked((int)0xffd3d3d3));
        public static Color Orange => new Color(unchecked((int)0xffffa500));
        public static Color Cyan => new Color(unchecked((int)0xff00ffff));
        public static Color Magenta => new Color(unchecked((int)0xffff00ff));
        public override string ToString() => "#" + argb.ToString("X8");
        public override bool Equals(object obj) => obj is Color c && c.argb == argb;
        public override int GetHashCode() => (int)argb;
    }

    public class Point : Java.Lang.Object
    {
        public Point() { }
        public int X { get; set; }
        public int Y { get; set; }
    }

    public sealed class Rect : Java.Lang.Object
    {
        public Rect() { }
        public Rect(int left, int top, int right, int bottom) { Set(left, top, right, bottom); }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }
        public int Width() => Right - Left;
        public int Height() => Bottom - Top;
        public int CenterX() => (Left + Right) / 2;
        public int CenterY() => (Top + Bottom) / 2;
        public void Set(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
    }

    public class RectF : Java.Lang.Object
    {
        public RectF(float left, float top, float right, float bottom) { Set(left, top, right, bottom); }
        public float Left { get; set; }
        public float Top { get; set; }
        public float Right { get; set; }
        public float Bottom { get; set; }
        public void Set(float left, float top, float right, float bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
    }

    public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }

    public class Typeface : Java.Lang.Object
    {
        Typeface(string family, TypefaceStyle style) { Family = family; Style = style; }
        public string Family { get; }
        public TypefaceStyle Style { get; }
        public static Typeface Default => new Typeface("sans-serif", TypefaceStyle.Normal);
        public static Typeface DefaultBold => new Typeface("sans-serif", TypefaceStyle.Bold);
        public static Typeface Create(string familyName, TypefaceStyle style) => new Typeface(familyName, style);
    }

    public class ColorFilter : Java.Lang.Object { }

    public class PorterDuffColorFilter : ColorFilter
    {
        public PorterDuffColorFilter(Color color, PorterDuff.Mode mode) { Color = color; }
        public Color Color { get; }
    }

    public class PorterDuff : Java.Lang.Object
    {
        public sealed class Mode : Java.Lang.Enum
        {
            Mode(string name) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { Name = name; }
            public string Name { get; }
            public static Mode Clear => new Mode("CLEAR");
            public static Mode Multiply => new Mode("MULTIPLY");
        }
    }

    public interface IPostProcessor : IJavaObject
    {
    }

    public enum Format { Opaque = -1, Translucent = -3, Rgba8888 = 1 }

    public class Paint : Java.Lang.Object
    {
        public Paint() { }
        public Paint(PaintFlags flags) { Flags = flags; AntiAlias = (flags & PaintFlags.AntiAlias) != 0; }
        public PaintFlags Flags { get; set; }
        public Color Color { get; set; } = Color.Black;
        public int Alpha { get => Color.A; set => Color = new Color(Color.R, Color.G, Color.B, (byte)value); }
        public float TextSize { get; set; } = 12;
        public float StrokeWidth { get; set; }
        public bool AntiAlias { get; set; }
        public Typeface Typeface { get; private set; }
        public Style PaintStyle { get; private set; } = Style.Fill;
        public Join StrokeJoin { get; set; }
        public ColorFilter ColorFilter { get; private set; }
        public void SetStyle(Style style) => PaintStyle = style;
        public Typeface SetTypeface(Typeface typeface) => Typeface = typeface;
        public void SetARGB(int a, int r, int g, int b) => Color = new Color(r, g, b, a);
        public ColorFilter SetColorFilter(ColorFilter filter) => ColorFilter = filter;
        public PathEffect SetPathEffect(PathEffect effect) => effect;
        /// <summary>An estimate: half the text size per character (there are no font metrics here).</summary>
        public float MeasureText(string text) => (text?.Length ?? 0) * TextSize * 0.5f;
        public void GetTextBounds(string text, int start, int end, Rect bounds) => bounds.Set(0, (int)-TextSize, (int)MeasureText(text.Substring(start, end - start)), 0);
        public float Ascent() => -TextSize * 0.8f;
        public float Descent() => TextSize * 0.2f;
        public FontMetrics GetFontMetrics() => new FontMetrics { Ascent = Ascent(), Descent = Descent(), Top = -TextSize, Bottom = TextSize * 0.25f };

        public class FontMetrics : Java.Lang.Object
        {
            public float Ascent { get; set; }
            public float Descent { get; set; }
            public float Top { get; set; }
            public float Bottom { get; set; }
        }

        public sealed class Style : Java.Lang.Enum
        {
            Style(string name) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { Name = name; }
            public string Name { get; }
            public static readonly Style Fill = new Style("FILL"), Stroke = new Style("STROKE"), FillAndStroke = new Style("FILL_AND_STROKE");
        }

        public sealed class Join : Java.Lang.Enum
        {
            Join(string name) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
            public static readonly Join Miter = new Join("MITER");
        }
    }

    [Flags]
    public enum PaintFlags { AntiAlias = 1, LinearText = 64, DevKernText = 256 }

    public class PathEffect : Java.Lang.Object { }
    public class DashPathEffect : PathEffect { public DashPathEffect(float[] intervals, float phase) { } }

    public class Path : Java.Lang.Object
    {
        public Path() { }
        public bool IsEmpty { get; private set; } = true;
        public void MoveTo(float x, float y) => IsEmpty = false;
        public void LineTo(float x, float y) => IsEmpty = false;
        public void CubicTo(float x1, float y1, float x2, float y2, float x3, float y3) => IsEmpty = false;
        public void ArcTo(RectF oval, float startAngle, float sweepAngle) => IsEmpty = false;
        public void AddRect(float left, float top, float right, float bottom, Direction dir) => IsEmpty = false;
        public void AddRoundRect(RectF rect, float rx, float ry, Direction dir) => IsEmpty = false;
        public void Close() { }
        public void Reset() => IsEmpty = true;
        public void Rewind() => IsEmpty = true;

        public sealed class Direction : Java.Lang.Enum
        {
            Direction(string name) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
            public static readonly Direction Cw = new Direction("CW");
        }
    }

    /// <summary>A canvas with nothing behind it: drawing calls do nothing, the save/restore count is kept.</summary>
    public class Canvas : Java.Lang.Object
    {
        int saves = 1;
        public Canvas() { }
        public Bitmap Bitmap { get; private set; }
        public int Width => Bitmap?.Width ?? 0;
        public int Height => Bitmap?.Height ?? 0;
        public int Save() => saves++;
        public void Restore() { if (saves > 1) saves--; }
        public void Translate(float dx, float dy) { }
        public void Rotate(float degrees) { }
        public void Scale(float sx, float sy) { }
        public bool ClipRect(float left, float top, float right, float bottom) => true;
        public bool ClipPath(Path path) => true;
        public Rect ClipBounds => new Rect(0, 0, Width, Height);
        public void DrawColor(Color color) { }
        public void DrawColor(Color color, PorterDuff.Mode mode) { }
        public void DrawPath(Path path, Paint paint) { }
        public void DrawLine(float startX, float startY, float stopX, float stopY, Paint paint) { }
        public void DrawRect(float left, float top, float right, float bottom, Paint paint) { }
        public void DrawRect(Rect r, Paint paint) { }
        public void DrawCircle(float cx, float cy, float radius, Paint paint) { }
        public void DrawArc(RectF oval, float startAngle, float sweepAngle, bool useCenter, Paint paint) { }
        public void DrawText(string text, float x, float y, Paint paint) { }
        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint) { }
        public void DrawBitmap(Bitmap bitmap, Rect src, Rect dst, Paint paint) { }
    }

    public sealed class Bitmap : Java.Lang.Object
    {
        readonly int[] pixels;
        Bitmap(int width, int height, Config config) { Width = width; Height = height; GetConfig = config; pixels = new int[Math.Max(0, width) * Math.Max(0, height)]; }
        public int Width { get; }
        public int Height { get; }
        public Config GetConfig { get; }
        public bool IsRecycled { get; private set; }
        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height, config);
        public void Recycle() => IsRecycled = true;
        public IntPtr LockPixels() => IntPtr.Zero;
        public void UnlockPixels() { }

        public sealed class Config : Java.Lang.Enum
        {
            Config(string name) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { Name = name; }
            public string Name { get; }
            public static readonly Config Argb8888 = new Config("ARGB_8888");
        }
    }

    public static class BitmapFactory
    {
        /// <summary>Reads a PNG's size from its header; other data gives a 1x1 bitmap.</summary>
        public static Bitmap DecodeStream(Stream stream)
        {
            var header = new byte[24];
            int n = stream.Read(header, 0, 24);
            if (n == 24 && header[1] == 'P' && header[2] == 'N' && header[3] == 'G')
                return Bitmap.CreateBitmap(header[16] << 24 | header[17] << 16 | header[18] << 8 | header[19], header[20] << 24 | header[21] << 16 | header[22] << 8 | header[23], Bitmap.Config.Argb8888);
            return Bitmap.CreateBitmap(1, 1, Bitmap.Config.Argb8888);
        }
        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id) => Bitmap.CreateBitmap(1, 1, Bitmap.Config.Argb8888);
    }
}

namespace Android.Graphics.Drawables
{
    public interface IAnimatable : IJavaObject
    {
        bool IsRunning { get; }
        void Start();
        void Stop();
    }

    public abstract class Drawable : Java.Lang.Object
    {
        protected Drawable() { }
        protected Drawable(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public abstract int Opacity { get; }
        public abstract void Draw(Canvas canvas);
        public abstract void SetAlpha(int alpha);
        public abstract void SetColorFilter(ColorFilter colorFilter);
        public void SetColorFilter(Color color, PorterDuff.Mode mode) => SetColorFilter(new PorterDuffColorFilter(color, mode));
        public Rect Bounds { get; set; } = new Rect();
        public void SetBounds(int left, int top, int right, int bottom) => Bounds = new Rect(left, top, right, bottom);
        public virtual int Alpha { get; set; } = 255;

        public interface ICallback : IJavaObject
        {
            void InvalidateDrawable(Drawable who);
            void ScheduleDrawable(Drawable who, Java.Lang.IRunnable what, long when);
            void UnscheduleDrawable(Drawable who, Java.Lang.IRunnable what);
        }
    }

    /// <summary>A drawable that only knows its resource name.</summary>
    public class ResourceDrawable : Drawable
    {
        public ResourceDrawable(int id, string name) { Id = id; Name = name; }
        public int Id { get; }
        public string Name { get; }
        public override int Opacity => (int)Format.Translucent;
        public override void Draw(Canvas canvas) { }
        public override void SetAlpha(int alpha) => Alpha = alpha;
        public override void SetColorFilter(ColorFilter colorFilter) { }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { Color = color; }
        public Color Color { get; set; }
        public override int Opacity => Color.A == 255 ? (int)Format.Opaque : (int)Format.Translucent;
        public override void Draw(Canvas canvas) { }
        public override void SetAlpha(int alpha) => Alpha = alpha;
        public override void SetColorFilter(ColorFilter colorFilter) { }
    }

    public class GradientDrawable : Drawable
    {
        public GradientDrawable() { }
        public Color Color { get; private set; }
        public void SetColor(Color color) => Color = color;
        public void SetCornerRadii(float[] radii) { }
        public void SetStroke(int width, Color color) { }
        public void SetShape(ShapeType shape) { }
        public override int Opacity => (int)Format.Translucent;
        public override void Draw(Canvas canvas) { }
        public override void SetAlpha(int alpha) => Alpha = alpha;
        public override void SetColorFilter(ColorFilter colorFilter) { }
    }

    public enum ShapeType { Oval = 1 }
}
