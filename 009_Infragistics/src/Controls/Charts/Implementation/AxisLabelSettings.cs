using System;
using System.ComponentModel;
using Infragistics.Portable;
using Infragistics.Portable.Components.Compatibility.ComponentModel;
using Infragistics.Portable.Components.Compatibility.ComponentModel.DataConversion;
using Infragistics.Portable.Components.Compatibility.ComponentModel.DataConversion.TypeConverters;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Controls.Primitives;
using Infragistics.Portable.Runtime;
using Infragistics.Controls.Charts;

namespace Infragistics.Controls.Charts.Implementation
{
	///<summary>
	/// A class that holds the settings of Axis Labels.
	///</summary>
	/// <remarks>
	///<para class="body"> This is a class that holds the settings for the labels of an
	///<see cref="Axis"/>.
	///<see cref="AxisLabelSettings"/>
	///class is used to store settings for Axis Labels in the <see cref="Axis.LabelSettings"/>
	///property.</para>
	/// </remarks>  
	[DontObfuscate]
	[WidgetFlattenedMemberInfo("{0}{1}")]

    internal class AxisLabelSettings : INotifyPropertyChanged
	{
		
		#region Member Variables
		
		/// <summary>
		/// Null until assigned; a null style makes HasFontInfo false.
		/// </summary>
		private FontInfo											_textStyle;      
                                                            
		internal const string TextStylePropertyName = "TextStyle";
		/// <summary>
		/// Null until assigned. A color change alone redraws the axis without invalidating labels.
		/// </summary>
		private Brush												_textColor;
		internal const string TextColorPropertyName = "TextColor";
		/// <summary>
		/// Cleared whenever TextStyle changes.
		/// </summary>
		private FontInfo											_fontInfo;
		#endregion // Member Variables

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="AxisLabelSettings"/> class.
		/// </summary>
		public AxisLabelSettings()
        {
            // Every change is routed back into PropertyUpdatedOverride through this instance's own
            // event, so PropertyUpdated always has at least one handler after construction, and
            // subclasses react by overriding that method rather than subscribing.
            this.PropertyUpdated += new PropertyUpdatedEventHandler((o, e) => { this.PropertyUpdatedOverride(o, e.PropertyName, e.OldValue, e.NewValue); });
		}

		#endregion // Constructor

		#region Properties

		#region Public Properties

		#region  TextStyle property

        /// <summary>
        /// Gets or sets the formatting information for the Axis labels
        /// </summary>
        /// <value>
        /// A <see cref="FontInfo"/> that contains information about the label text format.
        /// </value>
        /// <remarks>
        /// This property should not be used in MarkupLanguages.
        /// The elements inside it (FontFamily, FontSize, etc.) SHOULD be used instead.
        /// </remarks>
        /// <seealso cref="Axis.LabelSettings"/>
        [WidgetFontProperty("", "{0}", "Verdana", 11d, false, false)]
        [JsonAPISuppressWidgetMember]
        public FontInfo TextStyle
        {
            get
            {
                return this._textStyle;
            }
            set
            {
                var __oldValue = this._textStyle;
                // The field is stored before the notification, so handlers reading TextStyle see
                // the new value.
                this._textStyle = value;
                this.RaisePropertyChanged(AxisLabelSettings.TextStylePropertyName, __oldValue, value);
            }
        }

		#endregion 

		#region  TextColor property

        /// <summary>
        /// Gets or sets the color of the label text.
        /// </summary>
        /// <seealso cref="AxisLabelSettings.TextStyle"/>
        public Brush TextColor
        {
            get
            {
                return this._textColor;
            }
            set
            {
                var __oldValue = this._textColor;
                this._textColor = value;
                this.RaisePropertyChanged(AxisLabelSettings.TextColorPropertyName, __oldValue, value);
            }
        }


		#endregion 

            
            
		#region  Location property

        internal const string LocationPropertyName = "Location";

        /// <summary>
        /// OutsideBottom is the starting location, matching the documented default.
        /// </summary>
        private AxisLabelsLocation _location = AxisLabelsLocation.OutsideBottom;

