using System.Collections.Generic;
using Infragistics.Portable.Runtime;
using Infragistics.Collections;
using Infragistics.XamarinForms.Controls;
using Xamarin.Forms;

namespace Infragistics.XamarinForms
{
    /// <summary>
    /// The type converter lets a brush be written as a string value in XAML.
    /// </summary>
    [TypeConverter(typeof(BrushTypeConverter))]
    /// <summary>
    /// Base class for brushes
    /// </summary>
    public abstract class Brush
    {
        /// <summary>
        /// Initializes new instance of <see cref="Brush"/> class.
        /// </summary>
        protected Brush()
        {
        }
    }

    /// <summary>
    /// Represents a simple solid color brush.
    /// </summary>
    public class SolidColorBrush : Brush
    {
        /// <summary>
        /// Initializes new instance of <see cref="SolidColorBrush"/> class.
        /// </summary>
        public SolidColorBrush()
        {
        }

        /// <summary>
        /// Initializes new instance of <see cref="SolidColorBrush"/> class.
        /// </summary>
        /// <param name="color">The color for the <see cref="SolidColorBrush"/>.</param>
        public SolidColorBrush(Color color)
        {
            // Without a colour argument the brush keeps the default Color value.
            Color = color;
        }

        /// <summary>
        /// Gets or sets the color of the <see cref="SolidColorBrush"/>.
        /// </summary>
        public Color Color
        {
            get { return this._color; }
            set
            {
                this._color = value;
            }
        }

        private Color _color;
        #region Backing Fields
        #endregion
    }
    
    /// <summary>
    /// Represents a linear gradient brush.
    /// </summary>
    [ContentProperty("GradientStops")]
    public class LinearGradientBrush : Brush
    {
        #region Base Class Overrides

        /// <summary>
        /// Initializes new instance of <see cref="LinearGradientBrush"/> class.
        /// </summary>
        public LinearGradientBrush()
        {
            // The defaults run corner to corner, from (0,0) to (1,1). ConvertInternal treats
            // exactly these values as the non-custom direction.
            this._startX = 0.0;
            this._startY = 0.0;
            this._endX = 1.0;
            this._endY = 1.0;
            // Each brush owns its own stop list. The list setter is private, so callers can only
            // change the stops it already holds.
            this._gradientStops = new GradientStopCollection();
        }        
        
        #endregion //Base Class Overrides

        /// <summary>
        /// Gets or sets the x-cordinate of the start point.
        /// </summary>
        public double StartX
        {
            get { return this._startX; }
            set
            {
                this._startX = value;
            }
        }

        /// <summary>
        /// Gets or sets the y-cordinate of the start point.
        /// </summary>
        public double StartY
        {
            get { return this._startY; }
            set
            {
                this._startY = value;
            }
        }

        /// <summary>
        /// Gets or sets the x-cordinate of the end point.
        /// </summary>
        public double EndX
        {
            get { return this._endX; }
            set
            {
                this._endX = value;
            }
        }

        /// <summary>
        /// Gets or sets the y-cordinate of the end point.
        /// </summary>
        public double EndY
        {
            get { return this._endY; }
            set
            {
                this._endY = value;
            }
        }

        /// <summary>
        /// Gets the gradient stop collection for this instance.
        /// </summary>
        public GradientStopCollection GradientStops
        {
            get { return this._gradientStops; }
            private set
            {
                this._gradientStops = value;
            }
        }

        #region Backing Fields
        private double _startX;
        private double _startY;
        private double _endX;
        private double _endY;
        private GradientStopCollection _gradientStops;
        #endregion
    }

    /// <summary>
    /// Represents a collection of gradient stops
    /// </summary>
    public class GradientStopCollection : List<GradientStop>
    {
        /// <summary>
        /// Constructor for GradientStopCollection.
        /// </summary>
        public GradientStopCollection()
        {
        }
    }

    /// <summary>
    /// Represents a gradient stop
    /// </summary>
    public class GradientStop
    {
        #region Members

        private Color _color;
        private double _offset;

        #endregion //Members	
        
        #region Constructor

        ///<summary>
        /// Constructs a new <see cref="GradientStop"/>.
        ///</summary>
        public GradientStop()
        {
            // Offset starts at 0. The colour is left at its default value.
            this.Offset = 0.0;
        }

        #endregion //Constructor	
        
        #region Properties

