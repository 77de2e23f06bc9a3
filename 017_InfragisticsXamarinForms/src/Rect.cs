using System;
using Xamarin.Forms;

namespace Infragistics.XamarinForms
{
    /// <summary>
    /// A rectangle, defined by its position and size.
    /// </summary>
    [TypeConverter(typeof(RectTypeConverter))]
    public struct Rect : IEquatable<Rect>
    {
        #region Members

        /// <summary>
        /// Empty is encoded as infinite position with negative-infinite size. IsEmpty only tests
        /// the width for negative infinity.
        /// </summary>
        private double _x;
        private double _y;
        private double _width;
        private double _height;

        #endregion //Members	
        
        #region Constructors

        /// <summary>
        /// A Rect constructed using the specified x, y, width and height values.
        /// </summary>
        /// <param name="left">The left of the rectangle that this Rect defines.</param>
        /// <param name="top">The top of the rectangle this Rect defines.</param>
        /// <param name="width">The width of the Rect.</param>
        /// <param name="height">The height of the Rect.</param>
        public Rect(double left, double top, double width, double height)
        {
            _y = top;
            _x = left;
            _width = width;
            _height = height;
        }
        /// <summary>
        /// A Rect constructed using the specified x, y, width and height values.
        /// </summary>
        /// <param name="left">The left of the rectangle that this Rect defines.</param>
        /// <param name="top">The top of the rectangle this Rect defines.</param>
        /// <param name="size">The size of the <see cref="Rect"/>.</param>
        public Rect(double left, double top, Size size)
        {
            _y = top;
            _x = left;
            _width = size.Width;
            _height = size.Height;
        }
        /// <summary>
        /// A Rect constructed using the two specified Point objects as opposing corners of the Rect.
        /// </summary>
        /// <param name="point1">The first Point object that defines a corner of this Rect.</param>
        /// <param name="point2">The other Point object that defines a corner of this Rect.</param>
        public Rect(Point point1, Point point2)
        {
            // Taking the minimum of each axis lets the two corners be given in any order. For
            // example, (5,8) and (2,3) give X=2, Y=3, width 3 and height 5.
            _y = Math.Min(point1.Y, point2.Y);
            _x = Math.Min(point1.X, point2.X);
            // The clamp at zero keeps the size non-negative, including when both points are equal.
            _width = Math.Max(Math.Max(point1.X, point2.X) - _x, 0);
            _height = Math.Max(Math.Max(point1.Y, point2.Y) - _y, 0);
        }
        /// <summary>
        /// A Rect constructed using the specified points and size.
        /// </summary>
        /// <param name="point1">The first Point object that defines a corner of this Rect.</param>
        /// <param name="size">The size of the <see cref="Rect"/>.</param>
        public Rect(Point point1, Size size)
        {
            _y = point1.Y;
            _x = point1.X;
            _width = size.Width;
            _height = size.Height;
        }

        #endregion //Constructors
        
        #region Operators

        /// <summary>
        /// Compares two Rect structures for equivalence.
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        public static bool operator ==(Rect a, Rect b)
        {
            // Boxing a struct never yields null, so these branches are never taken and the
            // comparison always falls through to the field test.
            if(((object)a) == null )
            {
                return ((object)b) == null;
            }
            if(((object)b) == null )
            {
                return false;
            }
            // Doubles are compared exactly, so a NaN field makes two otherwise identical rects
            // unequal.
            return a._x == b._x &&
                   a._y == b._y &&
                   a._width == b._width &&
                   a._height == b._height;
        }

        /// <summary>
        /// Compares two Rect structures for unequivalence.
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        public static bool operator !=(Rect a, Rect b)
        {
            if (((object)a) == null)
            {
                return ((object)b) != null;
            }
            if (((object)b) == null)
            {
                return true;
            }
            return a._x != b._x ||
                   a._y != b._y ||
                   a._width != b._width ||
                   a._height != b._height;
        }

        #endregion //Operators	
        
        #region Base Class Overrides

        /// <summary>
        /// Compares the specified <see cref="Rect"/> for equality with the current.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (!(obj is Rect))
            {
                // For a non-Rect argument this defers to ValueType equality, which returns false
                // for any other type.
                return base.Equals(obj);
            }
            Rect other = (Rect)obj;
            return other.Left == this.Left &&
                    other.Top == this.Top &&
                    other.Width == this.Width &&
                    other.Height == this.Height;
        }

        /// <summary>
        /// returns the hashcode for this instance.
        /// </summary>
        public override int GetHashCode()
        {
            // XOR of the field hashes means rects with swapped values, such as (1,2,3,4) and
            // (2,1,4,3), share a hash.
            return this._x.GetHashCode() ^
                this._y.GetHashCode() ^
                this._width.GetHashCode() ^
                this._height.GetHashCode();
        }

        /// <summary>
        /// Creates a string representation of this object based on the current culture.  
        /// </summary>
        public override String ToString()
        {
            return String.Format("{0} {1} {2} {3}",
                                 this._x,
                                 this._y,
                                 this._width,
                                 this._height);
        }