		/// <summary>
		/// Gets or sets a value that determines the location of the Labels
		/// </summary>
		/// <value>A value from the <see cref="AxisLabelsLocation"/> enumeration that indicates
		/// the location of the Labels. The default value is <see cref="AxisLabelsLocation.OutsideBottom"/>.
		/// </value> 
		/// <seealso cref="AxisLabelSettings.Location"/>
		/// <seealso cref="Axis.LabelSettings"/>
		/// <seealso cref="AxisLabelsLocation"/>
		/// <remarks>
		/// <para class="body">
		/// Label might be placed in one of the possible locations, see <see cref="AxisLabelsLocation"/> .
		/// </para>
		/// </remarks> 
		[DynamicDefaultValue]
		public AxisLabelsLocation  Location
		{
			get
			{
				return this._location;
			}
			set
			{
				var oldValue = this._location; 
				// The field is stored first, so the handler copies the new value into
				// ActualLocation.
				this._location = value; 
				this.RaisePropertyChanged( LocationPropertyName, oldValue, value ); 
			}
		}

		#endregion // Location        
            

		#region  Visibility property

        internal const string VisibilityPropertyName = "Visibility";

        /// <summary>
        /// Starts at the enum's default value until assigned.
        /// </summary>
        private Visibility _visibility;

        /// <summary>
        /// Gets or sets a value that determines if the Axis labels are visible
        /// </summary>
        /// <value>A value from the <see cref="Visibility"/> enumeration that indicates
        /// whether Axis Labels are visible  
        /// </value>
        /// <seealso cref="AxisLabelSettings.Visibility"/>
        [JsonAPISuppressWidgetMember]
        public Visibility  Visibility
        {
            get
            {
                return this._visibility;
            }
            set
            {
                var oldValue = this._visibility; 
                this._visibility = value; 
                this.RaisePropertyChanged( VisibilityPropertyName, oldValue, value ); 
            }
        }

		#endregion 

		#region  ShowFirstLabel property

        internal const string ShowFirstLabelPropertyName = "ShowFirstLabel";

        /// <summary>
        /// True by default, so the first label is drawn unless hidden explicitly.
        /// </summary>
        private bool _showFirstLabel = true;

        /// <summary>
        /// Gets or sets a value that determines if the first (or last) Label is rendered.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// Setting this property to false will hide the Label rendered 
        /// in the first position on the Axis. In some cases (log axis) there is no space where the labels do not overlap 
        /// the vertical axis line. 
        /// </para>
        /// </remarks> 
        public bool ShowFirstLabel
        {
            get
            {
                return this._showFirstLabel;
            }
            set
            {
                var oldValue = this._showFirstLabel;
                this._showFirstLabel = value;
                this.RaisePropertyChanged(ShowFirstLabelPropertyName, oldValue, value);
            }
        }


		#endregion 
						

		#region ActualLocation

		/// <summary>
		/// Only written when Location changes through its setter. Until then it holds the enum's
		/// default value, not the OutsideBottom that _location starts with.
		/// </summary>
		internal AxisLabelsLocation ActualLocation { get; set; }

		#endregion // ActualLocation

		#region Axis
		/// <summary>
		/// Holds the axis that receives redraw requests; null until RegisterAxis is called.
		/// </summary>
		[Weak]
		internal Axis Axis { get; set; }

		/// <summary>
		/// Registers the axis of the label
		/// </summary>
		/// <param name="axis"></param>
		public void RegisterAxis(Axis axis)
		{
			// Replaces any previously registered axis; the old one is not told.
			this.Axis = axis;
		}

		/// <summary>
		/// Unregisters the axis of the label
		/// </summary>
		/// <param name="axis"></param>
		public void UnregisterAxis(Axis axis)
		{
			// The argument is not compared, so whichever axis is currently registered is cleared.
			this.Axis = null;
		}
		#endregion

		#region  Angle property

        internal const string AnglePropertyName = "Angle";

        /// <summary>
        /// 0 is the default and also what HasUserAngle treats as no angle set.
        /// </summary>
        private double _angle;

        /// <summary>
        /// Gets or sets a value that determines the angle for the labels text
        /// </summary>
        /// <value>A <see cref="double"/> value that defines the angle of the Labels. The default value is 0.
        /// </value> 
        /// <seealso cref="AxisLabelSettings.Location"/>
        /// <seealso cref="Axis.LabelSettings"/>
        /// <remarks>
        /// <para class="body">
        /// Label might have settable angle, It may be positive or negative values, The default is 0 ( means horizontal label).
        /// </para>
        /// </remarks> 
        [DynamicDefaultValue]
        public double Angle
        {
            get
            {
                return this._angle;
            }
            set
            {
                var oldValue = this._angle;
                this._angle = value;
                this.RaisePropertyChanged(AnglePropertyName, oldValue, value);
            }
        }

