using System;
using System.Text;
using Infragistics.Controls.Charts;
using Infragistics.Core;
using Infragistics.Core.Graphics;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Represents a <see cref="AnnotationLayer"/> that will cause an annotation to follow the user's movement in order to show a value. 
	/// </summary>
	public class CrosshairLayer : AnnotationLayer
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CrosshairLayer"/> class.
		/// </summary>
		public CrosshairLayer()
            : this(new Infragistics.Controls.Charts.Implementation.CrosshairLayer())
		{
        }

        /// <summary>
        /// Wraps an engine layer supplied by the caller; the public constructor always passes a new
        /// one, and every property below reads from and writes to that same instance.
        /// </summary>
        internal CrosshairLayer(Infragistics.Controls.Charts.Implementation.CrosshairLayer impl)
            : base (impl)
        {
		}
        #region Properties
        #region HorizontalLineStroke

        /// <summary>
        /// Gets or sets the brush that will draw the lines that are horizontal and that are drawn as part of the cross hair behavior.
        /// </summary>
		/// <remarks>
		///This property allows the user to specify the brush that draws the lines that are horizontal when the cross hair is drawn.
		///</remarks>
		public Brush HorizontalLineStroke
        {
            get
            {
                // Brushes are converted on both get and set, so a getter may hand back a different
                // object from the one last assigned; don't compare by reference.
                return Infragistics.Core.APIConverter.Convert(this.Implementation.HorizontalLineStroke);
            }
            set
            {
                // The converted brush is stored on the engine, which is what draws the horizontal
                // lines and raises the change notice.
                this.Implementation.HorizontalLineStroke = Infragistics.Core.APIConverter.Convert(value);
            }
        }

        #endregion

        #region HorizontalLineVisibility
        /// <summary>
        /// Gets or sets a visibility value that determines whether the cross hair includes a horizontal line.
        /// </summary>
		public Visibility HorizontalLineVisibility
        {
            get
            {
                // Visibility is passed through without conversion, since the public and engine
                // properties share the type.
                return (Infragistics.Core.Visibility)this.Implementation.HorizontalLineVisibility;
            }
            set
            {
                this.Implementation.HorizontalLineVisibility = (Infragistics.Portable.Components.UI.Visibility)value;
            }
        }

        /// <summary>
        /// The cast relies on the constructors above storing an engine CrosshairLayer in
        /// _implementation; passing any other engine type to the base would make every property
        /// here throw.
        /// </summary>
        internal Infragistics.Controls.Charts.Implementation.CrosshairLayer Implementation
        {
            get
            {
                // Re-cast on each access instead of cached, so it always reflects whatever the
                // base holds.
                return (Infragistics.Controls.Charts.Implementation.CrosshairLayer)base._implementation;
            }
        }


        #endregion
		#region IsAxisAnnotationEnabled
		/// <summary>
		/// Gets or sets a boolean value that determines whether the cross hair should draw annotations on both the X and Y axes.
		/// </summary>
		public bool IsAxisAnnotationEnabled
        {
            get
            {
                // When false, the engine is asked to draw no labels on either axis, whatever the X
                // and Y annotation settings below say.
                return this.Implementation.IsAxisAnnotationEnabled;
            }
            set
            {
                this.Implementation.IsAxisAnnotationEnabled = value;
            }
        }
		#endregion

		/// <summary>
		/// Gets or sets a boolean value that determines whether the <see cref="CrosshairLayer"/> will skip over values that don't exist.
		/// </summary>
		public bool SkipUnknownValues
		{
			get
			{
				// Whether gaps in the target series are skipped is decided by the engine; this
				// wrapper only forwards the flag.
				return this.Implementation.SkipUnknownValues;
			}
			set
			{
				this.Implementation.SkipUnknownValues = value;
			}
		}



        #region TargetSeries
		/// <summary>
		/// Gets or sets the <see cref="Series"/> that is the target of the cross hair behavior.
		/// </summary>
		/// <remarks>
		///The <see cref="TargetSeries"/> represents the <see cref="Series"/> that the <see cref="CrosshairLayer"/> is actively targeting.
		///</remarks>
		[JsonAPITreatAsRef]
        public Infragistics.Controls.Charts.Series TargetSeries
        {
            get
            {
                // The engine keeps its own series object, so it is mapped back to the public
                // Series wrapper on read; the cast assumes the mapping yields a public Series.
                return (Series)WidgetUtilities.ToExternalObject(this.Implementation.TargetSeries);
            }
            set
            {
                // The public series is unwrapped to its engine counterpart before assigning,
                // because the engine layer only knows engine series.
                this.Implementation.TargetSeries = (Infragistics.Controls.Charts.Implementation.Series)WidgetUtilities.FromExternalObject(value);
            }
        }

        #endregion

        #region UseInterpolation
        /// <summary>
        /// Gets or sets a boolean value that determines whether the <see cref="CrosshairLayer"/> will use interpolation for its values or use discrete values.
        /// </summary>
        public bool UseInterpolation
        {
            get
            {
                // The interpolated precision settings below describe the value labels in
                // interpolating mode, so they are relevant when this is true.
                return this.Implementation.UseInterpolation;
            }
            set
            {
                this.Implementation.UseInterpolation = value;
            }
        }

        #endregion
        #region VerticalLineStroke

        /// <summary>
        /// Gets or sets the brush that will draw the lines that are vertical and that are drawn as part of the cross hair behavior.
        /// </summary>
		/// <remarks>
		///This property allows the user to specify the brush that draws the lines that are vertical when the cross hair is drawn.
		///</remarks>
		public Brush VerticalLineStroke
        {
            get
            {
                // Converted both ways, as with HorizontalLineStroke.
                return  Infragistics.Core.APIConverter.Convert(this.Implementation.VerticalLineStroke);
            }
            set
            {
                this.Implementation.VerticalLineStroke = Infragistics.Core.APIConverter.Convert(value);
            }
        }

        #endregion

        #region VerticalLineVisibility
        /// <summary>
        /// Gets or sets a visibility value that determines whether the cross hair includes a vertical line.
        /// </summary>
		public Visibility VerticalLineVisibility
        {
            get
            {
                return (Infragistics.Core.Visibility)this.Implementation.VerticalLineVisibility;
            }
            set
            {
                this.Implementation.VerticalLineVisibility = (Infragistics.Portable.Components.UI.Visibility)value;
            }
        }

        #endregion

        #region XAxisAnnotationBackground

        /// <summary>
        /// Gets or sets the brush to use to fill annotations on the X axis.
        /// </summary>
		public Brush XAxisAnnotationBackground
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert(this.Implementation.XAxisAnnotationBackground);
            }
            set
            {
                this.Implementation.XAxisAnnotationBackground = Infragistics.Core.APIConverter.Convert(value);
            }
        }

        #endregion
        #region XAxisAnnotationInterpolatedValuePrecision

        /// <summary>
        /// Gets or sets an integer value that informs the annotation how much precision to use, when the <see cref="CrosshairLayer"/> is interpolating between points.
        /// </summary>
        public int XAxisAnnotationInterpolatedValuePrecision
        {
            get
            {
                // An integer count of precision for the X label while interpolating; this wrapper
                // applies no range check, so any limits belong to the engine.
                return this.Implementation.XAxisAnnotationInterpolatedValuePrecision;
            }
            set
            {
                this.Implementation.XAxisAnnotationInterpolatedValuePrecision = value;
            }
        }

        #endregion

        #region XAxisAnnotationOutline

        /// <summary>
        /// Gets or sets the brush to use to draw the outline on annotations that the X axis displays.
        /// </summary>
		public Brush XAxisAnnotationOutline
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert(this.Implementation.XAxisAnnotationOutline);
            }
            set
            {
                this.Implementation.XAxisAnnotationOutline = Infragistics.Core.APIConverter.Convert(value);
            }
        }

        #endregion

        #region XAxisAnnotationPaddingBottom
        /// <summary>
        /// Gets or sets the bottom side padding for X axis annotations.
        /// </summary>
        public double XAxisAnnotationPaddingBottom
        {
            get
            {
                // The four X padding values are independent doubles forwarded unchanged; no unit
                // conversion happens here.
                return this.Implementation.XAxisAnnotationPaddingBottom;
            }
            set
            {
                this.Implementation.XAxisAnnotationPaddingBottom = value;
            }
        }

        #endregion
        #region XAxisAnnotationPaddingLeft
        /// <summary>
        /// Gets or sets the left side padding for X axis annotations.
        /// </summary>
        public double XAxisAnnotationPaddingLeft
        {
            get
            {
                return this.Implementation.XAxisAnnotationPaddingLeft;
            }
            set
            {
                this.Implementation.XAxisAnnotationPaddingLeft = value;
            }
        }

        #endregion
        #region XAxisAnnotationPaddingRight
        /// <summary>
        /// Gets or sets the right side padding for X axis annotations.
        /// </summary>
        public double XAxisAnnotationPaddingRight
        {
            get
            {
                return this.Implementation.XAxisAnnotationPaddingRight;
            }
            set
            {
                this.Implementation.XAxisAnnotationPaddingRight = value;
            }
        }

        #endregion
        #region XAxisAnnotationPaddingTop
        /// <summary>
        /// Gets or sets the top side padding for X axis annotations.
        /// </summary>
        public double XAxisAnnotationPaddingTop
        {
            get
            {
                return this.Implementation.XAxisAnnotationPaddingTop;
            }
            set
            {
                this.Implementation.XAxisAnnotationPaddingTop = value;
            }
        }

        #endregion
        #region XAxisAnnotationStrokeThickness

        /// <summary>
        /// Gets or sets the thickness of the outline to use to draw annotations on the X axis.
        /// </summary>
        public double XAxisAnnotationStrokeThickness
        {
            get
            {
                // Outline thickness goes to the engine as given; negative or zero values are not
                // rejected at this level.
                return this.Implementation.XAxisAnnotationStrokeThickness;
            }
            set
            {
                this.Implementation.XAxisAnnotationStrokeThickness = value;
            }
        }

        #endregion

        #region XAxisAnnotationTextColor

        /// <summary>
        /// Gets or sets the brush to use to draw the text on annotations that the X axis displays.
        /// </summary>
		public Brush XAxisAnnotationTextColor
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert(this.Implementation.XAxisAnnotationTextColor);
            }
            set
            {
                this.Implementation.XAxisAnnotationTextColor = Infragistics.Core.APIConverter.Convert(value);
            }
        }

        #endregion
        #region YAxisAnnotationBackground

        /// <summary>
        /// Gets or sets the brush to use to fill annotations on the Y axis.
        /// </summary>
		public Brush YAxisAnnotationBackground
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert(this.Implementation.YAxisAnnotationBackground);
            }
            set
            {
                this.Implementation.YAxisAnnotationBackground = Infragistics.Core.APIConverter.Convert(value);
            }
        }

        #endregion
        #region YAxisAnnotationInterpolatedValuePrecision

        /// <summary>
        /// Gets or sets an integer value that informs the annotation how much precision to use, when the <see cref="CrosshairLayer"/> is interpolating between points.
        /// </summary>
        public int YAxisAnnotationInterpolatedValuePrecision
        {
            get
            {
                // The Y counterpart of the X precision setting, forwarded without a range check.
                return this.Implementation.YAxisAnnotationInterpolatedValuePrecision;
            }
            set
            {
                this.Implementation.YAxisAnnotationInterpolatedValuePrecision = value;
            }
        }

        #endregion

        #region YAxisAnnotationOutline

        /// <summary>
        /// Gets or sets the brush to use to draw the outline on annotations that the Y axis displays.
        /// </summary>
		public Brush YAxisAnnotationOutline
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert(this.Implementation.YAxisAnnotationOutline);
            }
            set
            {
                this.Implementation.YAxisAnnotationOutline = Infragistics.Core.APIConverter.Convert(value);
            }
        }

        #endregion

        #region YAxisAnnotationPaddingBottom
        /// <summary>
        /// Gets or sets the bottom side padding for Y axis annotations.
        /// </summary>
        public double YAxisAnnotationPaddingBottom
        {
            get
            {
                return this.Implementation.YAxisAnnotationPaddingBottom;
            }
            set
            {
                this.Implementation.YAxisAnnotationPaddingBottom = value;
            }
        }

        #endregion
        #region YAxisAnnotationPaddingLeft
        /// <summary>
        /// Gets or sets the left side padding for Y axis annotations.
        /// </summary>
        public double YAxisAnnotationPaddingLeft
        {
            get
            {
                return this.Implementation.YAxisAnnotationPaddingLeft;
            }
            set
            {
                this.Implementation.YAxisAnnotationPaddingLeft = value;
            }
        }

        #endregion
        #region YAxisAnnotationPaddingRight
        /// <summary>
        /// Gets or sets the right side padding for Y axis annotations.
        /// </summary>
        public double YAxisAnnotationPaddingRight
        {
            get
            {
                return this.Implementation.YAxisAnnotationPaddingRight;
            }
            set
            {
                this.Implementation.YAxisAnnotationPaddingRight = value;
            }
        }

        #endregion
        #region YAxisAnnotationPaddingTop
        /// <summary>
        /// Gets or sets the top side padding for Y axis annotations.
        /// </summary>
        public double YAxisAnnotationPaddingTop
        {
            get
            {
                return this.Implementation.YAxisAnnotationPaddingTop;
            }
            set
            {
                this.Implementation.YAxisAnnotationPaddingTop = value;
            }
        }

        #endregion
        #region YAxisAnnotationStrokeThickness

        /// <summary>
        /// Gets or sets the thickness of the outline to use to draw annotations on the Y axis.
        /// </summary>
		/// <remarks>
		///This property will allow control over outline size for any annotations that are produced by the cross hair that appear on the Y axis.
		///</remarks>
		public double YAxisAnnotationStrokeThickness
        {
            get
            {
                // Forwarded unchanged, like the X thickness.
                return this.Implementation.YAxisAnnotationStrokeThickness;
            }
            set
            {
                this.Implementation.YAxisAnnotationStrokeThickness = value;
            }
        }

        #endregion

        #region YAxisAnnotationTextColor

        /// <summary>
        /// Gets or sets the brush to use to draw the text on annotations that the Y axis displays.
        /// </summary>
		public Brush YAxisAnnotationTextColor
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert(this.Implementation.YAxisAnnotationTextColor);
            }
            set
            {
                this.Implementation.YAxisAnnotationTextColor = Infragistics.Core.APIConverter.Convert(value);
            }
        }


        #endregion
		#endregion


		/// <summary>
		/// The base runs first so notices it handles go out before the layer-specific ones; only
		/// names listed here are republished by this class.
		/// </summary>
		internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
            // Each name must match a public property exactly; a property added above without a
            // case here will change silently for listeners.
            switch (propertyName)
            {
                case "HorizontalLineStroke":
                case "HorizontalLineVisibility":
                case "IsAxisAnnotationEnabled":
                case "SkipUnknownValues":
                case "TargetSeries":
                case "UseInterpolation":
                case "VerticalLineStroke":
                case "VerticalLineVisibility":
                case "XAxisAnnotationBackground":
                case "XAxisAnnotationInterpolatedValuePrecision":
                case "XAxisAnnotationOutline":
                case "XAxisAnnotationPaddingBottom":
                case "XAxisAnnotationPaddingLeft":
                case "XAxisAnnotationPaddingRight":
                case "XAxisAnnotationPaddingTop":
                case "XAxisAnnotationStrokeThickness":
                case "XAxisAnnotationTextColor":
                case "YAxisAnnotationBackground":
                case "YAxisAnnotationInterpolatedValuePrecision":
                case "YAxisAnnotationOutline":
                case "YAxisAnnotationPaddingBottom":
                case "YAxisAnnotationPaddingLeft":
                case "YAxisAnnotationPaddingRight":
                case "YAxisAnnotationPaddingTop":
                case "YAxisAnnotationStrokeThickness":
                case "YAxisAnnotationTextColor":
 					// The engine's name is reused as is, which works only because the public and
 					// engine property names are identical.
 					OnPropertyChanged(propertyName);
                    break;
            }

        }


    }
}