        /// <summary>
        /// Gets or sets the color of the gradient stop.
        /// </summary>
        public Color Color
        {
            get { return this._color; }
            set
            {
                this._color = value;
            }
        }

        /// <summary>
        /// Gets or sets the offset of the gradient stop.
        /// </summary>
        public double Offset
        {
            get { return this._offset; }
            set
            {
                this._offset = value;
            }
        }

        #endregion //Properties
        
    }

    #region Brush Collection

    /// <summary>
    /// A collection of <see cref="Brush"/> objects, which can easily be generated 
    /// from colors or used as a brush palette.
    /// </summary>
    [TypeConverter(typeof(BrushCollectionTypeConverter))]
    public class BrushCollection : ObservableCollectionWrapper<Brush>, IXFWidgetExternalObject
    {
        #region Members

        /// <summary>
        /// Portable collection that the brush palette wraps. The constructor gives it a
        /// back-reference to this wrapper.
        /// </summary>
        internal readonly Infragistics.Portable.BrushCollection _implementation;
        #endregion //Members		
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the BrushCollection class.
        /// </summary>
        public BrushCollection() : this(new Infragistics.Portable.BrushCollection()) { }

        /// <summary>
        /// Reads and writes go through the adapter, which converts brushes in both directions. As a
        /// result the items returned are new objects, not the ones that were added.
        /// </summary>
        internal BrushCollection(Infragistics.Portable.BrushCollection impl)
			:base(new AdapterNotifyCollection<Brush, Portable.Graphics.Media.Brush>(impl, 
				(zz) => { return XFAPIConverter.ConvertInternal(zz); }, 
				(zz) => { return XFAPIConverter.ConvertInternal(zz); }))
        {
            this._implementation = impl;
            // The back-reference lets the portable collection return to this wrapper.
            this._implementation.XfExternalObject = this;
        }

        #endregion //Constructors
        #region Base Class Overrides
        /// <summary>
        /// Static constructor.
        /// </summary>
        static BrushCollection()
        {
            // The registration runs once, before the first use of this type.
            DVXFExternalObjectRegistration.Init(); 
        }

        #endregion //Base Class Overrides
        
        #region Properties
        internal Infragistics.Portable.BrushCollection Implementation
        {
            get { return _implementation; }
        }

        #region InterpolationMode

        /// <summary>
        /// Gets or sets an enumeration value indicating whether the range of interpolation will repeat
        /// from the beginning when the end of the collection is reached or whether the interpolation
        /// will 'bounce' in the opposite direction.
        /// </summary>
        /// <seealso cref="Infragistics.XamarinForms.Controls.InterpolationMode"/>
        /// <see cref="SelectRandom"/>
        public Infragistics.XamarinForms.Controls.InterpolationMode InterpolationMode
        {
            get
            {
                return (Infragistics.XamarinForms.Controls.InterpolationMode)this.Implementation.InterpolationMode;
            }
            set
            {
                this.Implementation.InterpolationMode = (Infragistics.Portable.InterpolationMode)value;
            }
        }

        #endregion //InterpolationMode	

        object IXFWidgetExternalObject.XFInternalObject 
        { 
            get { return this.Implementation; } 
        }

        /// <summary>
        /// Gets or sets the item at the specified index.
        /// </summary>
        /// <param name="index"></param>
        public new Brush this[int index]
        {
            // The getter converts on every read, so two reads of the same index return distinct
            // Brush objects with equal content.
            get
            {
                return XFAPIConverter.ConvertInternal(this.Implementation[index]);
            }

            set
            {
                this.Implementation[index] = XFAPIConverter.ConvertInternal(value);
            }
        }
        #endregion //Properties	
        
        #region Base Class Overrrides
        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            var other = obj as BrushCollection;
            // Equality is delegated to the portable collection. GetHashCode is not overridden to
            // match.
            return ( other != null && other.Implementation.Equals( this.Implementation ) );
        }

        #endregion //Base Class Overrrides
        #region Methods
        /// <summary>
        /// Returns a randomly selected <see cref="Brush"/> from this collection.
        /// </summary>
        /// <returns>A <see cref="Brush"/> selected at random.</returns>
        /// <seealso cref="InterpolationMode"/>
        public Brush SelectRandom()
        {
            // The result is converted, so it is a fresh wrapper brush.
            Infragistics.Portable.Graphics.Media.Brush implBrush = this.Implementation.SelectRandom();
            return XFAPIConverter.ConvertInternal(implBrush);
        }

        #endregion
    }
    #endregion 
    
}
