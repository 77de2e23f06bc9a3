// Stand-in: the engine's geometry primitives (Point, Size, Rect), with the plain value rules of such types.
using System;
using System.Globalization;

namespace Infragistics.Portable
{
    public struct Point : IEquatable<Point>
    {
        public Point(double x, double y)
        {
            this.X = x;
            this.Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }

        public bool Equals(Point other) { return this.X.Equals(other.X) && this.Y.Equals(other.Y); }
        public override bool Equals(object obj) { return obj is Point && this.Equals((Point)obj); }
        public override int GetHashCode() { return HashCode.Combine(this.X, this.Y); }
        public static bool operator ==(Point a, Point b) { return a.Equals(b); }
        public static bool operator !=(Point a, Point b) { return !a.Equals(b); }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "{0},{1}", this.X, this.Y); }
    }

    public struct Size : IEquatable<Size>
    {
        public Size(double width, double height)
        {
            this.Width = width;
            this.Height = height;
        }

        public double Width { get; set; }
        public double Height { get; set; }
        public static Size Empty { get { return new Size(double.NegativeInfinity, double.NegativeInfinity); } }
        public bool IsEmpty { get { return this.Width < 0; } }

        public bool Equals(Size other) { return this.Width.Equals(other.Width) && this.Height.Equals(other.Height); }
        public override bool Equals(object obj) { return obj is Size && this.Equals((Size)obj); }
        public override int GetHashCode() { return HashCode.Combine(this.Width, this.Height); }
        public static bool operator ==(Size a, Size b) { return a.Equals(b); }
        public static bool operator !=(Size a, Size b) { return !a.Equals(b); }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "{0},{1}", this.Width, this.Height); }
    }

    /// <summary>
    /// A rectangle by its left, top, width and height. The empty rectangle has infinite position and
    /// negative infinite size, so it contains nothing and intersects nothing.
    /// </summary>
    public struct Rect : IEquatable<Rect>
    {
        private double _x, _y, _width, _height;

        public Rect(double x, double y, double width, double height)
        {
            if (width < 0 || height < 0)
                throw new ArgumentException("width and height must not be negative");
            _x = x;
            _y = y;
            _width = width;
            _height = height;
        }

        public Rect(Point a, Point b)
        {
            _x = Math.Min(a.X, b.X);
            _y = Math.Min(a.Y, b.Y);
            _width = Math.Max(a.X, b.X) - _x;
            _height = Math.Max(a.Y, b.Y) - _y;
        }

        public Rect(Point location, Size size)
        {
            if (size.IsEmpty)
            {
                this = Empty;
                return;
            }
            _x = location.X;
            _y = location.Y;
            _width = size.Width;
            _height = size.Height;
        }

        public static Rect Empty
        {
            get
            {
                var r = new Rect();
                r._x = r._y = double.PositiveInfinity;
                r._width = r._height = double.NegativeInfinity;
                return r;
            }
        }

        public bool IsEmpty { get { return _width < 0; } }
        public double X { get { return _x; } set { _x = value; } }
        public double Y { get { return _y; } set { _y = value; } }
        public double Width { get { return _width; } set { _width = value; } }
        public double Height { get { return _height; } set { _height = value; } }
        public double Left { get { return _x; } set { _x = value; } }
        public double Top { get { return _y; } set { _y = value; } }
        public double Right { get { return this.IsEmpty ? double.NegativeInfinity : _x + _width; } }
        public double Bottom { get { return this.IsEmpty ? double.NegativeInfinity : _y + _height; } }

        public bool Contains(Rect r)
        {
            return !this.IsEmpty && !r.IsEmpty && r.Left >= this.Left && r.Right <= this.Right && r.Top >= this.Top && r.Bottom <= this.Bottom;
        }

        public bool Contains(Point p)
        {
            return !this.IsEmpty && p.X >= _x && p.X <= _x + _width && p.Y >= _y && p.Y <= _y + _height;
        }

        public bool IntersectsWith(Rect r)
        {
            return !this.IsEmpty && !r.IsEmpty && r.Left <= this.Right && r.Right >= this.Left && r.Top <= this.Bottom && r.Bottom >= this.Top;
        }

        /// <summary>Makes this rectangle the common part of it and r (Empty when they don't meet).</summary>
        public void Intersect(Rect r)
        {
            if (!this.IntersectsWith(r))
            {
                this = Empty;
                return;
            }
            double left = Math.Max(this.Left, r.Left), top = Math.Max(this.Top, r.Top);
            _width = Math.Max(Math.Min(this.Right, r.Right) - left, 0);
            _height = Math.Max(Math.Min(this.Bottom, r.Bottom) - top, 0);
            _x = left;
            _y = top;
        }

        public bool Equals(Rect other)
        {
            if (this.IsEmpty || other.IsEmpty)
                return this.IsEmpty && other.IsEmpty;
            return _x.Equals(other._x) && _y.Equals(other._y) && _width.Equals(other._width) && _height.Equals(other._height);
        }

        public override bool Equals(object obj) { return obj is Rect && this.Equals((Rect)obj); }
        public override int GetHashCode() { return this.IsEmpty ? 0 : HashCode.Combine(_x, _y, _width, _height); }
        public static bool operator ==(Rect a, Rect b) { return a.Equals(b); }
        public static bool operator !=(Rect a, Rect b) { return !a.Equals(b); }
        public override string ToString()
        {
            return this.IsEmpty ? "Empty" : string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", _x, _y, _width, _height);
        }
        /// <summary>Something can be drawn in it: not empty, a finite place and size above zero.</summary>
        public bool IsPlottable() { return !this.IsEmpty && _width > 0 && _height > 0 && double.IsFinite(_x) && double.IsFinite(_y) && double.IsFinite(_width) && double.IsFinite(_height); }
    }
}