        #endregion //Base Class Overrides

        #region Properties

        #region Bottom

        /// <summary>
        /// Gets the y-axis value of the bottom of the rectangle.
        /// </summary>
        public double Bottom
        {
            get
            {
                return this._y + this._height;
            }
        }

        #endregion //Bottom

        #region Empty

        /// <summary>
        /// Retrieves an empty <see cref="Rect"/>
        /// </summary>
        public static Rect Empty
        {
            // Each read builds a new value. The setters reject infinity, so the same encoding
            // cannot be produced through X, Y, Width or Height.
            get
            {
                //UIElements will treat Infinity as an error
                //if they encounter this as a size
                //(when trying to construct a GeometryRect)
                //NaN will be deemed infinitely big, because when
                //any comparison is done with NaN, the result is false.
                return new Rect(Double.PositiveInfinity,
                                Double.PositiveInfinity,
                                Double.NegativeInfinity,
                                Double.NegativeInfinity);
            }
        }
        #endregion //Empty

        #region Height

        /// <summary>
        /// Gets or sets the height of this object.
        /// </summary>
        public double Height
        {
            get
            {
                return this._height;
            }
            set
            {
                // Rejecting infinity through the setter keeps the Empty encoding out of reach of
                // ordinary assignment. NaN and negative values are still accepted.
                if (Double.IsInfinity(value))
                {
                    throw new ArgumentOutOfRangeException();
                }
                this._height = value;
            }
        }

        #endregion //Height

        #region IsEmpty