        #endregion

		#region  Extent property

        internal const string ExtentPropertyName = "Extent";

        /// <summary>
        /// NaN is the marker for "not set" that HasUserExtent tests.
        /// </summary>
        public const double ExtentPropertyDefault = double.NaN;

        /// <summary>
        /// Starts as NaN, so HasUserExtent is false until a number is assigned.
        /// </summary>
        private double _extent = ExtentPropertyDefault;

		/// <summary>
		/// Gets or sets a value that determines the Extent of Labels region
		/// </summary>
		/// <value>A <see cref="double"/> value that indicates the extent of 
		/// the labels in the labels region
		/// </value> 
		/// <seealso cref="AxisLabelSettings.Extent"/>
		/// <seealso cref="AxisLabelSettings.TopMargin"/>
		/// <seealso cref="AxisLabelSettings.LeftMargin"/>
		/// <seealso cref="AxisLabelSettings.RightMargin"/>
		/// <seealso cref="AxisLabelSettings.BottomMargin"/>
		[TreatAsDP]
		public double Extent
		{
			get
			{
				return this._extent;
			}
			set
			{
				var oldValue = this._extent;
				this._extent = value;
				this.RaisePropertyChanged(ExtentPropertyName, oldValue, value);
			}
		}

		#endregion // Extent   


		#region Margin Property

        internal const string MarginPropertyName = "Margin";

		/// <summary>
		/// Gets or sets the left,right,bottom and top margins of the axis label
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This property is used to initialize the <see cref="AxisLabelSettings.LeftMargin"/> , <see cref="AxisLabelSettings.RightMargin"/>,
		/// <see cref="AxisLabelSettings.TopMargin"/> and <see cref="AxisLabelSettings.BottomMargin"/> properties
		/// </para>
		/// </remarks>
		/// <value>
		/// The margin of the the axis label
		/// </value>
		[SuppressWidgetMember]
		public double Margin
		{
            set
            {
                // Write-only shortcut. The chained assignment sets LeftMargin before BottomMargin,
                // then RightMargin before TopMargin. Each one raises its own notification, so an
                // attached axis is invalidated and redrawn four times.
                this.BottomMargin = this.LeftMargin = value;
                this.TopMargin = this.RightMargin = value;
            }
		}


		#endregion
		
		#region  LeftMargin property
        internal const string LeftMarginPropertyName = "LeftMargin";

        /// <summary>
        /// Each margin defaults to 2 pixels. Setting Margin to 5 changes all four to 5.
        /// </summary>
        private double _leftMargin = 2d;

		/// <summary>
		/// Gets or sets a value that determines the left margin around the axis label
		/// </summary>
		/// <value>
		/// A <see cref="double"/> value that represents the size in pixels 
		/// of the margin around or gap between axis label and the vertical axis line. The default value is 2.
		/// </value> 
		/// <seealso cref="AxisLabelSettings.Extent"/>
		/// <seealso cref="AxisLabelSettings.BottomMargin"/>
        /// <seealso cref="AxisLabelSettings.RightMargin"/>
        /// <seealso cref="AxisLabelSettings.TopMargin"/>
		[TreatAsDP]
		[DynamicDefaultValue]
		public double  LeftMargin
		{
			get
			{
				return this._leftMargin;
			}
			set
			{
				var oldValue = this._leftMargin; 
				this._leftMargin = value; 
				this.RaisePropertyChanged( LeftMarginPropertyName, oldValue, value ); 
			}
		}

		#endregion // LeftMargin Property

		#region  RightMargin property

        internal const string RightMarginPropertyName = "RightMargin";

        private double _rightMargin = 2d;

		/// <summary>
		/// Gets or sets a value that determines the right margin around the axis label
		/// </summary>
		/// <value>
		/// A <see cref="double"/> value that represents the size in pixels 
		/// of the margin around or gap between the axis label and the vertical axis line. The default value is 2.
		/// </value> 
		/// <seealso cref="AxisLabelSettings.Extent"/>
        /// <seealso cref="AxisLabelSettings.LeftMargin"/>
        /// <seealso cref="AxisLabelSettings.BottomMargin"/>
        /// <seealso cref="AxisLabelSettings.TopMargin"/>
		[TreatAsDP]
		[DynamicDefaultValue]
		public double  RightMargin
		{
			get
			{
				return this._rightMargin;
			}
			set
			{
				var oldValue = this._rightMargin; 
				this._rightMargin = value; 
				this.RaisePropertyChanged( RightMarginPropertyName, oldValue, value ); 
			}
		}

