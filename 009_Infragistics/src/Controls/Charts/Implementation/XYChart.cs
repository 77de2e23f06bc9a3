using System;
using System.Linq;
using Infragistics.Controls.Charts;
using Infragistics.Portable;
using Infragistics.Portable.Components.Widgets;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Core.Controls.Charts.DataAdapters;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts.Implementation
{
	#region XYChart
	/// <summary>
	///     Represents the base class for the charts that use cartesian coordinates.
	/// </summary>
	/// <remarks>
	///     <para>The members of this abstract class apply to the following chart: <see cref="Infragistics.Controls.Charts.XamDataChart" />.</para>
	/// </remarks>
	[WpfWidget("XamXYChart")]
	[WidgetElement]
	[XamWidget("XYChartView")]
	[XamWrapperWidget("XamXYChart")]
	[XamWrapper]
	[WidgetDependencyProperty]
	[WFWidget("UltraXYChart", IsLicensed = true)]
	[Widget]
	internal abstract class XYChart : DomainChart
	{

		#region Axes

		/// <summary>
		/// Gets the X-axis of this chart.
		/// </summary>
		protected abstract Axis GetXAxis( );

		/// <summary>
		/// Gets the Y-axis of this chart.
		/// </summary>
		protected abstract Axis GetYAxis( );

		#endregion // Axes

        #region FormatLabel

        private AxisFormatLabelEventHandler _XAxisFormatLabel;

        private void OnXAxisFormatLabel( object sender, AxisFormatLabelEventArgs args )
        {
            // The field is copied to a local so a handler removed on another thread between the
            // check and the call cannot cause a null invocation.
            var del = this._XAxisFormatLabel;
            if ( del != null )
            {
                // The chart, not the axis, is passed as sender, so subscribers see the chart as
                // the source of the event.
                del( this, args );
            }
        }


        /// <summary>
        /// Occurs when the labels need to be produced in the X Axis
        /// </summary>
        public event AxisFormatLabelEventHandler XAxisFormatLabel
        {
            add
            {
                // The chart hooks the axis event only when the first handler arrives, so the axis
                // holds at most one forwarding handler however many subscribers the chart has.
                var oldEvent = this._XAxisFormatLabel;
                this._XAxisFormatLabel += value;
                var axis = this.GetXAxis( );
                // This checks both the old and new state, so adding a second handler does not hook
                // the axis a second time. If no X-axis exists yet, only the local delegate is
                // updated.
                if ( this._XAxisFormatLabel != null && oldEvent == null && axis != null )
                {
                    axis.FormatLabel += new AxisFormatLabelEventHandler( this.OnXAxisFormatLabel );
                }
            }
            remove
            {
                // The delegate is captured before removal so the code can tell when the last
                // handler leaves.
                var oldEvent = this._XAxisFormatLabel;
                this._XAxisFormatLabel -= value;
                var axis = this.GetXAxis( );
                // The axis is unhooked only when the local list goes from non-empty to empty.
                // Removing a handler that was never added leaves the list unchanged, so the axis
                // stays hooked.
                if ( this._XAxisFormatLabel == null && oldEvent != null && axis != null )
                {
                    // A new delegate built from the same target and method compares equal, so this
                    // removes the handler added above.
                    axis.FormatLabel -= new AxisFormatLabelEventHandler( this.OnXAxisFormatLabel );
                }
            }
        }

        private AxisFormatLabelEventHandler _YAxisFormatLabel;

        private void OnYAxisFormatLabel( object sender, AxisFormatLabelEventArgs args )
        {
            // The local copy avoids a null invocation if the last handler is removed during the
            // call.
            var del = this._YAxisFormatLabel;
            if ( del != null )
            {
                del( this, args );
            }
        }

        /// <summary>
        /// Occurs when the labels need to be produced in the Y Axis
        /// </summary>
        public event AxisFormatLabelEventHandler YAxisFormatLabel
        {
            add
            {
                // This mirrors the X-axis add accessor: the Y-axis is hooked only on the
                // transition from no handlers to one.
                var oldEvent = this._YAxisFormatLabel;
                this._YAxisFormatLabel += value;
                var axis = this.GetYAxis( );
                if ( this._YAxisFormatLabel != null && oldEvent == null && axis != null )
                {
                    axis.FormatLabel += new AxisFormatLabelEventHandler( this.OnYAxisFormatLabel );
                }
            }
            remove
            {
                var oldEvent = this._YAxisFormatLabel;
                // This mirrors the X-axis remove accessor: the Y-axis is unhooked only when the
                // last handler leaves.
                this._YAxisFormatLabel -= value;
                var axis = this.GetYAxis( );
                if ( this._YAxisFormatLabel == null && oldEvent != null && axis != null )
                {
                    axis.FormatLabel -= new AxisFormatLabelEventHandler( this.OnYAxisFormatLabel );
                }
            }
        }

        #endregion // FormatLabel

        #region XAxisLabelLeftMargin

        private const string XAxisLabelLeftMarginPropertyName = "XAxisLabelLeftMargin";
		private double _XAxisLabelLeftMargin = 0d;
		/// <summary>
		/// Gets or sets the left margin of the XAxisLabel.
		/// </summary>

		[TreatAsDPAttribute()]
		[WidgetDefaultNumber(0d)]
		public double XAxisLabelLeftMargin
		{
			get
			{
				return this._XAxisLabelLeftMargin;
			}
			set
			{
				// The old value is read through the getter so that the comparison and the
				// notification use the same value the property exposes.
				double oldValue = this.XAxisLabelLeftMargin;
				// Setting a value equal to the current one raises no update. A NaN value never
				// equals itself, so assigning NaN always notifies.
				if( value != oldValue )
				{
					this._XAxisLabelLeftMargin = value;
					this.OnPropertyUpdated( XAxisLabelLeftMarginPropertyName, oldValue, this.XAxisLabelLeftMargin );
				}
			}
		}

		#endregion // XAxisLabelLeftMargin

		#region XAxisLabelTopMargin

		private const string XAxisLabelTopMarginPropertyName = "XAxisLabelTopMargin";
		private double _XAxisLabelTopMargin = 5d;
		/// <summary>
		/// Gets or sets the top margin of the XAxisLabel.
		/// </summary>

		[TreatAsDPAttribute()]
		[WidgetDefaultNumber(5d)]
		public double XAxisLabelTopMargin
		{
			get
			{
				return this._XAxisLabelTopMargin;
			}
			set
			{
				double oldValue = this.XAxisLabelTopMargin;
				if( value != oldValue )
				{
					this._XAxisLabelTopMargin = value;
					this.OnPropertyUpdated( XAxisLabelTopMarginPropertyName, oldValue, this.XAxisLabelTopMargin );
				}
			}
		}

		#endregion // XAxisLabelTopMargin

		#region XAxisLabelRightMargin

		private const string XAxisLabelRightMarginPropertyName = "XAxisLabelRightMargin";
		private double _XAxisLabelRightMargin = 0d;
		/// <summary>
		/// Gets or sets the right margin of the XAxisLabel.
		/// </summary>

		[TreatAsDPAttribute()]
		[WidgetDefaultNumber(0d)]
		public double XAxisLabelRightMargin
		{
			get
			{
				return this._XAxisLabelRightMargin;
			}
			set
			{
				double oldValue = this.XAxisLabelRightMargin;
				if( value != oldValue )
				{
					this._XAxisLabelRightMargin = value;
					this.OnPropertyUpdated( XAxisLabelRightMarginPropertyName, oldValue, this.XAxisLabelRightMargin );
				}
			}
		}

		#endregion // XAxisLabelRightMargin

		#region XAxisLabelBottomMargin

		private const string XAxisLabelBottomMarginPropertyName = "XAxisLabelBottomMargin";
		private double _XAxisLabelBottomMargin = 5d;
		/// <summary>
		/// Gets or sets the bottom margin of the XAxisLabel.
		/// </summary>

		[TreatAsDPAttribute()]
		[WidgetDefaultNumber(5d)]
		public double XAxisLabelBottomMargin
		{
			get
			{
				return this._XAxisLabelBottomMargin;
			}
			set
			{
				double oldValue = this.XAxisLabelBottomMargin;
				if( value != oldValue )
				{
					this._XAxisLabelBottomMargin = value;
					this.OnPropertyUpdated( XAxisLabelBottomMarginPropertyName, oldValue, this.XAxisLabelBottomMargin );
				}
			}
		}

		#endregion // XAxisLabelBottomMargin

		#region YAxisLabelLeftMargin

		private const string YAxisLabelLeftMarginPropertyName = "YAxisLabelLeftMargin";
		private double _YAxisLabelLeftMargin = 5d;
		/// <summary>
		/// Gets or sets the left margin of the YAxisLabel.
		/// </summary>

		[TreatAsDPAttribute()]
		[WidgetDefaultNumber(5d)]
		public double YAxisLabelLeftMargin
		{
			get
			{
				return this._YAxisLabelLeftMargin;
			}
			set
			{
				double oldValue = this.YAxisLabelLeftMargin;
				if( value != oldValue )
				{
					this._YAxisLabelLeftMargin = value;
					this.OnPropertyUpdated( YAxisLabelLeftMarginPropertyName, oldValue, this.YAxisLabelLeftMargin );
				}
			}
		}

		#endregion // YAxisLabelLeftMargin

		#region YAxisLabelTopMargin

		private const string YAxisLabelTopMarginPropertyName = "YAxisLabelTopMargin";
		private double _YAxisLabelTopMargin = 0d;
		/// <summary>
		/// Gets or sets the top margin of the YAxisLabel.
		/// </summary>

		[TreatAsDPAttribute()]
		[WidgetDefaultNumber(0d)]
		public double YAxisLabelTopMargin
		{
			get
			{
				return this._YAxisLabelTopMargin;
			}
			set
			{
				double oldValue = this.YAxisLabelTopMargin;
				if( value != oldValue )
				{
					this._YAxisLabelTopMargin = value;
					this.OnPropertyUpdated( YAxisLabelTopMarginPropertyName, oldValue, this.YAxisLabelTopMargin );
				}
			}
		}

		#endregion // YAxisLabelTopMargin

		#region YAxisLabelRightMargin

		private const string YAxisLabelRightMarginPropertyName = "YAxisLabelRightMargin";
		private double _YAxisLabelRightMargin = 5d;
		/// <summary>
		/// Gets or sets the right margin of the YAxisLabel.
		/// </summary>

		[TreatAsDPAttribute()]
		[WidgetDefaultNumber(5d)]
		public double YAxisLabelRightMargin
		{
			get
			{
				return this._YAxisLabelRightMargin;
			}
			set
			{
				double oldValue = this.YAxisLabelRightMargin;
				if( value != oldValue )
				{
					this._YAxisLabelRightMargin = value;
					this.OnPropertyUpdated( YAxisLabelRightMarginPropertyName, oldValue, this.YAxisLabelRightMargin );
				}
			}
		}

		#endregion // YAxisLabelRightMargin

		#region YAxisLabelBottomMargin

		private const string YAxisLabelBottomMarginPropertyName = "YAxisLabelBottomMargin";
		private double _YAxisLabelBottomMargin = 0d;
		/// <summary>
		/// Gets or sets the bottom margin of the YAxisLabel.
		/// </summary>

		[TreatAsDPAttribute()]
		[WidgetDefaultNumber(0d)]
		public double YAxisLabelBottomMargin
		{
			get
			{
				return this._YAxisLabelBottomMargin;
			}
			set
			{
				double oldValue = this.YAxisLabelBottomMargin;
				if( value != oldValue )
				{
					this._YAxisLabelBottomMargin = value;
					this.OnPropertyUpdated( YAxisLabelBottomMarginPropertyName, oldValue, this.YAxisLabelBottomMargin );
				}
			}
		}

		#endregion // YAxisLabelBottomMargin

		#region XAxisLabelTextColor

		private const string XAxisLabelTextColorPropertyName = "XAxisLabelTextColor";
		private Brush _XAxisLabelTextColor;
		/// <summary>
		/// Gets or sets the color of the text in the XAxis labels.
		/// </summary>

		public Brush XAxisLabelTextColor
		{
			get
			{
				return this._XAxisLabelTextColor;
			}
			set
			{
				Brush oldValue = this.XAxisLabelTextColor;
				// Brushes are compared by reference, so an equal but distinct brush still triggers
				// an update.
				if( (object)value != oldValue )
				{
					this._XAxisLabelTextColor = value;
					this.OnPropertyUpdated( XAxisLabelTextColorPropertyName, oldValue, this.XAxisLabelTextColor );
				}
			}
		}

		#endregion // XAxisLabelTextColor

		#region YAxisLabelTextColor

		private const string YAxisLabelTextColorPropertyName = "YAxisLabelTextColor";
		private Brush _YAxisLabelTextColor;
		/// <summary>
		/// Gets or sets the color of the text in the YAxis labels.
		/// </summary>

		public Brush YAxisLabelTextColor
		{
			get
			{
				return this._YAxisLabelTextColor;
			}
			set
			{
				Brush oldValue = this.YAxisLabelTextColor;
				if( (object)value != oldValue )
				{
					this._YAxisLabelTextColor = value;
					this.OnPropertyUpdated( YAxisLabelTextColorPropertyName, oldValue, this.YAxisLabelTextColor );
				}
			}
		}

		#endregion // YAxisLabelTextColor

		#region XAxisTitleMargin

		private const string XAxisTitleMarginPropertyName = "XAxisTitleMargin";
		private double _XAxisTitleMargin = 0d;
		/// <summary>
		/// Gets or sets the margin of the XAxis title.
		/// </summary>

		[TreatAsDPAttribute()]
		public double XAxisTitleMargin
		{
			get
			{
				return this._XAxisTitleMargin;
			}
			set
			{
				double oldValue = this.XAxisTitleMargin;
				if( value != oldValue )
				{
					this._XAxisTitleMargin = value;
					this.OnPropertyUpdated( XAxisTitleMarginPropertyName, oldValue, this.XAxisTitleMargin );
				}
			}
		}

		#endregion // XAxisTitleMargin

		#region YAxisTitleMargin

		private const string YAxisTitleMarginPropertyName = "YAxisTitleMargin";
		private double _YAxisTitleMargin = 0d;
		/// <summary>
		/// Gets or sets the margin of the YAxis title.
		/// </summary>

		[TreatAsDPAttribute()]
		public double YAxisTitleMargin
		{
			get
			{
				return this._YAxisTitleMargin;
			}
			set
			{
				double oldValue = this.YAxisTitleMargin;
				if( value != oldValue )
				{
					this._YAxisTitleMargin = value;
					this.OnPropertyUpdated( YAxisTitleMarginPropertyName, oldValue, this.YAxisTitleMargin );
				}
			}
		}

		#endregion // YAxisTitleMargin

		#region XAxisTitleLeftMargin

		private const string XAxisTitleLeftMarginPropertyName = "XAxisTitleLeftMargin";
		/// <summary>
		/// NaN is the default value for title margins.
		/// </summary>
		private double _XAxisTitleLeftMargin = double.NaN;
		/// <summary>
		/// Gets or sets the left margin of the XAxisTitle.
		/// </summary>

		[TreatAsDPAttribute()]
		[WidgetDefaultNumber(double.NaN)]
		public double XAxisTitleLeftMargin
		{
			get
			{
				return this._XAxisTitleLeftMargin;
			}
			set
			{
				double oldValue = this.XAxisTitleLeftMargin;
				// Because NaN never equals NaN, setting NaN again still raises an update.
				if( value != oldValue )
				{
					this._XAxisTitleLeftMargin = value;
					this.OnPropertyUpdated( XAxisTitleLeftMarginPropertyName, oldValue, this.XAxisTitleLeftMargin );
				}
			}
		}

		#endregion // XAxisTitleLeftMargin

		#region YAxisTitleLeftMargin

		private const string YAxisTitleLeftMarginPropertyName = "YAxisTitleLeftMargin";
		private double _YAxisTitleLeftMargin = double.NaN;
		/// <summary>
		/// Gets or sets the left margin of the YAxisTitle.
		/// </summary>

		[TreatAsDPAttribute()]
		[WidgetDefaultNumber(double.NaN)]
		public double YAxisTitleLeftMargin
		{
			get
			{
				return this._YAxisTitleLeftMargin;
			}
			set
			{
				double oldValue = this.YAxisTitleLeftMargin;
				if( value != oldValue )
				{
					this._YAxisTitleLeftMargin = value;
					this.OnPropertyUpdated( YAxisTitleLeftMarginPropertyName, oldValue, this.YAxisTitleLeftMargin );
				}
			}
		}

		#endregion // YAxisTitleLeftMargin

		#region XAxisTitleTopMargin

		private const string XAxisTitleTopMarginPropertyName = "XAxisTitleTopMargin";
		private double _XAxisTitleTopMargin = double.NaN;
		/// <summary>
		/// Gets or sets the top margin of the XAxisTitle.
		/// </summary>

		[TreatAsDPAttribute()]
		[WidgetDefaultNumber(double.NaN)]
		public double XAxisTitleTopMargin
		{
			get
			{
				return this._XAxisTitleTopMargin;
			}
			set
			{
				double oldValue = this.XAxisTitleTopMargin;
				if( value != oldValue )
				{
					this._XAxisTitleTopMargin = value;
					this.OnPropertyUpdated( XAxisTitleTopMarginPropertyName, oldValue, this.XAxisTitleTopMargin );
				}
			}
		}

		#endregion // XAxisTitleTopMargin

		#region YAxisTitleTopMargin

		private const string YAxisTitleTopMarginPropertyName = "YAxisTitleTopMargin";
		private double _YAxisTitleTopMargin = double.NaN;
		/// <summary>
		/// Gets or sets the top margin of the YAxisTitle.
		/// </summary>

		[TreatAsDPAttribute()]
		[WidgetDefaultNumber(double.NaN)]
		public double YAxisTitleTopMargin
		{
			get
			{
				return this._YAxisTitleTopMargin;
			}
			set
			{
				double oldValue = this.YAxisTitleTopMargin;
				if( value != oldValue )
				{
					this._YAxisTitleTopMargin = value;
					this.OnPropertyUpdated( YAxisTitleTopMarginPropertyName, oldValue, this.YAxisTitleTopMargin );
				}
			}
		}

		#endregion // YAxisTitleTopMargin

		#region XAxisTitleRightMargin

		private const string XAxisTitleRightMarginPropertyName = "XAxisTitleRightMargin";
		private double _XAxisTitleRightMargin = double.NaN;
		/// <summary>
		/// Gets or sets the right margin of the XAxisTitle.
		/// </summary>

		[TreatAsDPAttribute()]
		[WidgetDefaultNumber(double.NaN)]
		public double XAxisTitleRightMargin
		{
			get
			{
				return this._XAxisTitleRightMargin;
			}
			set
			{
				double oldValue = this.XAxisTitleRightMargin;
				if( value != oldValue )
				{
					this._XAxisTitleRightMargin = value;
					this.OnPropertyUpdated( XAxisTitleRightMarginPropertyName, oldValue, this.XAxisTitleRightMargin );
				}
			}
		}

		#endregion // XAxisTitleRightMargin

		#region YAxisTitleRightMargin

		private const string YAxisTitleRightMarginPropertyName = "YAxisTitleRightMargin";
		private double _YAxisTitleRightMargin = double.NaN;
		/// <summary>
		/// Gets or sets the right margin of the YAxisTitle.
		/// </summary>

		[TreatAsDPAttribute()]
		[WidgetDefaultNumber(double.NaN)]
		public double YAxisTitleRightMargin
		{
			get
			{
				return this._YAxisTitleRightMargin;
			}
			set
			{
				double oldValue = this.YAxisTitleRightMargin;
				if( value != oldValue )
				{
					this._YAxisTitleRightMargin = value;
					this.OnPropertyUpdated( YAxisTitleRightMarginPropertyName, oldValue, this.YAxisTitleRightMargin );
				}
			}
		}

		#endregion // YAxisTitleRightMargin

		#region XAxisTitleBottomMargin

		private const string XAxisTitleBottomMarginPropertyName = "XAxisTitleBottomMargin";
		private double _XAxisTitleBottomMargin = double.NaN;
		/// <summary>
		/// Gets or sets the bottom margin of the XAxisTitle.
		/// </summary>

		[TreatAsDPAttribute()]
		[WidgetDefaultNumber(double.NaN)]
		public double XAxisTitleBottomMargin
		{
			get
			{
				return this._XAxisTitleBottomMargin;
			}
			set
			{
				double oldValue = this.XAxisTitleBottomMargin;
				if( value != oldValue )
				{
					this._XAxisTitleBottomMargin = value;
					this.OnPropertyUpdated( XAxisTitleBottomMarginPropertyName, oldValue, this.XAxisTitleBottomMargin );
				}
			}
		}

		#endregion // XAxisTitleBottomMargin

		#region YAxisTitleBottomMargin

		private const string YAxisTitleBottomMarginPropertyName = "YAxisTitleBottomMargin";
		private double _YAxisTitleBottomMargin = double.NaN;
		/// <summary>
		/// Gets or sets the bottom margin of the YAxisTitle.
		/// </summary>

		[TreatAsDPAttribute()]
		[WidgetDefaultNumber(double.NaN)]
		public double YAxisTitleBottomMargin
		{
			get
			{
				return this._YAxisTitleBottomMargin;
			}
			set
			{
				double oldValue = this.YAxisTitleBottomMargin;
				if( value != oldValue )
				{
					this._YAxisTitleBottomMargin = value;
					this.OnPropertyUpdated( YAxisTitleBottomMarginPropertyName, oldValue, this.YAxisTitleBottomMargin );
				}
			}
		}

		#endregion // YAxisTitleBottomMargin

		#region XAxisTitleTextColor

		private const string XAxisTitleTextColorPropertyName = "XAxisTitleTextColor";
		private Brush _XAxisTitleTextColor;
		/// <summary>
		/// Gets or sets the color of the text in the XAxis title.
		/// </summary>

		public Brush XAxisTitleTextColor
		{
			get
			{
				return this._XAxisTitleTextColor;
			}
			set
			{
				Brush oldValue = this.XAxisTitleTextColor;
				if( (object)value != oldValue )
				{
					this._XAxisTitleTextColor = value;
					this.OnPropertyUpdated( XAxisTitleTextColorPropertyName, oldValue, this.XAxisTitleTextColor );
				}
			}
		}

		#endregion // XAxisTitleTextColor

		#region YAxisTitleTextColor

		private const string YAxisTitleTextColorPropertyName = "YAxisTitleTextColor";
		private Brush _YAxisTitleTextColor;
		/// <summary>
		/// Gets or sets the color of the text in the YAxis title.
		/// </summary>

		public Brush YAxisTitleTextColor
		{
			get
			{
				return this._YAxisTitleTextColor;
			}
			set
			{
				Brush oldValue = this.YAxisTitleTextColor;
				if( (object)value != oldValue )
				{
					this._YAxisTitleTextColor = value;
					this.OnPropertyUpdated( YAxisTitleTextColorPropertyName, oldValue, this.YAxisTitleTextColor );
				}
			}
		}

		#endregion // YAxisTitleTextColor

		#region XAxisLabelTextStyle

		private const string XAxisLabelTextStylePropertyName = "XAxisLabelTextStyle";
		private FontInfo _XAxisLabelTextStyle;
		
		[WidgetFontProperty(groupName: "XAxisLabel", displayName: "X axis labels", defaultFontFamily: "Verdana", defaultFontSize: 11, defaultFontItalic: false, defaultFontBold: false)]
		public FontInfo XAxisLabelTextStyle
		{
			get
			{
				return this._XAxisLabelTextStyle;
			}
			set
			{
				FontInfo oldValue = this.XAxisLabelTextStyle;
				// Fonts are compared by reference, so a new FontInfo with the same values still
				// triggers an update.
				if ((object)value != oldValue)
				{
					this._XAxisLabelTextStyle = value;
					this.OnPropertyUpdated(XAxisLabelTextStylePropertyName, oldValue, this.XAxisLabelTextStyle);
				}
			}
		}

		#endregion // XAxisLabelTextStyle

		#region YAxisLabelTextStyle

		private const string YAxisLabelTextStylePropertyName = "YAxisLabelTextStyle";
		private FontInfo _YAxisLabelTextStyle;
		
		[WidgetFontProperty(groupName: "YAxisLabel", displayName: "Y axis labels", defaultFontFamily: "Verdana", defaultFontSize: 11, defaultFontItalic: false, defaultFontBold: false)]
		public FontInfo YAxisLabelTextStyle
		{
			get
			{
				return this._YAxisLabelTextStyle;
			}
			set
			{
				FontInfo oldValue = this.YAxisLabelTextStyle;
				if ((object)value != oldValue)
				{
					this._YAxisLabelTextStyle = value;
					this.OnPropertyUpdated(YAxisLabelTextStylePropertyName, oldValue, this.YAxisLabelTextStyle);
				}
			}
		}

		#endregion // YAxisLabelTextStyle

		#region XAxisTitleTextStyle

		private const string XAxisTitleTextStylePropertyName = "XAxisTitleTextStyle";
		private FontInfo _XAxisTitleTextStyle;
		
		[WidgetFontProperty(groupName: "XAxisTitle", displayName: "X axis title", defaultFontFamily: "Verdana", defaultFontSize: 11, defaultFontItalic: false, defaultFontBold: false)]
		public FontInfo XAxisTitleTextStyle
		{
			get
			{
				return this._XAxisTitleTextStyle;
			}
			set
			{
				FontInfo oldValue = this.XAxisTitleTextStyle;
				if ((object)value != oldValue)
				{
					this._XAxisTitleTextStyle = value;
					this.OnPropertyUpdated(XAxisTitleTextStylePropertyName, oldValue, this.XAxisTitleTextStyle);
				}
			}
		}

		#endregion // XAxisTitleTextStyle

		#region YAxisTitleTextStyle

		private const string YAxisTitleTextStylePropertyName = "YAxisTitleTextStyle";
		private FontInfo _YAxisTitleTextStyle;
		
		[WidgetFontProperty(groupName: "YAxisTitle", displayName: "Y axis title", defaultFontFamily: "Verdana", defaultFontSize: 11, defaultFontItalic: false, defaultFontBold: false)]
		public FontInfo YAxisTitleTextStyle
		{
			get
			{
				return this._YAxisTitleTextStyle;
			}
			set
			{
				FontInfo oldValue = this.YAxisTitleTextStyle;
				if ((object)value != oldValue)
				{
					this._YAxisTitleTextStyle = value;
					this.OnPropertyUpdated(YAxisTitleTextStylePropertyName, oldValue, this.YAxisTitleTextStyle);
				}
			}
		}

		#endregion // YAxisTitleTextStyle

		#region XAxisLabel

		private const string XAxisLabelPropertyName = "XAxisLabel";
		private object _XAxisLabel;
		/// <summary>
		/// Gets or sets the binding path to use for labeling the X-axis.
		/// </summary>

		public object XAxisLabel
		{
			get
			{
				return this._XAxisLabel;
			}
			set
			{
				object oldValue = this.XAxisLabel;
				// The label is compared by reference as an object, so equal strings held as
				// different instances still raise an update.
				if( value != oldValue )
				{
					this._XAxisLabel = value;
					this.OnPropertyUpdated( XAxisLabelPropertyName, oldValue, this.XAxisLabel );
				}
			}
		}

		#endregion // XAxisLabel

		#region YAxisLabel

		private const string YAxisLabelPropertyName = "YAxisLabel";
		private object _YAxisLabel;
		/// <summary>
		/// Gets or sets the binding path to use for labeling the Y-axis.
		/// </summary>

		public object YAxisLabel
		{
			get
			{
				return this._YAxisLabel;
			}
			set
			{
				object oldValue = this.YAxisLabel;
				if( value != oldValue )
				{
					this._YAxisLabel = value;
					this.OnPropertyUpdated( YAxisLabelPropertyName, oldValue, this.YAxisLabel );
				}
			}
		}

		#endregion // YAxisLabel

		#region XAxisMajorStroke

		internal const string XAxisMajorStrokePropertyName = "XAxisMajorStroke";
		private Brush _XAxisMajorStroke;
		/// <summary>
		/// Gets or sets the color to use for the major gridlines along the X-axis.
		/// </summary>

		public Brush XAxisMajorStroke
		{
			get
			{
				return this._XAxisMajorStroke;
			}
			set
			{
				Brush oldValue = this.XAxisMajorStroke;
				if( (object)value != oldValue )
				{
					this._XAxisMajorStroke = value;
					this.OnPropertyUpdated( XAxisMajorStrokePropertyName, oldValue, this.XAxisMajorStroke );
				}
			}
		}

		#endregion // XAxisMajorStroke

		#region YAxisMajorStroke

		private const string YAxisMajorStrokePropertyName = "YAxisMajorStroke";
		private Brush _YAxisMajorStroke;
		/// <summary>
		/// Gets or sets the color to use for the major gridlines along the Y-axis.
		/// </summary>

		public Brush YAxisMajorStroke
		{
			get
			{
				return this._YAxisMajorStroke;
			}
			set
			{
				Brush oldValue = this.YAxisMajorStroke;
				if( (object)value != oldValue )
				{
					this._YAxisMajorStroke = value;
					this.OnPropertyUpdated( YAxisMajorStrokePropertyName, oldValue, this.YAxisMajorStroke );
				}
			}
		}

		#endregion // YAxisMajorStroke

		#region XAxisMajorStrokeThickness

		internal const string XAxisMajorStrokeThicknessPropertyName = "XAxisMajorStrokeThickness";
		private double _XAxisMajorStrokeThickness = 1d;
		/// <summary>
		/// Gets or sets the thickness of the major gridlines for the X-axis.
		/// </summary>

		[TreatAsDPAttribute()]
		[WidgetDefaultNumber(1d)]
		public double XAxisMajorStrokeThickness
		{
			get
			{
				return this._XAxisMajorStrokeThickness;
			}
			set
			{
				double oldValue = this.XAxisMajorStrokeThickness;
				if( value != oldValue )
				{
					this._XAxisMajorStrokeThickness = value;
					this.OnPropertyUpdated( XAxisMajorStrokeThicknessPropertyName, oldValue, this.XAxisMajorStrokeThickness );
				}
			}
		}

		#endregion // XAxisMajorStrokeThickness

		#region YAxisMajorStrokeThickness

		private const string YAxisMajorStrokeThicknessPropertyName = "YAxisMajorStrokeThickness";
		private double _YAxisMajorStrokeThickness = 1d;
		/// <summary>
		/// Gets or sets the thickness of the major gridlines for the Y-axis.
		/// </summary>

		[TreatAsDPAttribute()]
		[WidgetDefaultNumber(1d)]
		public double YAxisMajorStrokeThickness
		{
			get
			{
				return this._YAxisMajorStrokeThickness;
			}
			set
			{
				double oldValue = this.YAxisMajorStrokeThickness;
				if( value != oldValue )
				{
					this._YAxisMajorStrokeThickness = value;
					this.OnPropertyUpdated( YAxisMajorStrokeThicknessPropertyName, oldValue, this.YAxisMajorStrokeThickness );
				}
			}
		}

		#endregion // YAxisMajorStrokeThickness

		#region XAxisMinorStrokeThickness

		private const string XAxisMinorStrokeThicknessPropertyName = "XAxisMinorStrokeThickness";
		private double _XAxisMinorStrokeThickness = 1d;
		/// <summary>
		/// Gets or sets the thickness of the minor gridlines for the X-axis.
		/// </summary>

		[TreatAsDPAttribute()]
		[WidgetDefaultNumber(1d)]
		public double XAxisMinorStrokeThickness
		{
			get
			{
				return this._XAxisMinorStrokeThickness;
			}
			set
			{
				double oldValue = this.XAxisMinorStrokeThickness;
				if( value != oldValue )
				{
					this._XAxisMinorStrokeThickness = value;
					this.OnPropertyUpdated( XAxisMinorStrokeThicknessPropertyName, oldValue, this.XAxisMinorStrokeThickness );
				}
			}
		}

		#endregion // XAxisMinorStrokeThickness

		#region YAxisMinorStrokeThickness

		private const string YAxisMinorStrokeThicknessPropertyName = "YAxisMinorStrokeThickness";
		private double _YAxisMinorStrokeThickness = 0d;
		/// <summary>
		/// Gets or sets the thickness of the minor gridlines for the Y-axis.
		/// </summary>

		[TreatAsDPAttribute()]
		public double YAxisMinorStrokeThickness
		{
			get
			{
				return this._YAxisMinorStrokeThickness;
			}
			set
			{
				double oldValue = this.YAxisMinorStrokeThickness;
				if( value != oldValue )
				{
					this._YAxisMinorStrokeThickness = value;
					this.OnPropertyUpdated( YAxisMinorStrokeThicknessPropertyName, oldValue, this.YAxisMinorStrokeThickness );
				}
			}
		}

		#endregion // YAxisMinorStrokeThickness

		#region XAxisStrip

		private const string XAxisStripPropertyName = "XAxisStrip";
		private Brush _XAxisStrip;
		/// <summary>
		/// Gets or sets the color to use to fill between the ticks of the X-axis, starting with the second bar of the ticks. (fills every other rectangle)
		/// </summary>

		public Brush XAxisStrip
		{
			get
			{
				return this._XAxisStrip;
			}
			set
			{
				Brush oldValue = this.XAxisStrip;
				if( (object)value != oldValue )
				{
					this._XAxisStrip = value;
					this.OnPropertyUpdated( XAxisStripPropertyName, oldValue, this.XAxisStrip );
				}
			}
		}

		#endregion // XAxisStrip

		#region YAxisStrip

		private const string YAxisStripPropertyName = "YAxisStrip";
		private Brush _YAxisStrip;
		/// <summary>
		/// Gets or sets the color to use to fill between the ticks of the Y-axis, starting with the first tick. (fills every other rectangle)
		/// </summary>

		public Brush YAxisStrip
		{
			get
			{
				return this._YAxisStrip;
			}
			set
			{
				Brush oldValue = this.YAxisStrip;
				if( (object)value != oldValue )
				{
					this._YAxisStrip = value;
					this.OnPropertyUpdated( YAxisStripPropertyName, oldValue, this.YAxisStrip );
				}
			}
		}

		#endregion // YAxisStrip

		#region XAxisStroke

		private const string XAxisStrokePropertyName = "XAxisStroke";
		private Brush _XAxisStroke;
		/// <summary>
		/// Gets or sets the color to use for stroking the X-axis.
		/// </summary>

		public Brush XAxisStroke
		{
			get
			{
				return this._XAxisStroke;
			}
			set
			{
				Brush oldValue = this.XAxisStroke;
				if( (object)value != oldValue )
				{
					this._XAxisStroke = value;
					this.OnPropertyUpdated( XAxisStrokePropertyName, oldValue, this.XAxisStroke );
				}
			}
		}

		#endregion // XAxisStroke

		#region YAxisStroke

		private const string YAxisStrokePropertyName = "YAxisStroke";
		private Brush _YAxisStroke;
		/// <summary>
		/// Gets or sets the color to use for stroking the Y-axis.
		/// </summary>

		public Brush YAxisStroke
		{
			get
			{
				return this._YAxisStroke;
			}
			set
			{
				Brush oldValue = this.YAxisStroke;
				if( (object)value != oldValue )
				{
					this._YAxisStroke = value;
					this.OnPropertyUpdated( YAxisStrokePropertyName, oldValue, this.YAxisStroke );
				}
			}
		}

		#endregion // YAxisStroke

		#region XAxisStrokeThickness

		private const string XAxisStrokeThicknessPropertyName = "XAxisStrokeThickness";
		private double _XAxisStrokeThickness = 1d;
		/// <summary>
		/// Gets or sets the stroke thickness to use for the X-axis.
		/// </summary>

		[TreatAsDPAttribute()]
		[WidgetDefaultNumber(1d)]
		public double XAxisStrokeThickness
		{
			get
			{
				return this._XAxisStrokeThickness;
			}
			set
			{
				double oldValue = this.XAxisStrokeThickness;
				if( value != oldValue )
				{
					this._XAxisStrokeThickness = value;
					this.OnPropertyUpdated( XAxisStrokeThicknessPropertyName, oldValue, this.XAxisStrokeThickness );
				}
			}
		}

		#endregion // XAxisStrokeThickness

		#region YAxisStrokeThickness

		private const string YAxisStrokeThicknessPropertyName = "YAxisStrokeThickness";
		private double _YAxisStrokeThickness = 1d;
		/// <summary>
		/// Gets or sets the stroke thickness to use for the Y-axis.
		/// </summary>

		[TreatAsDPAttribute()]
		[WidgetDefaultNumber(1d)]
		public double YAxisStrokeThickness
		{
			get
			{
				return this._YAxisStrokeThickness;
			}
			set
			{
				double oldValue = this.YAxisStrokeThickness;
				if( value != oldValue )
				{
					this._YAxisStrokeThickness = value;
					this.OnPropertyUpdated( YAxisStrokeThicknessPropertyName, oldValue, this.YAxisStrokeThickness );
				}
			}
		}

		#endregion // YAxisStrokeThickness

		#region XAxisTickLength

		private const string XAxisTickLengthPropertyName = "XAxisTickLength";
		private double _XAxisTickLength = 5d;
		/// <summary>
		/// Gets or sets the length of the ticks for the bottom side of the X-axis.
		/// </summary>

		[TreatAsDPAttribute()]
		[WidgetDefaultNumber(5d)]
		public double XAxisTickLength
		{
			get
			{
				return this._XAxisTickLength;
			}
			set
			{
				double oldValue = this.XAxisTickLength;
				if( value != oldValue )
				{
					this._XAxisTickLength = value;
					this.OnPropertyUpdated( XAxisTickLengthPropertyName, oldValue, this.XAxisTickLength );
				}
			}
		}

		#endregion // XAxisTickLength

		#region YAxisTickLength

		private const string YAxisTickLengthPropertyName = "YAxisTickLength";
		private double _YAxisTickLength = 0d;
		/// <summary>
		/// Gets or sets the length of the ticks for the right side of the Y-axis.
		/// </summary>

		[TreatAsDPAttribute()]
		[WidgetDefaultNumber(0d)]
		public double YAxisTickLength
		{
			get
			{
				return this._YAxisTickLength;
			}
			set
			{
				double oldValue = this.YAxisTickLength;
				if( value != oldValue )
				{
					this._YAxisTickLength = value;
					this.OnPropertyUpdated( YAxisTickLengthPropertyName, oldValue, this.YAxisTickLength );
				}
			}
		}

		#endregion // YAxisTickLength

		#region XAxisTickStroke

		private const string XAxisTickStrokePropertyName = "XAxisTickStroke";
		private Brush _XAxisTickStroke;
		/// <summary>
		/// Gets or sets the color to use for stroking the ticks along the X-axis.
		/// </summary>

		public Brush XAxisTickStroke
		{
			get
			{
				return this._XAxisTickStroke;
			}
			set
			{
				Brush oldValue = this.XAxisTickStroke;
				if( (object)value != oldValue )
				{
					this._XAxisTickStroke = value;
					this.OnPropertyUpdated( XAxisTickStrokePropertyName, oldValue, this.XAxisTickStroke );
				}
			}
		}

		#endregion // XAxisTickStroke

		#region YAxisTickStroke

		private const string YAxisTickStrokePropertyName = "YAxisTickStroke";
		private Brush _YAxisTickStroke;
		/// <summary>
		/// Gets or sets the color to use for stroking the ticks along the Y-axis.
		/// </summary>

		public Brush YAxisTickStroke
		{
			get
			{
				return this._YAxisTickStroke;
			}
			set
			{
				Brush oldValue = this.YAxisTickStroke;
				if( (object)value != oldValue )
				{
					this._YAxisTickStroke = value;
					this.OnPropertyUpdated( YAxisTickStrokePropertyName, oldValue, this.YAxisTickStroke );
				}
			}
		}

		#endregion // YAxisTickStroke

		#region XAxisTickStrokeThickness

		private const string XAxisTickStrokeThicknessPropertyName = "XAxisTickStrokeThickness";
		private double _XAxisTickStrokeThickness = 2d;
		/// <summary>
		/// Gets or sets the thickness to use for the ticks stroking the X-axis.
		/// </summary>

		[TreatAsDPAttribute()]
		[WidgetDefaultNumber(2d)]
		public double XAxisTickStrokeThickness
		{
			get
			{
				return this._XAxisTickStrokeThickness;
			}
			set
			{
				double oldValue = this.XAxisTickStrokeThickness;
				if( value != oldValue )
				{
					this._XAxisTickStrokeThickness = value;
					this.OnPropertyUpdated( XAxisTickStrokeThicknessPropertyName, oldValue, this.XAxisTickStrokeThickness );
				}
			}
		}

		#endregion // XAxisTickStrokeThickness

		#region YAxisTickStrokeThickness

		private const string YAxisTickStrokeThicknessPropertyName = "YAxisTickStrokeThickness";
		private double _YAxisTickStrokeThickness = 2d;
		/// <summary>
		/// Gets or sets the thickness to use for the ticks stroking the Y-axis.
		/// </summary>

		[TreatAsDPAttribute()]
		[WidgetDefaultNumber(2d)]
		public double YAxisTickStrokeThickness
		{
			get
			{
				return this._YAxisTickStrokeThickness;
			}
			set
			{
				double oldValue = this.YAxisTickStrokeThickness;
				if( value != oldValue )
				{
					this._YAxisTickStrokeThickness = value;
					this.OnPropertyUpdated( YAxisTickStrokeThicknessPropertyName, oldValue, this.YAxisTickStrokeThickness );
				}
			}
		}

		#endregion // YAxisTickStrokeThickness

		#region XAxisTitle

		private const string XAxisTitlePropertyName = "XAxisTitle";
		private string _XAxisTitle;
		/// <summary>
		/// Gets or sets the title on the X-axis of this chart.
		/// </summary>

		public string XAxisTitle
		{
			get
			{
				return this._XAxisTitle;
			}
			set
			{
				string oldValue = this.XAxisTitle;
				// The title uses string equality, so setting identical text raises no update.
				if( value != oldValue )
				{
					this._XAxisTitle = value;
					this.OnPropertyUpdated( XAxisTitlePropertyName, oldValue, this.XAxisTitle );
				}
			}
		}

		#endregion // XAxisTitle

		#region YAxisTitle

		private const string YAxisTitlePropertyName = "YAxisTitle";
		private string _YAxisTitle;
		/// <summary>
		/// Gets or sets the title on the Y-axis of this chart.
		/// </summary>

		public string YAxisTitle
		{
			get
			{
				return this._YAxisTitle;
			}
			set
			{
				string oldValue = this.YAxisTitle;
				if( value != oldValue )
				{
					this._YAxisTitle = value;
					this.OnPropertyUpdated( YAxisTitlePropertyName, oldValue, this.YAxisTitle );
				}
			}
		}

		#endregion // YAxisTitle

		#region XAxisMinorStroke

		private const string XAxisMinorStrokePropertyName = "XAxisMinorStroke";
		private Brush _XAxisMinorStroke;
		/// <summary>
		/// Gets or sets the color to use for the minor gridlines along the X-axis.
		/// </summary>

		public Brush XAxisMinorStroke
		{
			get
			{
				return this._XAxisMinorStroke;
			}
			set
			{
				Brush oldValue = this.XAxisMinorStroke;
				if( (object)value != oldValue )
				{
					this._XAxisMinorStroke = value;
					this.OnPropertyUpdated( XAxisMinorStrokePropertyName, oldValue, this.XAxisMinorStroke );
				}
			}
		}

		#endregion // XAxisMinorStroke

		#region YAxisMinorStroke

		private const string YAxisMinorStrokePropertyName = "YAxisMinorStroke";
		private Brush _YAxisMinorStroke;
		/// <summary>
		/// Gets or sets the color to use for the minor gridlines along the Y-axis.
		/// </summary>

		public Brush YAxisMinorStroke
		{
			get
			{
				return this._YAxisMinorStroke;
			}
			set
			{
				Brush oldValue = this.YAxisMinorStroke;
				if( (object)value != oldValue )
				{
					this._YAxisMinorStroke = value;
					this.OnPropertyUpdated( YAxisMinorStrokePropertyName, oldValue, this.YAxisMinorStroke );
				}
			}
		}

		#endregion // YAxisMinorStroke

		#region XAxisLabelAngle

		private const string XAxisLabelAnglePropertyName = "XAxisLabelAngle";
		private double _XAxisLabelAngle = 0d;
		/// <summary>
		/// Gets or sets a value representing the angle (in degrees) to rotate the label.
		/// </summary>

		public double XAxisLabelAngle
		{
			get
			{
				return this._XAxisLabelAngle;
			}
			set
			{
				double oldValue = this.XAxisLabelAngle;
				if( value != oldValue )
				{
					this._XAxisLabelAngle = value;
					this.OnPropertyUpdated( XAxisLabelAnglePropertyName, oldValue, this.XAxisLabelAngle );
				}
			}
		}

		#endregion // XAxisLabelAngle

		#region YAxisLabelAngle

		private const string YAxisLabelAnglePropertyName = "YAxisLabelAngle";
		private double _YAxisLabelAngle = 0d;
		/// <summary>
		/// Gets or sets a value representing the angle (in degrees) to rotate the label.
		/// </summary>

		public double YAxisLabelAngle
		{
			get
			{
				return this._YAxisLabelAngle;
			}
			set
			{
				double oldValue = this.YAxisLabelAngle;
				if( value != oldValue )
				{
					this._YAxisLabelAngle = value;
					this.OnPropertyUpdated( YAxisLabelAnglePropertyName, oldValue, this.YAxisLabelAngle );
				}
			}
		}

		#endregion // YAxisLabelAngle

		#region XAxisExtent

		private const string XAxisExtentPropertyName = "XAxisExtent";
		/// <summary>
		/// NaN is the default value for the extent.
		/// </summary>
		private double _XAxisExtent = double.NaN;
		/// <summary>
		/// Gets or sets a value representing the maximum height the position of labels can extend to.
		/// </summary>

		[TreatAsDPAttribute()]
		[WidgetDefaultNumber(double.NaN)]
		public double XAxisExtent
		{
			get
			{
				return this._XAxisExtent;
			}
			set
			{
				double oldValue = this.XAxisExtent;
				if( value != oldValue )
				{
					this._XAxisExtent = value;
					this.OnPropertyUpdated( XAxisExtentPropertyName, oldValue, this.XAxisExtent );
				}
			}
		}

		#endregion // XAxisExtent

		#region YAxisExtent

		private const string YAxisExtentPropertyName = "YAxisExtent";
		private double _YAxisExtent = double.NaN;
		/// <summary>
		/// Gets or sets a value representing the maximum width the position of labels can extend to.
		/// </summary>

		[TreatAsDPAttribute()]
		[WidgetDefaultNumber(double.NaN)]
		public double YAxisExtent
		{
			get
			{
				return this._YAxisExtent;
			}
			set
			{
				double oldValue = this.YAxisExtent;
				if( value != oldValue )
				{
					this._YAxisExtent = value;
					this.OnPropertyUpdated( YAxisExtentPropertyName, oldValue, this.YAxisExtent );
				}
			}
		}

		#endregion // YAxisExtent

		#region XAxisTitleAngle

		private const string XAxisTitleAnglePropertyName = "XAxisTitleAngle";
		private double _XAxisTitleAngle = 0d;
		/// <summary>
		/// Gets or sets a value representing the angle (in degrees) to rotate the title. By default this is -90 degrees if the chart's orientation is horizontal and 0 degrees if the chart's orientation is vertical.
		/// </summary>

		[WidgetDefaultNumber(0d)]
		public double XAxisTitleAngle
		{
			get
			{
				return this._XAxisTitleAngle;
			}
			set
			{
				double oldValue = this.XAxisTitleAngle;
				if( value != oldValue )
				{
					this._XAxisTitleAngle = value;
					this.OnPropertyUpdated( XAxisTitleAnglePropertyName, oldValue, this.XAxisTitleAngle );
				}
			}
		}

		#endregion // XAxisTitleAngle

		#region YAxisTitleAngle

		private const string YAxisTitleAnglePropertyName = "YAxisTitleAngle";
		/// <summary>
		/// The Y title defaults to -90 degrees and the X title to 0.
		/// </summary>
		private double _YAxisTitleAngle = -90d;
		/// <summary>
		/// Gets or sets a value representing the angle (in degrees) to rotate the title. By default this is -90 degrees if the chart's orientation is horizontal and 0 degrees if the chart's orientation is vertical.
		/// </summary>

		[WidgetDefaultNumber(-90d)]
		public double YAxisTitleAngle
		{
			get
			{
				return this._YAxisTitleAngle;
			}
			set
			{
				double oldValue = this.YAxisTitleAngle;
				if( value != oldValue )
				{
					this._YAxisTitleAngle = value;
					this.OnPropertyUpdated( YAxisTitleAnglePropertyName, oldValue, this.YAxisTitleAngle );
				}
			}
		}

		#endregion // YAxisTitleAngle

		#region XAxisInverted

		private const string XAxisInvertedPropertyName = "XAxisInverted";
		private bool _XAxisInverted = false;
		/// <summary>
		/// Gets or sets a value indicating if the axis is drawn from maximum to minimum instead of from minimum to maximum.
		/// </summary>

		public bool XAxisInverted
		{
			get
			{
				return this._XAxisInverted;
			}
			set
			{
				bool oldValue = this.XAxisInverted;
				if( value != oldValue )
				{
					this._XAxisInverted = value;
					this.OnPropertyUpdated( XAxisInvertedPropertyName, oldValue, this.XAxisInverted );
				}
			}
		}

		#endregion // XAxisInverted

		#region YAxisInverted

		private const string YAxisInvertedPropertyName = "YAxisInverted";
		private bool _YAxisInverted = false;
		/// <summary>
		/// Gets or sets a value indicating if the axis is drawn from maximum to minimum instead of from minimum to maximum.
		/// </summary>

		public bool YAxisInverted
		{
			get
			{
				return this._YAxisInverted;
			}
			set
			{
				bool oldValue = this.YAxisInverted;
				if( value != oldValue )
				{
					this._YAxisInverted = value;
					this.OnPropertyUpdated( YAxisInvertedPropertyName, oldValue, this.YAxisInverted );
				}
			}
		}

		#endregion // YAxisInverted

		#region XAxisTitleAlignment

		private const string XAxisTitleAlignmentPropertyName = "XAxisTitleAlignment";
		private HorizontalAlignment _XAxisTitleAlignment= HorizontalAlignment.Center;
		/// <summary>
		/// Gets or sets the horizontal alignment to use for the title on the X-axis.
		/// </summary>

		[WidgetDefaultString("center")]
		public HorizontalAlignment XAxisTitleAlignment
		{
			get
			{
				return this._XAxisTitleAlignment;
			}
			set
			{
				HorizontalAlignment oldValue = this.XAxisTitleAlignment;
				if( value != oldValue )
				{
					this._XAxisTitleAlignment = value;
					this.OnPropertyUpdated( XAxisTitleAlignmentPropertyName, oldValue, this.XAxisTitleAlignment );
				}
			}
		}

		#endregion // XAxisTitleAlignment

		#region YAxisTitleAlignment

		private const string YAxisTitleAlignmentPropertyName = "YAxisTitleAlignment";
		private VerticalAlignment _YAxisTitleAlignment= VerticalAlignment.Center;
		/// <summary>
		/// Gets or sets the vertical alignment to use for the title on the Y-axis.
		/// </summary>

		[WidgetDefaultString("center")]
		public VerticalAlignment YAxisTitleAlignment
		{
			get
			{
				return this._YAxisTitleAlignment;
			}
			set
			{
				VerticalAlignment oldValue = this.YAxisTitleAlignment;
				if( value != oldValue )
				{
					this._YAxisTitleAlignment = value;
					this.OnPropertyUpdated( YAxisTitleAlignmentPropertyName, oldValue, this.YAxisTitleAlignment );
				}
			}
		}

		#endregion // YAxisTitleAlignment

		#region XAxisLabelHorizontalAlignment

		private const string XAxisLabelHorizontalAlignmentPropertyName = "XAxisLabelHorizontalAlignment";
		private HorizontalAlignment _XAxisLabelHorizontalAlignment= HorizontalAlignment.Center;
		/// <summary>
		/// Gets or sets the horizontal alignment for the labels of the X-axis.
		/// </summary>

		[WidgetDefaultString("center")]
		public HorizontalAlignment XAxisLabelHorizontalAlignment
		{
			get
			{
				return this._XAxisLabelHorizontalAlignment;
			}
			set
			{
				HorizontalAlignment oldValue = this.XAxisLabelHorizontalAlignment;
				if( value != oldValue )
				{
					this._XAxisLabelHorizontalAlignment = value;
					this.OnPropertyUpdated( XAxisLabelHorizontalAlignmentPropertyName, oldValue, this.XAxisLabelHorizontalAlignment );
				}
			}
		}

		#endregion // XAxisLabelHorizontalAlignment

		#region YAxisLabelHorizontalAlignment
		/// <summary>
		/// Gets or sets the horizontal alignment for the labels of the Y-axis.
		/// </summary>
		private const string YAxisLabelHorizontalAlignmentPropertyName = "YAxisLabelHorizontalAlignment";
		/// <summary>
		/// This property is virtual, so a derived chart can change what InitializeYAxis and the
		/// update handler apply.
		/// </summary>
		private HorizontalAlignment _YAxisLabelHorizontalAlignment = HorizontalAlignment.Right;

		[WidgetDefaultString("right")]
		public virtual HorizontalAlignment YAxisLabelHorizontalAlignment
		{
			get
			{
				return this._YAxisLabelHorizontalAlignment;
			}
			set
			{
				HorizontalAlignment oldValue = this.YAxisLabelHorizontalAlignment;
				if( value != oldValue )
				{
					this._YAxisLabelHorizontalAlignment = value;
					this.OnPropertyUpdated( YAxisLabelHorizontalAlignmentPropertyName, oldValue, this.YAxisLabelHorizontalAlignment );
				}
			}
		}

		#endregion // YAxisLabelHorizontalAlignment
	
		#region XAxisLabelVerticalAlignment
		/// <summary>
		/// Gets or sets the vertical alignment for the labels of the X-axis.
		/// </summary>
		private const string XAxisLabelVerticalAlignmentPropertyName = "XAxisLabelVerticalAlignment";
		private VerticalAlignment _XAxisLabelVerticalAlignment = VerticalAlignment.Top;

		[WidgetDefaultString("top")]
		public VerticalAlignment XAxisLabelVerticalAlignment
		{
			get
			{
				return this._XAxisLabelVerticalAlignment;
			}
			set
			{
				VerticalAlignment oldValue = this.XAxisLabelVerticalAlignment;
				if( value != oldValue )
				{
					this._XAxisLabelVerticalAlignment = value;
					this.OnPropertyUpdated( XAxisLabelVerticalAlignmentPropertyName, oldValue, this.XAxisLabelVerticalAlignment );
				}
			}
		}

		#endregion // XAxisLabelVerticalAlignment

		#region YAxisLabelVerticalAlignment
		/// <summary>
		/// Gets or sets the vertical alignment for the labels of the Y-axis.
		/// </summary>
		private const string YAxisLabelVerticalAlignmentPropertyName = "YAxisLabelVerticalAlignment";
		private VerticalAlignment _YAxisLabelVerticalAlignment = VerticalAlignment.Center;

		[WidgetDefaultString("center")]
		public VerticalAlignment YAxisLabelVerticalAlignment
		{
			get
			{
				return this._YAxisLabelVerticalAlignment;
			}
			set
			{
				VerticalAlignment oldValue = this.YAxisLabelVerticalAlignment;
				if( value != oldValue )
				{
					this._YAxisLabelVerticalAlignment = value;
					this.OnPropertyUpdated( YAxisLabelVerticalAlignmentPropertyName, oldValue, this.YAxisLabelVerticalAlignment );
				}
			}
		}

		#endregion // YAxisLabelVerticalAlignment
	
		#region XAxisLabelVisibility

		protected const string XAxisLabelVisibilityPropertyName = "XAxisLabelVisibility";
		/// <summary>
		/// The field has no initializer, so it starts at the enum's zero value.
		/// </summary>
		private Visibility _XAxisLabelVisibility;
		/// <summary>
		/// Gets or sets the visibility to use for the labels of the X-axis.
		/// </summary>

		public Visibility XAxisLabelVisibility
		{
			get
			{
				return this._XAxisLabelVisibility;
			}
			set
			{
				Visibility oldValue = this.XAxisLabelVisibility;
				if( value != oldValue )
				{
					this._XAxisLabelVisibility = value;
					this.OnPropertyUpdated( XAxisLabelVisibilityPropertyName, oldValue, this.XAxisLabelVisibility );
				}
			}
		}

		#endregion // XAxisLabelVisibility

		#region YAxisLabelVisibility

		protected const string YAxisLabelVisibilityPropertyName = "YAxisLabelVisibility";
		private Visibility _YAxisLabelVisibility;
		/// <summary>
		/// Gets or sets the visibility to use for the labels of the Y-axis.
		/// </summary>

		public Visibility YAxisLabelVisibility
		{
			get
			{
				return this._YAxisLabelVisibility;
			}
			set
			{
				Visibility oldValue = this.YAxisLabelVisibility;
				if( value != oldValue )
				{
					this._YAxisLabelVisibility = value;
					this.OnPropertyUpdated( YAxisLabelVisibilityPropertyName, oldValue, this.YAxisLabelVisibility );
				}
			}
		}

		#endregion // YAxisLabelVisibility

		#region YAxisLabelLocation

		private const string YAxisLabelLocationPropertyName = "YAxisLabelLocation";
		/// <summary>
		/// This property is virtual, and its value reaches the axis through both InitializeYAxis
		/// and the update handler.
		/// </summary>
		private AxisLabelsLocation _YAxisLabelLocation = AxisLabelsLocation.OutsideLeft;
		/// <summary>
		/// Gets or sets a value that indicates the location at which the labels for this Y-axis are drawn.
		/// </summary>

		[WidgetDefaultString("outsideLeft")]
		public virtual AxisLabelsLocation YAxisLabelLocation
		{
			get
			{
				return this._YAxisLabelLocation;
			}
			set
			{
				AxisLabelsLocation oldValue = this.YAxisLabelLocation;
				if( value != oldValue )
				{
					this._YAxisLabelLocation = value;
					this.OnPropertyUpdated( YAxisLabelLocationPropertyName, oldValue, this.YAxisLabelLocation );
				}
			}
		}

		#endregion // YAxisLabelLocation

		#region Methods
			#region Public
				#region GetScaledValueX

				/// <summary>
				/// Gets the scaled value for a data value on the X-axis relative to the bounds of all elements on the axis.
				/// </summary>
				/// <param name="unscaledValue">The value of the data item that should be scaled.</param>
				[TreatAsPXAttribute()]
				public double GetScaledValueX( double unscaledValue )
				{
					// The axis must already exist. The scaler uses the chart's current window and
					// viewport, so the result changes with zoom and with the size of the plot
					// area.
					Axis axis = this.GetXAxis( );
					// The axis's own IsInverted flag is passed in, so an inverted axis maps the
					// minimum value to the far end.
					return axis.GetScaledValue( unscaledValue, new ScalerParams( this.WindowRect, this.Viewport, axis.IsInverted ) );
				}

				#endregion // GetScaledValueX

				#region GetUnscaledValueX

				/// <summary>
				/// Gets the unscaled value of an scaled x-coordinate relative to bounds of all elements on the x-axis.
				/// </summary>
				/// <param name="scaledValue">The scaled value of the x-coordinate in pixels.</param>
				public double GetUnscaledValueX( [TreatAsPXAttribute()] double scaledValue )
				{
					Axis axis = this.GetXAxis( );
					// This is the inverse of GetScaledValueX for the same window, viewport and
					// inversion state.
					return axis.GetUnscaledValue( scaledValue, new ScalerParams( this.WindowRect, this.Viewport, axis.IsInverted ) );
				}
				#endregion // GetUnscaledValueX

				#region GetScaledValueY

				/// <summary>
				/// Gets the scaled value for a data value on the Y-axis relative to the bounds of all elements on the axis.
				/// </summary>
				/// <param name="unscaledValue">The value of the data item that should be scaled.</param>
				[TreatAsPXAttribute()]
				public double GetScaledValueY( double unscaledValue )
				{
					Axis axis = this.GetYAxis( );
					// The same window and viewport rules as for the X-axis apply, and here the
					// Y-axis inversion is passed in.
					return axis.GetScaledValue( unscaledValue, new ScalerParams( this.WindowRect, this.Viewport, axis.IsInverted ) );
				}

				#endregion // GetScaledValueY

				#region GetUnscaledValueY

				/// <summary>
				/// Gets the unscaled value of an scaled y-coordinate relative to bounds of all elements on the y-axis.
				/// </summary>
				/// <param name="scaledValue">The scaled value of the y-coordinate in pixels.</param>
				public double GetUnscaledValueY( [TreatAsPXAttribute()] double scaledValue )
				{
					Axis axis = this.GetYAxis( );
					// This is the inverse of GetScaledValueY for the same window, viewport and
					// inversion state.
					return axis.GetUnscaledValue( scaledValue, new ScalerParams( this.WindowRect, this.Viewport, axis.IsInverted ) );
				}
				#endregion // GetUnscaledValueY

			#endregion // Public

			#region Overridden
				#region ReleaseChart

				/// <summary>
				/// Releases the specified <see cref="XamDataChart"/>.
				/// </summary>
				/// <param name="chart">A <see cref="XamDataChart"/> instance to be released.</param>
				protected override void ReleaseChart( XamDataChart chart )
				{
					// The base release runs before the null check, so it also sees a null chart.
					base.ReleaseChart(chart);

					if( null == chart )
						return;

					//If applicable, remove axes.
					if ( null != chart.Axes )
					{
						Axis xAxis = GetXAxis( );
						Axis yAxis = GetYAxis( );

						// Each axis is removed only if the collection holds it, so releasing a
						// chart that never received these axes does nothing.
						if ( chart.Axes.Contains( xAxis ) )
							chart.Axes.Remove( xAxis );

						if ( chart.Axes.Contains( yAxis ) )
							chart.Axes.Remove( yAxis );
					}
				}
				#endregion // ReleaseChart
			#endregion // Overridden

			#region Protected
				#region GetXAxisLabel

				/// <summary>
				/// The axis argument is not read. The result is the path of the first series with a
				/// CategoryX hint, in enumeration order, or null when no series has one or the
				/// sequence is empty.
				/// </summary>
				internal static string GetXAxisLabel( CategoryAxisBase xAxis, IEnumerable<DataSeries> dataSeries )
				{
					foreach( DataSeries ds in dataSeries )
					{
						DataSeriesMemberPathHint hint = ds.FindMatchingHint( DataSeriesIntent.CategoryX );
						if( hint != null )
							return hint.Path;
					}

					return null;
				}
				#endregion // GetXAxisLabel
			#endregion // Protected
		#endregion // Methods

		#region Overridden

		#region InitializeChart
		/// <summary>
		/// Initializes the <see cref="XamDataChart"/> with the properties and constraints specific to this <see cref="XYChart"/>.
		/// </summary>
		/// <param name="dataChart">The <see cref="XamDataChart"/> to initialize.</param>
		protected override void InitializeChart( XamDataChart dataChart )
		{
			base.InitializeChart( dataChart );

			// The axes are added only when initializing this chart's own data chart. Any other
			// chart passed in gets only the base initialization.
			if( dataChart != this.DataChart )
				return;

			// The X-axis is added before the Y-axis, so the axes appear in that order in the
			// collection.
			this.DataChart.Axes.Add( GetXAxis( ) );
			this.DataChart.Axes.Add( GetYAxis( ) );
		}
		#endregion//InitializeChart

		#region InitializeXAxis
		/// <summary>
		/// Initializes the X-axis based on the parameters and properties specific to this <see cref="XYChart"/>.
		/// </summary>
		/// <param name="xAxis">The X-Axis to be initialized.</param>
		protected virtual void InitializeXAxis( Axis xAxis )
		{
			xAxis.MajorStroke = this.XAxisMajorStroke;
			xAxis.MajorStrokeThickness = this.XAxisMajorStrokeThickness;
			xAxis.MinorStroke = this.XAxisMinorStroke;
			xAxis.MinorStrokeThickness = this.XAxisMinorStrokeThickness;
			xAxis.Stroke = this.XAxisStroke;
			xAxis.StrokeThickness = this.XAxisStrokeThickness;
			xAxis.Strip = this.XAxisStrip;
			xAxis.TickLength = this.XAxisTickLength;
			xAxis.TickStroke = this.XAxisTickStroke;
			xAxis.TickStrokeThickness = this.XAxisTickStrokeThickness;
            // Enhanced interval management is turned on for the X-axis on every initialization,
            // independent of any chart property.
            xAxis.UseEnhancedIntervalManagement = true;

			// The title is copied only when the axis passed in is this chart's own X-axis, so
			// other axes initialized through this method keep their own titles.
			if( xAxis == this.GetXAxis( ) )
				xAxis.Title = this.XAxisTitle;
			// The label binding is applied to any axis passed in, unlike the title.
			xAxis.Label = this.XAxisLabel; 

			// Each ApplyLabelSetting call lets the settings be created and seeded on first use, so
			// the order of the calls does not matter for creation.
			this.ApplyLabelSetting( xAxis, settings =>
			{
				settings.Angle = this.XAxisLabelAngle;
			} );

			// Extent is written only when it differs. NaN is the default, and NaN never equals
			// itself, so an unset extent is still assigned each time.
			this.ApplyLabelSetting( xAxis, delegate( AxisLabelSettings settings )
			{
				if( settings.Extent != this.XAxisExtent )
					settings.Extent = this.XAxisExtent;
			} );

			this.ApplyLabelSetting( xAxis, settings =>
			{
				settings.HorizontalAlignment = this.XAxisLabelHorizontalAlignment;
			} );

			this.ApplyLabelSetting( xAxis, settings =>
			{
				settings.VerticalAlignment = this.XAxisLabelVerticalAlignment;
			} );

			this.ApplyLabelSetting( xAxis, settings =>
			{
				settings.Visibility = this.XAxisLabelVisibility;
			} );

			// X-Axis title settings
			this.ApplyTitleSetting( xAxis, settings =>
			{
				settings.HorizontalAlignment = this.XAxisTitleAlignment;
			} );

			this.ApplyTitleSetting( xAxis, settings =>
			{
				settings.Angle = this.XAxisTitleAngle;
			} );

			// The margins, text colours and text styles are applied after the general settings, so
			// these values are the last ones written to the label and title settings.
			this.InitializeXAxisOverridePlatform( xAxis );
		}

        private void InitializeXAxisOverridePlatform(Axis xAxis)
		{
            // The label margins are written unconditionally, so the defaults seeded from the axis
            // are replaced by this chart's values (0, 5, 0, 5 for left, top, right, bottom).
            this.ApplyLabelSetting(xAxis, (AxisLabelSettings settings) => { settings.LeftMargin = this.XAxisLabelLeftMargin; }); // XAxisLabelLeftMargin

            this.ApplyLabelSetting(xAxis, (AxisLabelSettings settings) => { settings.TopMargin = this.XAxisLabelTopMargin; }); // XAxisLabelTopMargin

            this.ApplyLabelSetting(xAxis, (AxisLabelSettings settings) => { settings.RightMargin = this.XAxisLabelRightMargin; }); // XAxisLabelRightMargin

            this.ApplyLabelSetting(xAxis, (AxisLabelSettings settings) => { settings.BottomMargin = this.XAxisLabelBottomMargin; }); // XAxisLabelBottomMargin

            this.ApplyLabelSetting(xAxis, (AxisLabelSettings settings) => { settings.TextColor = this.XAxisLabelTextColor; }); // XAxisLabelTextColor

			// The title margins default to NaN here, so the NaN value is passed on to the title
			// settings unless the caller set a number.
			this.ApplyTitleSetting( xAxis, (TitleSettings settings) => { settings.TextColor = this.XAxisTitleTextColor; } ); // XAxisTitleTextColor

			this.ApplyTitleSetting( xAxis, (TitleSettings settings) => { settings.LeftMargin = this.XAxisTitleLeftMargin; } ); // XAxisTitleLeftMargin

			this.ApplyTitleSetting( xAxis, (TitleSettings settings) => { settings.TopMargin = this.XAxisTitleTopMargin; } ); // XAxisTitleTopMargin

			this.ApplyTitleSetting( xAxis, (TitleSettings settings) => { settings.RightMargin = this.XAxisTitleRightMargin; } ); // XAxisTitleRightMargin

			this.ApplyTitleSetting( xAxis, (TitleSettings settings) => { settings.BottomMargin = this.XAxisTitleBottomMargin; } ); // XAxisTitleBottomMargin

			this.ApplyLabelSetting( xAxis, (AxisLabelSettings settings) => { settings.TextStyle = this.XAxisLabelTextStyle; } ); // XAxisLabelTextStyle

			this.ApplyTitleSetting( xAxis, (TitleSettings settings) => { settings.TextStyle = this.XAxisTitleTextStyle; } ); // XAxisTitleTextStyle

		}

		#endregion // InitializeXAxis

		#region InitializeYAxis
		/// <summary>
		/// Initializes the Y-axis based on the parameters and properties specific to this <see cref="XYChart"/>.
		/// </summary>
		/// <param name="yAxis">The Y-Axis to be initialized.</param>
		protected virtual void InitializeYAxis( Axis yAxis )
		{
			// Unlike InitializeXAxis, this method tolerates a null axis and returns without
			// changes.
			if( yAxis == null )
				return;

			// Y-Axis label settings
			this.ApplyLabelSetting( yAxis, settings =>
			{
				settings.Angle = this.YAxisLabelAngle;
			} );

			this.ApplyLabelSetting( yAxis, delegate( AxisLabelSettings settings )
			{
				// Extent is written only when it differs. Because the default is NaN, an unset
				// extent is still assigned each time.
				if( settings.Extent != this.YAxisExtent )
					settings.Extent = this.YAxisExtent;
			} );

			this.ApplyLabelSetting( yAxis, settings =>
			{
				settings.HorizontalAlignment = this.YAxisLabelHorizontalAlignment;
			} );

			this.ApplyLabelSetting( yAxis, settings =>
			{
				settings.VerticalAlignment = this.YAxisLabelVerticalAlignment;
			} );

			this.ApplyLabelSetting( yAxis, settings =>
			{
				settings.Visibility = this.YAxisLabelVisibility;
			} );

			this.ApplyLabelSetting( yAxis, settings =>
			{
				// Only the Y-axis gets a label location from this chart; the X-axis keeps the
				// location seeded from its defaults.
				settings.Location = this.YAxisLabelLocation;
			} );

			// Y-Axis title settings
			this.ApplyTitleSetting( yAxis, settings =>
			{
				settings.VerticalAlignment = this.YAxisTitleAlignment;
			} );

			this.ApplyTitleSetting( yAxis, settings =>
			{
				settings.Angle = this.YAxisTitleAngle;
			} );

			yAxis.MajorStroke = this.YAxisMajorStroke;
			yAxis.MajorStrokeThickness = this.YAxisMajorStrokeThickness;
			yAxis.MinorStroke = this.YAxisMinorStroke;
			yAxis.MinorStrokeThickness = this.YAxisMinorStrokeThickness;
			yAxis.Stroke = this.YAxisStroke;
			yAxis.StrokeThickness = this.YAxisStrokeThickness;
			yAxis.Strip = this.YAxisStrip;
			yAxis.TickLength = this.YAxisTickLength;
			yAxis.TickStroke = this.YAxisTickStroke;
			yAxis.TickStrokeThickness = this.YAxisTickStrokeThickness;

            // The title is copied only for this chart's own Y-axis.
            if (yAxis == this.GetYAxis())
                yAxis.Title = this.YAxisTitle;

            // This runs last, so margins, colours and styles override the values seeded by
            // ApplyLabelSetting and ApplyTitleSetting.
            this.InitializeYAxisOverridePlatform(yAxis);
		}

        private void InitializeYAxisOverridePlatform(Axis yAxis)
        {
            // The default Y-axis label margins are 5, 0, 5, 0 for left, top, right, bottom.
            this.ApplyLabelSetting(yAxis, (AxisLabelSettings settings) => { settings.LeftMargin = this.YAxisLabelLeftMargin; }); // YAxisLabelLeftMargin

            this.ApplyLabelSetting(yAxis, (AxisLabelSettings settings) => { settings.TopMargin = this.YAxisLabelTopMargin; }); // YAxisLabelTopMargin

            this.ApplyLabelSetting(yAxis, (AxisLabelSettings settings) => { settings.RightMargin = this.YAxisLabelRightMargin; }); // YAxisLabelRightMargin

            this.ApplyLabelSetting(yAxis, (AxisLabelSettings settings) => { settings.BottomMargin = this.YAxisLabelBottomMargin; }); // YAxisLabelBottomMargin

            this.ApplyLabelSetting(yAxis, (AxisLabelSettings settings) => { settings.TextColor = this.YAxisLabelTextColor; }); // YAxisLabelTextColor

			this.ApplyTitleSetting( yAxis, (TitleSettings settings) => { settings.TextColor = this.YAxisTitleTextColor; } ); // YAxisTitleTextColor

			this.ApplyTitleSetting( yAxis, (TitleSettings settings) => { settings.LeftMargin = this.YAxisTitleLeftMargin; } ); // YAxisTitleLeftMargin

			this.ApplyTitleSetting( yAxis, (TitleSettings settings) => { settings.TopMargin = this.YAxisTitleTopMargin; } ); // YAxisTitleTopMargin

			this.ApplyTitleSetting( yAxis, (TitleSettings settings) => { settings.RightMargin = this.YAxisTitleRightMargin; } ); // YAxisTitleRightMargin

			this.ApplyTitleSetting( yAxis, (TitleSettings settings) => { settings.BottomMargin = this.YAxisTitleBottomMargin; } ); // YAxisTitleBottomMargin

			this.ApplyLabelSetting( yAxis, (AxisLabelSettings settings) => { settings.TextStyle = this.YAxisLabelTextStyle; } ); // YAxisLabelTextStyle

			this.ApplyTitleSetting( yAxis, (TitleSettings settings) => { settings.TextStyle = this.YAxisTitleTextStyle; } ); // YAxisTitleTextStyle

		}

		#endregion // InitializeYAxis

		#region InitializeAxes
		/// <summary>
		/// Initializes the axes for this chart.
		/// </summary>
		protected override void InitializeAxes()
		{
			// The base initialization runs first. The X-axis is then set up before the Y-axis.
			base.InitializeAxes();
			this.InitializeXAxis( this.GetXAxis() );
			this.InitializeYAxis( this.GetYAxis() );
		}
		#endregion // InitializeAxes

		#region RepopulateSeriesBasedOn

		/// <summary>
        /// Populate the series of the chart base on the 
        /// <see cref="DataSeries"/> objects of the <see cref="ChartDataSource"/>.
        /// </summary>
		/// <param name="ds">The <see cref="DataSeries"/> to that will be used as a base to repopulate the chart series.</param>
		protected override void RepopulateSeriesBasedOn( DataSeries ds )
		{
            // The series type is worked out once and passed to both creation and titling so the
            // two agree.
            var dsType = this.GetSeriesType(ds);

			var ser = this.CreateSeries( ds, dsType );

			// A data series for which no chart series can be built is skipped without adding
			// anything.
			if (ser == null)
				return;
			// Seted the source for the series
			ser.ItemsSource = (IEnumerable)ds.Data;

            ((FrameworkElement)ser).Name = this.GetSeriesName(ds);

			// Seted the DisplayName and SeriesDisplayName for the series
            ser.Title = this.GetSeriesTitle(ds, dsType);

			// The series is added only after its source, name and title are set, so the chart
			// never holds a partly configured series.
			this.DataChart.Series.Add( ser );
		}
		#endregion // RepopulateSeriesBasedOn

		#region ApplyPropertiesToAxis

		/// <summary>
		/// Applies an action against all axes.
		/// </summary>
		/// <param name="action">The action to apply to the axis.</param>
		protected virtual void OnXAxis( Action<Axis> action )
		{
			// A null property name is passed, so overrides that look at the name see no property.
			this.OnXAxis( action, null );
		}

		/// <summary>
		/// Applies an action against all axes.
		/// </summary>
		/// <param name="action">The action to apply to the axis.</param>
		/// <param name="propertyName">The property name being changed that is calling this action</param>
		protected virtual void OnXAxis( Action<Axis> action, string propertyName )
		{
			action( this.GetXAxis() );
		}

		/// <summary>
		/// Applies an action against all axes.
		/// </summary>
		/// <param name="action">The action to apply to the axis.</param>
		/// <param name="subCharts">True if should apply to subcharts (obsolete), false otherwise.</param>
		protected virtual void OnYAxis( Action<Axis> action, bool subCharts )
		{
			action( this.GetYAxis() );
		}

		/// <summary>
		/// Applies an action against all axes.
		/// </summary>
		/// <param name="action">The action to apply to the axis.</param>
		protected virtual void OnYAxis( Action<Axis> action )
		{
			// The subCharts argument is always true here. The base overload ignores it.
			this.OnYAxis( action, true );
		}

		/// <summary>
		/// Applies an action against the XAxis title
		/// </summary>
		/// <param name="action">The action to apply to the axis title</param>
		protected virtual void OnXAxisTitle( Action<TitleSettings> action )
		{
			this.ApplyTitleSetting( this.GetXAxis( ), action );
		}

		/// <summary>
		/// Applies an action against the YAxis title
		/// </summary>
		/// <param name="action">The action to apply to the axis title</param>
		protected virtual void OnYAxisTitle( Action<TitleSettings> action )
		{
			this.ApplyTitleSetting( this.GetYAxis( ), action );
		}

		/// <summary>
		/// Applies an action against the YAxis labels
		/// </summary>
		/// <param name="action">The action to apply to the axis labels</param>
		protected virtual void OnYAxisLabel( Action<AxisLabelSettings> action )
		{
			this.ApplyLabelSetting( this.GetYAxis( ), action );
		}

		/// <summary>
		/// Applies an action against the XAxis labels
		/// </summary>
		/// <param name="action">The action to apply to the axis labels</param>
		protected virtual void OnXAxisLabel( Action<AxisLabelSettings> action )
		{
			this.ApplyLabelSetting( this.GetXAxis( ), action );
		}



		/// <summary>
		/// Label settings are created on demand and first seeded with the axis's own defaults, so a
		/// single change never leaves the other label fields at AxisLabelSettings construction
		/// values. A null axis is ignored.
		/// </summary>
		protected virtual void ApplyLabelSetting( Axis axis, Action<AxisLabelSettings> action )
		{
			if( axis != null )
			{
				// The seeding runs only once, when the settings object is created. Later calls
				// change only what the action sets.
				if( axis.LabelSettings == null )
				{
					axis.LabelSettings = new AxisLabelSettings( );
                    axis.LabelSettings.Angle = axis.GetDefaultLabelSettingsAngle();
                    axis.LabelSettings.BottomMargin = axis.GetDefaultLabelSettingsBottomMargin();
                    axis.LabelSettings.LeftMargin = axis.GetDefaultLabelSettingsLeftMargin();
                    axis.LabelSettings.RightMargin = axis.GetDefaultLabelSettingsRightMargin();
                    axis.LabelSettings.TopMargin = axis.GetDefaultLabelSettingsTopMargin();
                    axis.LabelSettings.HorizontalAlignment = axis.GetDefaultLabelSettingsHorizontalAlignment();
                    axis.LabelSettings.Location = axis.GetDefaultLabelSettingsLocation();
                    axis.LabelSettings.VerticalAlignment = axis.GetDefaultLabelSettingsVerticalAlignment();
				}

				// The action always runs against the axis's settings object, whether it already
				// existed or was just created.
				action( axis.LabelSettings );
			}
		}

		/// <summary>
		/// Title settings are created on demand and seeded from the axis defaults before the action
		/// runs. A null axis is ignored.
		/// </summary>
		protected virtual void ApplyTitleSetting( Axis axis, Action<TitleSettings> action )
		{
			if( axis != null )
			{
				if( axis.TitleSettings == null )
				{
					axis.TitleSettings = new TitleSettings( );
                    axis.TitleSettings.BottomMargin = axis.GetDefaultTitleSettingsBottomMargin();
                    axis.TitleSettings.LeftMargin = axis.GetDefaultTitleSettingsLeftMargin();
                    axis.TitleSettings.RightMargin = axis.GetDefaultTitleSettingsRightMargin();
                    axis.TitleSettings.TopMargin = axis.GetDefaultTitleSettingsTopMargin();
                    axis.TitleSettings.Location = axis.GetDefaultTitleSettingsLocation();
                    axis.TitleSettings.Angle = axis.GetDefaultTitleSettingsAngle();
                    axis.TitleSettings.HorizontalAlignment = axis.GetDefaultTitleSettingsHorizontalAlignment();
                    axis.TitleSettings.VerticalAlignment = axis.GetDefaultTitleSettingsVerticalAlignment();
				}

				// The action runs after seeding, so the value it sets overrides the default seeded
				// just above.
				action( axis.TitleSettings );
			}
		}

		#endregion // ApplyPropertiesToAxis

		#endregion

		#region OnPropertyUpdated

		/// <summary>
		/// Property was updated
		/// </summary>
		/// <param name="propertyName">The name of the property being updated</param>
		/// <param name="oldValue">The old value of the property</param>
		/// <param name="newValue">The new value of the property</param>
		protected override void OnPropertyUpdated( string propertyName, object oldValue, object newValue )
		{
			// The base handler runs first. Then the change is pushed to the matching axis or its
			// label or title settings.
			base.OnPropertyUpdated( propertyName, oldValue, newValue );

			switch( propertyName )
			{
				#region Applies to the XAxis labels
				// Each case reads the current property value, not newValue, so the axis gets what
				// the getter returns.
				case XAxisLabelAnglePropertyName:
					this.OnXAxisLabel( delegate( AxisLabelSettings settings ) { settings.Angle = this.XAxisLabelAngle; } ); // XAxisLabelAngle
					break;
				case YAxisLabelAnglePropertyName:
					this.OnYAxisLabel( delegate( AxisLabelSettings settings ) { settings.Angle = this.YAxisLabelAngle; } ); // YAxisLabelAngle
					break;

				case XAxisLabelHorizontalAlignmentPropertyName:
					this.OnXAxisLabel( delegate( AxisLabelSettings settings ) { settings.HorizontalAlignment = this.XAxisLabelHorizontalAlignment; } ); // XAxisLabelHorizontalAlignment
					break;
				case YAxisLabelHorizontalAlignmentPropertyName:
					this.OnYAxisLabel( delegate( AxisLabelSettings settings ) { settings.HorizontalAlignment = this.YAxisLabelHorizontalAlignment; } ); // YAxisLabelHorizontalAlignment
					break;

				case XAxisLabelVerticalAlignmentPropertyName:
					this.OnXAxisLabel( delegate( AxisLabelSettings settings ) { settings.VerticalAlignment = this.XAxisLabelVerticalAlignment; } ); // XAxisLabelVerticalAlignment
					break;
				case YAxisLabelVerticalAlignmentPropertyName:
					this.OnYAxisLabel( delegate( AxisLabelSettings settings ) { settings.VerticalAlignment = this.YAxisLabelVerticalAlignment; } ); // YAxisLabelVerticalAlignment
					break;

				case XAxisLabelVisibilityPropertyName:
					this.OnXAxisLabel( delegate( AxisLabelSettings settings ) { settings.Visibility = this.XAxisLabelVisibility; } ); // XAxisLabelVisibility
					break;
				case YAxisLabelVisibilityPropertyName:
					this.OnYAxisLabel( delegate( AxisLabelSettings settings ) { settings.Visibility = this.YAxisLabelVisibility; } ); // YAxisLabelVisibility
					break;

				case XAxisLabelPropertyName:
					this.OnXAxis( delegate( Axis axis ) { axis.Label = this.XAxisLabel; } );  // XAxisLabel
					break;
				case YAxisLabelPropertyName:
					this.OnYAxis( delegate( Axis axis ) { axis.Label = this.YAxisLabel; } );  // YAxisLabel
					break;
				#endregion // Applies to the XAxis labels
				#region Applies to the XAxis title/label
				case XAxisTitleAnglePropertyName:
					this.OnXAxisTitle( delegate( TitleSettings settings ) { settings.Angle = this.XAxisTitleAngle; } ); // XAxisTitleAngle
					break;
				case YAxisTitleAnglePropertyName:
					this.OnYAxisTitle( delegate( TitleSettings settings ) { settings.Angle = this.YAxisTitleAngle; } ); // YAxisTitleAngle
					break;

				case XAxisTitleAlignmentPropertyName:
					this.OnXAxisTitle( delegate( TitleSettings settings ) { settings.HorizontalAlignment = this.XAxisTitleAlignment; } ); // XAxisTitleAlignment
					break;
				case YAxisTitleAlignmentPropertyName:
					this.OnYAxisTitle( delegate( TitleSettings settings ) { settings.VerticalAlignment = this.YAxisTitleAlignment; } ); // YAxisTitleAlignment
					break;

				case XAxisTitlePropertyName:
					this.OnXAxis( delegate( Axis axis ) { axis.Title = this.XAxisTitle; } ); // XAxisTitle
					break;
				case YAxisTitlePropertyName:
					// The Y-axis title is sent with subCharts set to false, unlike the other
					// Y-axis changes.
					this.OnYAxis( delegate( Axis axis ) { axis.Title = this.YAxisTitle; }, false ); // YAxisTitle
					break;
				#endregion // Applies to the XAxis title/label
				#region Applies to the XAxes

				case XAxisMajorStrokePropertyName:
					// Only the major stroke and its thickness pass the property name on to
					// OnXAxis, so overrides can tell these changes apart.
					this.OnXAxis( delegate( Axis axis ) { axis.MajorStroke = this.XAxisMajorStroke; }, propertyName); // XAxisMajorStroke
					break;
				case YAxisMajorStrokePropertyName:
					this.OnYAxis( delegate( Axis axis ) { axis.MajorStroke = this.YAxisMajorStroke; } ); // YAxisMajorStroke
					break;

                case XAxisMajorStrokeThicknessPropertyName:
                    this.OnXAxis(delegate(Axis axis) { axis.MajorStrokeThickness = this.XAxisMajorStrokeThickness; }, propertyName); // XAxisMajorStrokeThickness
					break;
				case YAxisMajorStrokeThicknessPropertyName:
					this.OnYAxis( delegate( Axis axis ) { axis.MajorStrokeThickness = this.YAxisMajorStrokeThickness; } ); // YAxisMajorStrokeThickness
					break;

				case XAxisMinorStrokePropertyName:
					this.OnXAxis( delegate( Axis axis ) { axis.MinorStroke = this.XAxisMinorStroke; } ); // XAxisMinorStroke
					break;
				case YAxisMinorStrokePropertyName:
					this.OnYAxis( delegate( Axis axis ) { axis.MinorStroke = this.YAxisMinorStroke; } ); // YAxisMinorStroke
					break;

				case XAxisMinorStrokeThicknessPropertyName:
					this.OnXAxis( delegate( Axis axis ) { axis.MinorStrokeThickness = this.XAxisMinorStrokeThickness; } ); // XAxisMinorStrokeThickness
					break;
				case YAxisMinorStrokeThicknessPropertyName:
					this.OnYAxis( delegate( Axis axis ) { axis.MinorStrokeThickness = this.YAxisMinorStrokeThickness; } ); // YAxisMinorStrokeThickness
					break;

				case XAxisTickLengthPropertyName:
					this.OnXAxis( delegate( Axis axis ) { axis.TickLength = this.XAxisTickLength; } ); // XAxisTickLength
					break;
				case YAxisTickLengthPropertyName:
					this.OnYAxis( delegate( Axis axis ) { axis.TickLength = this.YAxisTickLength; } ); // YAxisTickLength
					break;

				case XAxisTickStrokePropertyName:
					this.OnXAxis( delegate( Axis axis ) { axis.TickStroke = this.XAxisTickStroke; } ); // XAxisTickStroke
					break;
				case YAxisTickStrokePropertyName:
					this.OnYAxis( delegate( Axis axis ) { axis.TickStroke = this.YAxisTickStroke; } ); // YAxisTickStroke
					break;

				case XAxisTickStrokeThicknessPropertyName:
					this.OnXAxis( delegate( Axis axis ) { axis.TickStrokeThickness = this.XAxisTickStrokeThickness; } ); // XAxisTickStrokeThickness
					break;
				case YAxisTickStrokeThicknessPropertyName:
					this.OnYAxis( delegate( Axis axis ) { axis.TickStrokeThickness = this.YAxisTickStrokeThickness; } ); // YAxisTickStrokeThickness
					break;

				case XAxisStrokePropertyName:
					this.OnXAxis( delegate( Axis axis ) { axis.Stroke = this.XAxisStroke; } ); // XAxisStroke
					break;
				case YAxisStrokePropertyName:
					this.OnYAxis( delegate( Axis axis ) { axis.Stroke = this.YAxisStroke; } ); // YAxisStroke
					break;

				case XAxisStrokeThicknessPropertyName:
					this.OnXAxis( delegate( Axis axis ) { axis.StrokeThickness = this.XAxisStrokeThickness; } ); // XAxisStrokeThickness
					break;
				case YAxisStrokeThicknessPropertyName:
					this.OnYAxis( delegate( Axis axis ) { axis.StrokeThickness = this.YAxisStrokeThickness; } ); // YAxisStrokeThickness
					break;

				#endregion // Applies to the XAxes

				#region Properties with no Silverlight default

				// Setting NaN passes NaN straight to the label settings. There is no clamping
				// here.
				case XAxisExtentPropertyName:
					this.OnXAxisLabel( delegate( AxisLabelSettings settings ) { settings.Extent = this.XAxisExtent; } ); // XAxisExtent
					break;
				case YAxisExtentPropertyName:
					this.OnYAxisLabel( delegate( AxisLabelSettings settings ) { settings.Extent = this.YAxisExtent; } ); // YAxisExtent
					break;

				case XAxisStripPropertyName:
					this.OnXAxis( delegate( Axis axis ) { axis.Strip = this.XAxisStrip; } ); // XAxisStrip
					break;
				case YAxisStripPropertyName:
					this.OnYAxis( delegate( Axis axis ) { axis.Strip = this.YAxisStrip; } ); // YAxisStrip
					break;

				case XAxisInvertedPropertyName:
					// Inversion changes how GetScaledValue and GetUnscaledValue map values,
					// because those calls read axis.IsInverted.
					this.OnXAxis( delegate( Axis axis ) { axis.IsInverted = this.XAxisInverted; } ); // XAxisInverted
					break;
				case YAxisInvertedPropertyName:
					this.OnYAxis( delegate( Axis axis ) { axis.IsInverted = this.YAxisInverted; } ); // YAxisInverted
					break;

				case YAxisLabelLocationPropertyName:
					this.OnYAxisLabel( delegate( AxisLabelSettings settings ) { settings.Location = this.YAxisLabelLocation; } ); // YAxisLabelLocation
					break;
			#endregion // Properties with no Silverlight default
			}

		}

		#region PropertyUpdatedOverride

		/// <summary>
		/// Applies changed margins and text colors to the axis labels and titles.
		/// </summary>
		/// <param name="propertyName">The name of the property being updated</param>
		/// <param name="oldValue">The old value of the property</param>
		/// <param name="newValue">The new value of the property</param>
		protected override void PropertyUpdatedOverride( string propertyName, object oldValue, object newValue )
		{
			// Margins, text colours and title margins are handled here rather than in
			// OnPropertyUpdated. Each is routed through the label or title helpers, which create
			// the settings if needed.
			base.PropertyUpdatedOverride( propertyName, oldValue, newValue );

			switch( propertyName )
			{
				case XAxisLabelLeftMarginPropertyName:
					this.OnXAxisLabel( delegate( AxisLabelSettings settings ) { settings.LeftMargin = this.XAxisLabelLeftMargin; } ); // XAxisLabelLeftMargin
					break;
				case XAxisLabelTopMarginPropertyName:
					this.OnXAxisLabel( delegate( AxisLabelSettings settings ) { settings.TopMargin = this.XAxisLabelTopMargin; } ); // XAxisLabelTopMargin
					break;
				case XAxisLabelRightMarginPropertyName:
					this.OnXAxisLabel( delegate( AxisLabelSettings settings ) { settings.RightMargin = this.XAxisLabelRightMargin; } ); // XAxisLabelRightMargin
					break;
				case XAxisLabelBottomMarginPropertyName:
					this.OnXAxisLabel( delegate( AxisLabelSettings settings ) { settings.BottomMargin = this.XAxisLabelBottomMargin; } ); // XAxisLabelBottomMargin
					break;

				case YAxisLabelLeftMarginPropertyName:
					this.OnYAxisLabel( delegate( AxisLabelSettings settings ) { settings.LeftMargin = this.YAxisLabelLeftMargin; } ); // YAxisLabelLeftMargin
					break;
				case YAxisLabelTopMarginPropertyName:
					this.OnYAxisLabel( delegate( AxisLabelSettings settings ) { settings.TopMargin = this.YAxisLabelTopMargin; } ); // YAxisLabelTopMargin
					break;
				case YAxisLabelRightMarginPropertyName:
					this.OnYAxisLabel( delegate( AxisLabelSettings settings ) { settings.RightMargin = this.YAxisLabelRightMargin; } ); // YAxisLabelRightMargin
					break;
				case YAxisLabelBottomMarginPropertyName:
					this.OnYAxisLabel( delegate( AxisLabelSettings settings ) { settings.BottomMargin = this.YAxisLabelBottomMargin; } ); // YAxisLabelBottomMargin
					break;

				case XAxisLabelTextColorPropertyName:
					this.OnXAxisLabel( delegate( AxisLabelSettings settings ) { settings.TextColor = this.XAxisLabelTextColor; } ); // XAxisLabelTextColor
					break;
				case YAxisLabelTextColorPropertyName:
					this.OnYAxisLabel( delegate( AxisLabelSettings settings ) { settings.TextColor = this.YAxisLabelTextColor; } ); // YAxisLabelTextColor
					break;

				// The single title margin is set independently of the four side margins. This code
				// does not decide which one wins.
				case XAxisTitleMarginPropertyName:
					this.OnXAxisTitle( delegate( TitleSettings settings ) { settings.Margin = this.XAxisTitleMargin; } ); // XAxisTitleMargin
					break;
				case YAxisTitleMarginPropertyName:
					this.OnYAxisTitle( delegate( TitleSettings settings ) { settings.Margin = this.YAxisTitleMargin; } ); // YAxisTitleMargin
					break;

				case XAxisTitleLeftMarginPropertyName:
					this.OnXAxisTitle( delegate( TitleSettings settings ) { settings.LeftMargin = this.XAxisTitleLeftMargin; } ); // XAxisTitleLeftMargin
					break;
				case YAxisTitleLeftMarginPropertyName:
					this.OnYAxisTitle( delegate( TitleSettings settings ) { settings.LeftMargin = this.YAxisTitleLeftMargin; } ); // YAxisTitleLeftMargin
					break;

				case XAxisTitleTopMarginPropertyName:
					this.OnXAxisTitle( delegate( TitleSettings settings ) { settings.TopMargin = this.XAxisTitleTopMargin; } ); // XAxisTitleTopMargin
					break;
				case YAxisTitleTopMarginPropertyName:
					this.OnYAxisTitle( delegate( TitleSettings settings ) { settings.TopMargin = this.YAxisTitleTopMargin; } ); // YAxisTitleTopMargin
					break;

				case XAxisTitleRightMarginPropertyName:
					this.OnXAxisTitle( delegate( TitleSettings settings ) { settings.RightMargin = this.XAxisTitleRightMargin; } ); // XAxisTitleRightMargin
					break;
				case YAxisTitleRightMarginPropertyName:
					this.OnYAxisTitle( delegate( TitleSettings settings ) { settings.RightMargin = this.YAxisTitleRightMargin; } ); // YAxisTitleRightMargin
					break;

				case XAxisTitleBottomMarginPropertyName:
					this.OnXAxisTitle( delegate( TitleSettings settings ) { settings.BottomMargin = this.XAxisTitleBottomMargin; } ); // XAxisTitleBottomMargin
					break;
				case YAxisTitleBottomMarginPropertyName:
					this.OnYAxisTitle( delegate( TitleSettings settings ) { settings.BottomMargin = this.YAxisTitleBottomMargin; } ); // YAxisTitleBottomMargin
					break;

				case XAxisTitleTextColorPropertyName:
					this.OnXAxisTitle( delegate( TitleSettings settings ) { settings.TextColor = this.XAxisTitleTextColor; } ); // XAxisTitleTextColor
					break;
				case YAxisTitleTextColorPropertyName:
					this.OnYAxisTitle( delegate( TitleSettings settings ) { settings.TextColor = this.YAxisTitleTextColor; } ); // YAxisTitleTextColor
					break;
			}
		}

		#endregion // PropertyUpdatedOverride

        #region UpdateProperties2D

        protected override void PropertyUpdatedOverridePlatform(string propertyName, object oldValue, object newValue)
        {
			// Text styles are handled in this platform hook, after the base hook runs.
			base.PropertyUpdatedOverridePlatform( propertyName, oldValue, newValue );

			switch( propertyName )
			{
				case XAxisLabelTextStylePropertyName:
					// Label text styles go through ApplyLabelSetting, which creates and seeds the
					// label settings when they are absent.
					this.ApplyLabelSetting( this.GetXAxis( ), (AxisLabelSettings settings) => { settings.TextStyle = this.XAxisLabelTextStyle; } );
					break;
				case YAxisLabelTextStylePropertyName:
					this.ApplyLabelSetting( this.GetYAxis( ), (AxisLabelSettings settings) => { settings.TextStyle = this.YAxisLabelTextStyle; } );
					break;
				case XAxisTitleTextStylePropertyName:
					// Title text styles go through ApplyTitleSetting, which creates and seeds the
					// title settings when they are absent.
					this.ApplyTitleSetting( this.GetXAxis( ), (TitleSettings settings) => { settings.TextStyle = this.XAxisTitleTextStyle; } );
					break;
				case YAxisTitleTextStylePropertyName:
					this.ApplyTitleSetting( this.GetYAxis( ), (TitleSettings settings) => { settings.TextStyle = this.YAxisTitleTextStyle; } );
					break;
			}
		}

		#endregion UpdateProperties2D

		#endregion
    }
	#endregion
}
