using System;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Infragistics.Controls.Charts;
using impl = Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;
using Windows = System.Windows; using Media = Infragistics.Controls; namespace Infragistics.Controls.Charts
{
    /// <summary>
	/// A <see cref="CalloutLayer"/> displays text near a considered value in a series.
	/// </summary>
	/// <remarks>
	/// <para>
	/// The CalloutLayer is a layer which places text near a <see cref="Series"/> values.
	/// It supports a wide range of scenarios. It can be left mostly defaults, which will
	/// automatically find values and place text near them. Or one can customize it extensively,
	/// overriding almost all the text and rendering for each value that is considered.
	/// </para>
	/// <para>
	/// There are several ways to configure which values are displayed and what
	/// the text for the displayed callouts are:
	/// </para>
	/// <list type="bullet">
	/// <item><description>Set the <see cref="CalloutLayer.ContentMemberPath" qualifyHint="true"/> property to a property path to look up your own text.</description></item>
	/// <item><description>Handle the <see cref="CalloutLayer.CalloutContentUpdating" qualifyHint="true" /> event and set the <see cref="CalloutContentUpdatingEventArgs.Content" qualifyHint="true" /> of each event args.</description></item>
	/// <item><description>Enable the built in logic by setting <see cref="CalloutLayer.IsAutoCalloutBehaviorEnabled" qualifyHint="true"/>.</description></item>
	/// </list>
    /// </remarks>
    public class CalloutLayer : AnnotationLayer
    {
        /// <summary>
        /// Each backing delegate holds only the app's handlers; the engine event is subscribed
        /// once, when the first app handler arrives, and dropped when the last one leaves.
        /// </summary>
        private CalloutContentUpdatingEventHandler _calloutContentUpdating;
        private CalloutLabelUpdatingEventHandler _calloutLabelUpdating;
        private CalloutSeriesSelectingEventHandler _calloutSeriesSelecting;
        private CalloutStyleUpdatingEventHandler _calloutStyleUpdating;

        /// <summary>
        /// Initializes a new instance of the <see cref="CalloutLayer"/> class.
        /// </summary>
        public CalloutLayer() : this(new impl::CalloutLayer())
        {
        }

        /// <summary>
        /// Used when the engine object already exists, so this wrapper sits over it instead of
        /// creating a new engine layer.
        /// </summary>
        internal CalloutLayer(impl::CalloutLayer impl) : base(impl)
        {
        }


        /// <summary>
        /// (Advanced) Controls the number of the significant digits when text is formatted as number for auto callout labels.
        /// </summary>
        /// <seealso cref="UseValueForAutoCalloutLabels"/>
        public int AutoCalloutLabelPrecision
        {
            get
            {
                return this.Implementation.AutoCalloutLabelPrecision;
            }

            set
            {
                this.Implementation.AutoCalloutLabelPrecision = value;
            }
        }

		/// <summary>
        /// Gets or sets the brush to use for callout background.
        /// </summary>
		public Infragistics.Core.Graphics.Brush CalloutBackground
		{
			get
			{
				return Infragistics.Core.APIConverter.Convert(this.Implementation.CalloutBackground);
			}

			set
			{
				this.Implementation.CalloutBackground = Infragistics.Core.APIConverter.Convert(value);
			}
		}

        /// <summary>
        /// Gets or sets the mode used to determine if collision detection should be performed. 
        /// </summary>
        /// <seealso cref="CalloutCollisionMode"/>
        public CalloutCollisionMode CalloutCollisionMode
        {
            get
            {
                return (Infragistics.Controls.Charts.CalloutCollisionMode)this.Implementation.CalloutCollisionMode;
            }

            set
            {
                this.Implementation.CalloutCollisionMode = (Infragistics.Controls.Charts.Implementation.CalloutCollisionMode)value;
            }
        }

        /// <summary>
        /// (Advanced) Gets or sets the number of significant digits used for interpolated values.
        /// </summary>
        /// <seealso cref="IsAutoCalloutBehaviorEnabled"/>
        public int CalloutInterpolatedValuePrecision
        {
            get
            {
                return this.Implementation.CalloutInterpolatedValuePrecision;
            }

            set
            {
                this.Implementation.CalloutInterpolatedValuePrecision = value;
            }
        }

		/// <summary>
        /// Gets or sets the brush to use for callout position leaders.
        /// </summary>
		public Infragistics.Core.Graphics.Brush CalloutLeaderBrush
		{
			get
			{
				return Infragistics.Core.APIConverter.Convert(this.Implementation.CalloutLeaderBrush);
			}

			set
			{
				this.Implementation.CalloutLeaderBrush = Infragistics.Core.APIConverter.Convert(value);
			}
		}

		/// <summary>
        /// Gets or sets the brush to use for callout outline.
        /// </summary>
		public Infragistics.Core.Graphics.Brush CalloutOutline
		{
			get
			{
				return Infragistics.Core.APIConverter.Convert(this.Implementation.CalloutOutline);
			}

			set
			{
				this.Implementation.CalloutOutline = Infragistics.Core.APIConverter.Convert(value);
			}
		}

        /// <summary>
        /// Gets or sets the vertical padding between the bottom edge of the callout background and the text.
        /// </summary>
        public double CalloutPaddingBottom
        {
            get
            {
                return this.Implementation.CalloutPaddingBottom;
            }

            set
            {
                this.Implementation.CalloutPaddingBottom = value;
            }
        }

        /// <summary>
        /// Gets or sets the horizontal padding between the left edge of the callout background and the text.
        /// </summary>
        public double CalloutPaddingLeft
        {
            get
            {
                return this.Implementation.CalloutPaddingLeft;
            }

            set
            {
                this.Implementation.CalloutPaddingLeft = value;
            }
        }

        /// <summary>
        /// Gets or sets the horizontal padding between the right edge of the callout background and the text.
        /// </summary>
        public double CalloutPaddingRight
        {
            get
            {
                return this.Implementation.CalloutPaddingRight;
            }

            set
            {
                this.Implementation.CalloutPaddingRight = value;
            }
        }

        /// <summary>
        /// Gets or sets the vertical padding between the top edge of the callout background and the text.
        /// </summary>
        public double CalloutPaddingTop
        {
            get
            {
                return this.Implementation.CalloutPaddingTop;
            }

            set
            {
                this.Implementation.CalloutPaddingTop = value;
            }
        }

        /// <summary>
        /// Gets or sets the spacing between the callout and the data point.
        /// </summary>
        public double CalloutPositionPadding
        {
            get
            {
                return this.Implementation.CalloutPositionPadding;
            }

            set
            {
                this.Implementation.CalloutPositionPadding = value;
            }
        }

        /// <summary>
        /// Gets or sets the thickness of the callout outline.
        /// </summary>
        public double CalloutStrokeThickness
        {
            get
            {
                return this.Implementation.CalloutStrokeThickness;
            }

            set
            {
                this.Implementation.CalloutStrokeThickness = value;
            }
        }

		/// <summary>
        /// Gets or sets the text color to use for the callout text.
        /// </summary>
		public Infragistics.Core.Graphics.Brush CalloutTextColor
		{
			get
			{
				return Infragistics.Core.APIConverter.Convert(this.Implementation.CalloutTextColor);
			}

			set
			{
				this.Implementation.CalloutTextColor = Infragistics.Core.APIConverter.Convert(value);
			}
		}

        /// <summary>
        /// Gets or sets a value to use as a key for storage of callouts returned from a collision channel, which is a store of calculated values across all callout layers.
        /// </summary>
        public string CollisionChannel
        {
            get
            {
                return this.Implementation.CollisionChannel;
            }

            set
            {
                this.Implementation.CollisionChannel = value;
            }
        }

        /// <summary>
        /// Gets or sets the relative path of each data item to the value to use as the callout content.
        /// </summary>
        public string ContentMemberPath
        {
            get
            {
                return this.Implementation.ContentMemberPath;
            }

            set
            {
                this.Implementation.ContentMemberPath = value;
            }
        }

        /// <summary>
        /// Gets the new or existing <see cref="impl::CalloutLayer"/> instance.
        /// </summary>
        internal new impl::CalloutLayer Implementation 
        {
            get
            {
                // The base class stores the engine object untyped; this cast relies on every
                // constructor passing an engine CalloutLayer.
                return (impl::CalloutLayer)this._implementation;
            }
        }


        /// <summary>
        /// Gets or sets whether the callouts are automatically generated and updated.
        /// </summary>
        public bool IsAutoCalloutBehaviorEnabled
        {
            get
            {
                return this.Implementation.IsAutoCalloutBehaviorEnabled;
            }

            set
            {
                this.Implementation.IsAutoCalloutBehaviorEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the callouts may be offset from their positions.
        /// </summary>
        public bool IsCalloutOffsettingEnabled
        {
            get
            {
                return this.Implementation.IsCalloutOffsettingEnabled;
            }

            set
            {
                this.Implementation.IsCalloutOffsettingEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the callout layer will raise the <see cref="CalloutStyleUpdating"/> event when generating callouts.
        /// </summary>
        public bool IsCustomCalloutStyleEnabled
        {
            get
            {
                return this.Implementation.IsCustomCalloutStyleEnabled;
            }

            set
            {
                this.Implementation.IsCustomCalloutStyleEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets the relative path of each data item to the value to use as a keying value for the callout content. 
        /// </summary>
        public string KeyMemberPath
        {
            get
            {
                return this.Implementation.KeyMemberPath;
            }

            set
            {
                this.Implementation.KeyMemberPath = value;
            }
        }

        /// <summary>
        /// Gets or sets the font family of the text.
        /// </summary>
        public string LabelFontFamily
        {
            get
            {
                // When the engine's text style carries no family, "Verdana" is reported, matching
                // the default the setters pass in.
                return AndroidAPIConverter.GetFontFamily(this.Implementation.TextStyle, "Verdana");
            }

            set
            {
                // The size 11 and Normal style are only fallbacks for a text style that does not
                // exist yet; an existing style keeps its own size and style, and only the family
                // changes.
                this.Implementation.TextStyle = AndroidAPIConverter.SetFontFamily(this.Implementation.TextStyle, value, 11, TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Gets or sets the font size of the text.
        /// </summary>
        public double LabelFontSize
        {
            get
            {
                // The engine keeps the size in pixels, so it is turned back into scaled pixels
                // here; on a screen with a scale factor of 2, an engine size of 22 px reads as 11.
                return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.TextStyle, 11));
            }

            set
            {
                // Turns scaled pixels into device pixels before storing, so setting 11 on a screen
                // with a scale factor of 2 stores 22 px.
                this.Implementation.TextStyle = AndroidAPIConverter.SetFontSize(this.Implementation.TextStyle, 
                    AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Sp, value), "Verdana", TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Sets the font size of the text.
        /// </summary>
        public void SetLabelFontSize(ComplexUnitType unit, double value)
        {
            // Unlike LabelFontSize, the caller picks the unit; the result is still stored in
            // pixels, so reading LabelFontSize afterwards returns the value in scaled pixels.
            this.Implementation.TextStyle = AndroidAPIConverter.SetFontSize(this.Implementation.TextStyle,
                AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", TypefaceStyle.Normal);
        }

        /// <summary>
        /// Gets or sets the font style of the text.
        /// </summary>
        public TypefaceStyle LabelFontStyle
        {
            get
            {
                return AndroidAPIConverter.GetFontStyle(this.Implementation.TextStyle, TypefaceStyle.Normal);
            }

            set
            {
                // Only the style changes when a text style already exists; "Verdana" and 11 fill
                // in for a text style that does not exist yet.
                this.Implementation.TextStyle = AndroidAPIConverter.SetFontStyle(this.Implementation.TextStyle, 
                    value, "Verdana", 11);
            }
        }

        /// <summary>
        /// Gets or sets the relative path of each data item to the value to use as the callout label value.
        /// </summary>
        public string LabelMemberPath
        {
            get
            {
                return this.Implementation.LabelMemberPath;
            }

            set
            {
                this.Implementation.LabelMemberPath = value;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="Series" /> this layer will display annotations onto.
        /// </summary>
        [JsonAPITreatAsRef]
        public Series TargetSeries 
        {
            get
            {
                // Maps the engine series back to the public wrapper that owns it, so the app gets
                // back the same object it set.
                return (Series)((object)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.TargetSeries)); 
            }

            set
            {
                // The public series is unwrapped to its engine object, because the engine only
                // understands its own types.
                this.Implementation.TargetSeries = (impl::Series)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value);
            }
        }

        /// <summary>
        /// Gets or sets whether CalloutLayer with auto callout enabled in absence of categorized data should use values from the actual value members.
        /// </summary>
        public bool UseValueForAutoCalloutLabels
        {
            get
            {
                return this.Implementation.UseValueForAutoCalloutLabels;
            }

            set
            {
                this.Implementation.UseValueForAutoCalloutLabels = value;
            }
        }

        /// <summary>
        /// Gets or sets the relative path of each data item to the value to use as the callout values on an X-Axis.
        /// </summary>
        public string XMemberPath
        {
            get
            {
                return this.Implementation.XMemberPath;
            }

            set
            {
                this.Implementation.XMemberPath = value;
            }
        }

        /// <summary>
        /// Gets or sets the relative path of each data item to the value to use as the callout values on an Y-Axis.
        /// </summary>
        public string YMemberPath
        {
            get
            {
                return this.Implementation.YMemberPath;
            }

            set
            {
                this.Implementation.YMemberPath = value;
            }
        }

        /// <summary>
        /// Invalidates the callout content.  Refreshes any automatic values and causes the <see cref="CalloutLayer.CalloutContentUpdating" qualifyHint="true" /> to potentially raise again.
        /// </summary>
        public void InvalidateCalloutContent()
        {
            this.Implementation.InvalidateCalloutContent();
        }

        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            // The base class reports the properties it owns first; this switch adds only those
            // declared on this layer.
            base.OnImplementation_PropertyChanged(propertyName);

            switch (propertyName)
            {
                // The three font properties are all read from one TextStyle object, so a change to
                // it has to be reported under every name that depends on it.
                case nameof(impl::CalloutLayer.TextStyle):
                    // text style changed, invalidate the font properties
                    OnPropertyChanged(nameof(LabelFontFamily));
                    OnPropertyChanged(nameof(LabelFontSize));
                    OnPropertyChanged(nameof(LabelFontStyle));
                    break;
                case nameof(impl::CalloutLayer.AutoCalloutLabelPrecision):
                case nameof(impl::CalloutLayer.CalloutBackground):
                case nameof(impl::CalloutLayer.CalloutCollisionMode):
                case nameof(impl::CalloutLayer.CalloutInterpolatedValuePrecision):
                case nameof(impl::CalloutLayer.CalloutLeaderBrush):
                case nameof(impl::CalloutLayer.CalloutOutline):
                case nameof(impl::CalloutLayer.CalloutPaddingBottom):
                case nameof(impl::CalloutLayer.CalloutPaddingLeft):
                case nameof(impl::CalloutLayer.CalloutPaddingRight):
                case nameof(impl::CalloutLayer.CalloutPaddingTop):
                case nameof(impl::CalloutLayer.CalloutPositionPadding):
                case nameof(impl::CalloutLayer.CalloutStrokeThickness):
                case nameof(impl::CalloutLayer.CalloutTextColor):
                case nameof(impl::CalloutLayer.CollisionChannel):
                case nameof(impl::CalloutLayer.ContentMemberPath):
                case nameof(impl::CalloutLayer.IsAutoCalloutBehaviorEnabled):
                case nameof(impl::CalloutLayer.IsCalloutOffsettingEnabled):
                case nameof(impl::CalloutLayer.IsCustomCalloutStyleEnabled):
                case nameof(impl::CalloutLayer.KeyMemberPath):
                case nameof(impl::CalloutLayer.LabelMemberPath):
                case nameof(impl::CalloutLayer.TargetSeries):
                case nameof(impl::CalloutLayer.UseValueForAutoCalloutLabels):
                case nameof(impl::CalloutLayer.XMemberPath):
                case nameof(impl::CalloutLayer.YMemberPath):
                    // Listed names are passed on unchanged because the public property has the
                    // same name as the engine property; names not listed here are not reported by
                    // this class.
                    OnPropertyChanged(propertyName);
                    break;
            }
        }
        
        private void OnCalloutContentUpdating(object sender, impl::CalloutContentUpdatingEventArgs args)
        {
            // Swaps the engine args for their public wrapper, so handlers see only public types.
            this.OnCalloutContentUpdating((CalloutContentUpdatingEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(args));
        }

        /// <summary>
        /// Raises the <see cref="CalloutContentUpdating"/> event.
        /// </summary>
        protected virtual void OnCalloutContentUpdating(CalloutContentUpdatingEventArgs e)
        {
            // Copies the delegate to a local first, so a handler removed on another thread between
            // the null check and the call does not cause a null call.
            CalloutContentUpdatingEventHandler handler = this._calloutContentUpdating;
            if (handler != null)
            {
                handler(this, e);
            }
        }

		/// <summary>
        /// Provides a way to directly set the callout content for different items.
        /// </summary>
        public event CalloutContentUpdatingEventHandler CalloutContentUpdating
        {
            add
            {
                CalloutContentUpdatingEventHandler handler = this._calloutContentUpdating;
                this._calloutContentUpdating += value;

                // Hooks the engine only on the change from no handlers to some; a second app
                // handler must not add a second engine subscription, or each engine event would be
                // raised twice.
                if (this._calloutContentUpdating != null && handler == null)
                {
                    // Engine delegates are compared by target and method, so the matching remove
                    // below can detach this instance with a new delegate.
                    this.Implementation.CalloutContentUpdating += new impl::CalloutContentUpdatingEventHandler(OnCalloutContentUpdating);
                }

                ((Charts.Implementation.Series)this.Implementation).OnEventChanged("CalloutContentUpdating");
            }

            remove
            {
                CalloutContentUpdatingEventHandler handler = this._calloutContentUpdating;
                this._calloutContentUpdating -= value;
                
                // Unhooks only when the last app handler is gone; removing a handler that was
                // never added leaves the delegate and the hookup unchanged.
                if (this._calloutContentUpdating == null && handler != null)
                {
                    this.Implementation.CalloutContentUpdating -= new impl::CalloutContentUpdatingEventHandler(OnCalloutContentUpdating);
                }

                ((Charts.Implementation.Series)this.Implementation).OnEventChanged("CalloutContentUpdating");
            }
        }

        private void OnCalloutLabelUpdating(object sender, impl::CalloutLabelUpdatingEventArgs args)
        {
            this.OnCalloutLabelUpdating((CalloutLabelUpdatingEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(args));
        }

        /// <summary>
        /// Raises the <see cref="CalloutLabelUpdating"/> event.
        /// </summary>
        protected virtual void OnCalloutLabelUpdating(CalloutLabelUpdatingEventArgs e)
        {
            CalloutLabelUpdatingEventHandler handler = this._calloutLabelUpdating;
            if (handler != null)
            {
                handler(this, e);
            }
        }

		/// <summary>
        /// Allows one to format the numeric value when an automatic callout is rendered.
        /// </summary>
        public event CalloutLabelUpdatingEventHandler CalloutLabelUpdating
        {
            add
            {
                CalloutLabelUpdatingEventHandler handler = this._calloutLabelUpdating;
                this._calloutLabelUpdating += value;

                if (this._calloutLabelUpdating != null && handler == null)
                {
                    // Same first-subscriber rule as CalloutContentUpdating: a single engine hookup
                    // serves all app handlers.
                    this.Implementation.CalloutLabelUpdating += new impl::CalloutLabelUpdatingEventHandler(OnCalloutLabelUpdating);
                }

                ((Charts.Implementation.Series)this.Implementation).OnEventChanged("CalloutLabelUpdating");
            }

            remove
            {
                CalloutLabelUpdatingEventHandler handler = this._calloutLabelUpdating;
                this._calloutLabelUpdating -= value;
                
                if (this._calloutLabelUpdating == null && handler != null)
                {
                    this.Implementation.CalloutLabelUpdating -= new impl::CalloutLabelUpdatingEventHandler(OnCalloutLabelUpdating);
                }

                ((Charts.Implementation.Series)this.Implementation).OnEventChanged("CalloutLabelUpdating");
            }
        }

        private void OnCalloutSeriesSelecting(object sender, impl::CalloutSeriesSelectingEventArgs args)
        {
            this.OnCalloutSeriesSelecting((CalloutSeriesSelectingEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(args));
        }

        /// <summary>
        /// Raises the <see cref="CalloutSeriesSelecting"/> event.
        /// </summary>
        protected virtual void OnCalloutSeriesSelecting(CalloutSeriesSelectingEventArgs e)
        {
            CalloutSeriesSelectingEventHandler handler = this._calloutSeriesSelecting;
            if (handler != null)
            {
                handler(this, e);
            }
        }

		/// <summary>
        /// Allows one to choose the series whose colors are used for callouts.
        /// </summary>
        public event CalloutSeriesSelectingEventHandler CalloutSeriesSelecting
        {
            add
            {
                CalloutSeriesSelectingEventHandler handler = this._calloutSeriesSelecting;
                this._calloutSeriesSelecting += value;

                if (this._calloutSeriesSelecting != null && handler == null)
                {
                    // Same first-subscriber rule as CalloutContentUpdating: a single engine hookup
                    // serves all app handlers.
                    this.Implementation.CalloutSeriesSelecting += new impl::CalloutSeriesSelectingEventHandler(OnCalloutSeriesSelecting);
                }

                ((Charts.Implementation.Series)this.Implementation).OnEventChanged("CalloutSeriesSelecting");
            }

            remove
            {
                CalloutSeriesSelectingEventHandler handler = this._calloutSeriesSelecting;
                this._calloutSeriesSelecting -= value;
                
                if (this._calloutSeriesSelecting == null && handler != null)
                {
                    this.Implementation.CalloutSeriesSelecting -= new impl::CalloutSeriesSelectingEventHandler(OnCalloutSeriesSelecting);
                }

                ((Charts.Implementation.Series)this.Implementation).OnEventChanged("CalloutSeriesSelecting");
            }
        }

        private void OnCalloutStyleUpdating(object sender, impl::CalloutStyleUpdatingEventArgs args)
        {
            this.OnCalloutStyleUpdating((CalloutStyleUpdatingEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(args));
        }

        /// <summary>
        /// Raises the <see cref="CalloutStyleUpdating"/> event.
        /// </summary>
        protected virtual void OnCalloutStyleUpdating(CalloutStyleUpdatingEventArgs e)
        {
            CalloutStyleUpdatingEventHandler handler = this._calloutStyleUpdating;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Allows one to set the style of each callout.
        /// </summary>
        public event CalloutStyleUpdatingEventHandler CalloutStyleUpdating
        {
            add
            {
                CalloutStyleUpdatingEventHandler handler = this._calloutStyleUpdating;
                this._calloutStyleUpdating += value;

                if (this._calloutStyleUpdating != null && handler == null)
                {
                    // Same first-subscriber rule as CalloutContentUpdating; the engine may also
                    // check IsCustomCalloutStyleEnabled before it raises this event.
                    this.Implementation.CalloutStyleUpdating += new impl::CalloutStyleUpdatingEventHandler(OnCalloutStyleUpdating);
                }

                ((Charts.Implementation.Series)this.Implementation).OnEventChanged("CalloutStyleUpdating");
            }

            remove
            {
                CalloutStyleUpdatingEventHandler handler = this._calloutStyleUpdating;
                this._calloutStyleUpdating -= value;
                
                if (this._calloutStyleUpdating == null && handler != null)
                {
                    this.Implementation.CalloutStyleUpdating -= new impl::CalloutStyleUpdatingEventHandler(OnCalloutStyleUpdating);
                }

                ((Charts.Implementation.Series)this.Implementation).OnEventChanged("CalloutStyleUpdating");
            }
        }
	}
}