		#endregion 

		#region  TopMargin property

        internal const string TopMarginPropertyName = "TopMargin";

        private double _topMargin = 2d;

		/// <summary>
		/// Gets or sets a value that determines the top margin around the axis label
		/// </summary>
		/// <value>
		/// A <see cref="double"/> value that represents the size in pixels 
		/// of the margin around or gap between the the axis label and the horizontal axis line. The default value is 2.
		/// </value> 
		/// <seealso cref="AxisLabelSettings.Extent"/>
        /// <seealso cref="AxisLabelSettings.LeftMargin"/>
        /// <seealso cref="AxisLabelSettings.BottomMargin"/>
        /// <seealso cref="AxisLabelSettings.RightMargin"/>
		[TreatAsDP]
		[DynamicDefaultValue]
		public double  TopMargin
		{
			get
			{
				return this._topMargin;
			}
			set
			{
				var oldValue = this._topMargin; 
				this._topMargin = value; 
				this.RaisePropertyChanged( TopMarginPropertyName, oldValue, value ); 
			}
		}

		#endregion 

		#region  BottomMargin property

        internal const string BottomMarginPropertyName = "BottomMargin";

        private double _bottomMargin = 2d;

		/// <summary>
		/// Gets or sets a value that determines the bottom margin around the axis label
		/// </summary>
		/// <value>
		/// A <see cref="double"/> value that represents the size in pixels 
		/// of the margin around or gap between the axis label and the horizontal axis line. The default value is 2.
		/// </value> 
		/// <seealso cref="AxisLabelSettings.Extent"/>
        /// <seealso cref="AxisLabelSettings.LeftMargin"/>
        /// <seealso cref="AxisLabelSettings.RightMargin"/>
        /// <seealso cref="AxisLabelSettings.TopMargin"/>
		[TreatAsDP]
		[DynamicDefaultValue]
		public double  BottomMargin
		{
			get
			{
				return this._bottomMargin;
			}
			set
			{
				var oldValue = this._bottomMargin; 
				this._bottomMargin = value; 
				this.RaisePropertyChanged( BottomMarginPropertyName, oldValue, value ); 
			}
		}

		#endregion 

		#region  HorizontalAlignment property

        internal const string HorizontalAlignmentPropertyName = "HorizontalAlignment";

        /// <summary>
        /// Left is the default horizontal alignment, as documented.
        /// </summary>
        internal const HorizontalAlignment HorizontalAlignmentPropertyDefaultValue = HorizontalAlignment.Left;

        private HorizontalAlignment _horizontalAlignment = HorizontalAlignmentPropertyDefaultValue;

        /// <summary>
        /// Gets or sets the horizontal alignment for the labels.
        /// </summary>
        /// <value>
        /// A <see cref="HorizontalAlignment"/> that contains the settings of 
        /// the horizontal alignment for the labels. The default value is <see cref="HorizontalAlignment.Left"/>.
        /// </value>
        /// <seealso cref="Axis.LabelSettings"/>
        /// <seealso cref="AxisLabelSettings.VerticalAlignment"/>
        /// <remarks>
        /// <para class="body">
        /// The property represents the label alignment in the horizontal direction.
        /// </para>
        /// </remarks>
        [DynamicDefaultValue]
        public HorizontalAlignment HorizontalAlignment
        {
            get
            {
                return this._horizontalAlignment;
            }
            set
            {
                var oldValue = this._horizontalAlignment;
                this._horizontalAlignment = value;
                this.RaisePropertyChanged(HorizontalAlignmentPropertyName, oldValue, value);
            }
        }


		#endregion 

		#region  VerticalAlignment property

        internal const string VerticalAlignmentPropertyName = "VerticalAlignment";

        /// <summary>
        /// Center is the default vertical alignment, as documented.
        /// </summary>
        internal const VerticalAlignment VerticalAlignmentPropertyDefaultValue = VerticalAlignment.Center;

        private VerticalAlignment _verticalAlignment = VerticalAlignmentPropertyDefaultValue;