        /// <summary>
        /// Gets a value indicating whether this is empty.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return Double.IsNegativeInfinity(this._width);
            }
        }

        #endregion //IsEmpty

        #region Left

        /// <summary>
        /// The left of the rectangle that this Rect defines.
        /// </summary>
        public double Left
        {
            get
            {
                return this._x;
            }
        }

        #endregion //Left

        #region Right

        /// <summary>
        /// Gets the x-axis value of the right edge of this instance.
        /// </summary>
        public double Right
        {
            get
            {
                return this._x + this._width;
            }
        }

        #endregion //Right

        #region Top

        /// <summary>
        /// The top of the rectangle that this Rect defines.
        /// </summary>
        public double Top
        {
            get
            {
                return this._y;
            }
        }

        #endregion //Top

        #region Width

        /// <summary>
        /// Gets or sets the width of this object.
        /// </summary>
        public double Width
        {
            get
            {
                return this._width;
            }
            set
            {
                if (Double.IsInfinity(value))
                {
                    throw new ArgumentOutOfRangeException();
                }
                this._width = value;
            }
        }

        #endregion //Width

        #region X

        /// <summary>
        /// Gets or sets the x-axis cordinate of this instance.
        /// </summary>
        public double X
        {
            get
            {
                return this._x;
            }
            set
            {
                if (Double.IsInfinity(value))
                {
                    throw new ArgumentOutOfRangeException();
                }
                this._x = value;
            }
        }

        #endregion //X

        #region Y

        /// <summary>
        /// Gets or sets the y-axis coordinate of this instance.
        /// </summary>
        public double Y
        {
            get
            {
                return this._y;
            }
            set
            {
                if (Double.IsInfinity(value))
                {
                    throw new ArgumentOutOfRangeException();
                }
                this._y = value;
            }
        }

        #endregion //Y

        #endregion //Properties	
        
        #region Methods

        #region Public
        #region Contains

        /// <summary>
        /// Indicates whether the specified x and y values lie within this Rect.
        /// 
        /// </summary>
        /// <param name="x">The x value of the point.</param>
        /// <param name="y">The y value of the point.</param>
        public bool Contains(Double x, Double y)
        {
            // An empty rect never contains a point, even though its infinite fields might
            // otherwise pass the comparisons.
            return !this.IsEmpty && this.ContainsInternal(x, y);
        }

        /// <summary>
        /// Indicates whether the specified Point lies within this Rect.
        /// 
        /// </summary>
        /// <param name="point">The Point that will be tested.</param>
        public bool Contains(Point point)
        {
            return this.Contains(point.X, point.Y);
        }
        /// <summary>
        /// Indicates whether the specified Rect lies completely within this Rect.
        /// </summary>
        /// <param name="rect">The Rect that will be tested.</param>
        public bool Contains(Rect rect)
        {
            // The edges are inclusive, so a rect contains itself. If either rect is empty the
            // result is false.
            return (!this.IsEmpty && !rect.IsEmpty) &&
                    (this._x <= rect._x) &&
                   (this._y <= rect._y) &&
                   (this._x + this._width >= rect._x + rect._width) &&
                   (this._y + this._height >= rect._y + rect._height);
        }

        #endregion //Contains
        
        #region Inflate

        /// <summary>
        /// Expands this <see cref="Rect"/> by the specified widht and height amounts.
        /// </summary>
        /// <remarks>
        /// The expanded rectangle is expanded in all directions. 
        /// Negative values may also be used and results in the Rect being shrunk from the
        /// sides instead of expanded.
        /// </remarks>
        public void Inflate(Double width, Double height)
        {
            // The width and height setters throw on infinity, so inflating an empty rect or
            // passing infinite amounts raises ArgumentOutOfRangeException before MakeEmpty can
            // run.
            this.X = this.X - width;
            this.Y = this.Y - height;
            // Each side moves by the amount, so the size changes by twice the amount. For example,
            // inflating (10,10,4,4) by -3 gives a width of -2, which empties the rect.
            this.Width = this.Width + (width * 2);
            this.Height = this.Height + (height * 2);

            if (this._width < 0 || this._height < 0)
            {
                this.MakeEmpty();
            }
        }

        #endregion //Inflate
        
        #region Intersect

        /// <summary>
        /// Intersect this rect with the suppied rect.
        /// Updates this rect with the intersected area.
        /// </summary>
        public void Intersect(Rect other)
        {
            // Rects that merely touch count as intersecting and produce a zero-size result.
            if (!this.IntersectsWith(other))
            {
                this.MakeEmpty();
                return;
            }

            Double left = Math.Max(this.X, other.X);
            Double top = Math.Max(this.Y, other.Y);
            Double width = Math.Min(this.X + this.Width, other.X + other.Width) - left;
            Double height = Math.Min(this.Y + this.Height, other.Y + other.Height) - top;

            // The clamps keep the touching-edge case at a size of zero rather than a negative
            // size.
            if (width < 0)
            {
                width = 0;
            }
            if (height < 0)
            {
                height = 0;
            }
            this._width = width;
            this._height = height;
            this._x = left;
            this._y = top;
        }

        #endregion //Intersect
        
        #region IntersectsWith

        /// <summary>
        /// Specifies whether this Rect intersects with this rect.
        /// </summary>
        public bool IntersectsWith(Rect rect)
        {
            // The edge comparisons are inclusive. Empty rects are not checked for, so the result
            // for them follows from their infinite edges.
            return !(rect.Left > this.Right ||
                rect.Right < this.Left) &&
                !(rect.Top > this.Bottom ||
                rect.Bottom < this.Top);
        }

        #endregion //IntersectsWith
        
        #region Union

        /// <summary>
        /// Creates a Rect that is the union of the specified rect and this rect.
        /// </summary>
        public void Union(Rect other)
        {
            // When this rect is empty it takes on the other rect wholesale, even if the other rect
            // is also empty.
            if (this.IsEmpty)
            {
                this._x = other.X;
                this._y = other.Y;
                this._width = other.Width;
                this._height = other.Height;
                return;
            }
            if (!other.IsEmpty)
            {
                Double x = Math.Min(this.X, other.X);
                Double y = Math.Min(this.Y, other.Y);
                Double width = this.Width;
                Double height = this.Height;

                // An infinite width is carried through directly, so infinity is never put into the
                // subtraction on the other branch.
                if (other.Width == Double.PositiveInfinity ||
                    this.Width == Double.PositiveInfinity)
                {
                    width = Double.PositiveInfinity;
                }
                else
                {
                    // For example, x=0 with right edges 5 and 12 gives a width of 12.
                    width = Math.Max(this.Right, other.Right) - x;
                }
                if (other.Height == Double.PositiveInfinity ||
                    this.Height == Double.PositiveInfinity)
                {
                    height = Double.PositiveInfinity;
                }
                else
                {
                    height = Math.Max(this.Bottom, other.Bottom) - y;
                }

                this._x = x;
                this._y = y;
                this._width = width;
                this._height = height;
            }
        }
        #endregion //Union
        #endregion //Public

        #region Private
        /// <summary>
        /// Indicates whether the specified x and y values lie within this Rect. 
        /// Does not check whether us is Empty.
        ///  
        /// </summary> 
        private bool ContainsInternal(double x, double y)
        {
            // The condition x - width <= left is the same as x <= right, so the edges are
            // inclusive on both axes.
            return ((x >= this._x)
                    && ((x - this._width) <= this._x)
                    && (y >= this._y)
                    && ((y - this._height) <= this._y));
        }

        /// <summary>
        /// Internal helper method that sets this width and height to
        /// negative infinity.
        /// </summary>
        private void MakeEmpty()
        {
            // These are the same values Empty uses, so IsEmpty holds afterwards.
            this._y = Double.PositiveInfinity;
            this._x = Double.PositiveInfinity;
            this._width = Double.NegativeInfinity;
            this._height = Double.NegativeInfinity;
        }
        #endregion //Private		
        #endregion //Methods

        #region IEquatable<Rect> Implementation

        /// <summary>
        /// Delegates to the == operator, so it follows the same exact comparison of the four
        /// fields.
        /// </summary>
        bool IEquatable<Rect>.Equals(Rect other)
        {
            return this == other;
        }

        #endregion
    }
}