        /// <summary>
        /// Gets or sets the vertical alignment for the labels.
        /// </summary>
        /// <value>
        /// A <see cref="VerticalAlignment"/> that contains the settings of 
        /// the vertical alignment for the Axis Labels. The default value is <see cref="VerticalAlignment.Center"/>.
        /// </value>
        /// <seealso cref="Axis.LabelSettings"/>
        /// <seealso cref="AxisLabelSettings.HorizontalAlignment"/>
        /// <remarks>
        /// <para class="body">
        /// The property represents the label alignment in the vertical direction.
        /// </para>
        /// </remarks>
        [DynamicDefaultValue]
        public VerticalAlignment VerticalAlignment
        {
            get
            {
                return this._verticalAlignment;
            }
            set
            {
                var oldValue = this._verticalAlignment;
                this._verticalAlignment = value;
                this.RaisePropertyChanged(VerticalAlignmentPropertyName, oldValue, value);
            }
        }


		#endregion 

		#endregion // Public Properties                     

		#endregion // Properties               

		#region Internal Members
        public event PropertyChangedEventHandler PropertyChanged;
        public event PropertyUpdatedEventHandler PropertyUpdated;

        /// <summary>
        /// PropertyChanged is raised before PropertyUpdated, both synchronously. There is no
        /// equality check here or in the setters, so assigning the current value still notifies
        /// listeners and redraws an attached axis.
        /// </summary>
        protected internal void RaisePropertyChanged(String name, object oldValue, object newValue)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
            if (this.PropertyUpdated != null)
            {
                this.PropertyUpdated(this, new PropertyUpdatedEventArgs(name, oldValue, newValue));
            }
        }

        /// <summary>
        /// Applies a change to the registered axis. Unknown property names fall through the switch
        /// and do nothing.
        /// </summary>
        protected virtual void PropertyUpdatedOverride(object sender, string propertyName, object oldValue, object newValue)
        {
            // ActualLocation is synced before the axis check so it tracks Location even while no
            // axis or chart is attached.
            if (propertyName == LocationPropertyName)
            {
                this.ActualLocation = this.Location; 
            }
			// Without an axis attached to a chart nothing is redrawn; the stored value simply
			// waits for the next render.
			if (null == this.Axis || null == this.Axis.Chart)
				return;

            switch (propertyName)
            {
                // Angle invalidates and redraws the labels but does not invalidate the viewer's
                // panels.
                case AnglePropertyName:
                    this.Axis.MustInvalidateLabels = true;
                    this.Axis.RenderAxis();
                    break;
                // A new text style changes label size, so the panels are invalidated as well as
                // the labels.
                case TextStylePropertyName:
                    // make sure to clear _fontInfo so it doesn't stick around perpetually
                    this._fontInfo = null;
                    this.Axis.MustInvalidateLabels = true;
                    if (this.Axis.SeriesViewer != null)
                        this.Axis.SeriesViewer.InvalidatePanels();
                    this.Axis.RenderAxis();
                    break;
                // These settings change where labels sit or how much room they take, so labels are
                // invalidated, the viewer's panels are laid out again when a viewer is present,
                // and then the axis is redrawn.
                case LocationPropertyName:
                case ExtentPropertyName:
                case VisibilityPropertyName:
                case HorizontalAlignmentPropertyName:
                case VerticalAlignmentPropertyName:
                case TopMarginPropertyName:
                case RightMarginPropertyName:
                case BottomMarginPropertyName:
                case LeftMarginPropertyName:
                case ShowFirstLabelPropertyName:
                    this.Axis.MustInvalidateLabels = true;
                    if (this.Axis.SeriesViewer != null)
                        this.Axis.SeriesViewer.InvalidatePanels();
                    this.Axis.RenderAxis();
                    break;
                // Color does not affect layout, so the axis is only redrawn, without invalidating
                // labels or panels.
                case TextColorPropertyName:
                    this.Axis.RenderAxis();
                    break;
            }
        }

        internal bool HasUserAngle()
        {
            // Any non-zero value counts, NaN included, because NaN != 0 is true. An explicit 0
            // cannot be told apart from the default.
            return this._angle != 0;
        }

        internal bool HasUserExtent()
        {
            // NaN means no extent was set. Assigning NaN again returns Extent to the unset state.
            return !double.IsNaN(this._extent);
        }

        internal bool HasFontInfo
        {
            get
            {
                // Only TextStyle is consulted, so this is false until a text style is assigned.
                return this.TextStyle != null;
            }
        }

        internal FontInfo GetFontInfo()
        {
            // May return null when no text style has been set; check HasFontInfo first.
            return this.TextStyle;
        }
		#endregion // Internal Members    
	}
}
