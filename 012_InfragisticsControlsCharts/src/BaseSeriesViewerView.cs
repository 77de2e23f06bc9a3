/*
 * Exposes a chart series viewer as an Android view by forwarding almost every member to a
 * platform-neutral SeriesViewer held in _implementation. Every constructor obtains that object,
 * either passed in or built by the abstract CreateImplementationInstance, and hands it to
 * CtorImpl, which links it back to this view and listens for its property changes. Properties
 * convert on the way through: enums are cast, brushes, rects and points go through APIConverter,
 * and lengths and font sizes pass through AndroidAPIConverter with a unit. Property-change
 * notifications from the implementation are renamed into this class's own property names, and each
 * public event subscribes to the matching implementation event only while it has at least one
 * handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Infragistics.Controls.Charts.Implementation;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Graphics;
using Infragistics.Portable.Runtime;
using Infragistics.Core.Controls.Charts;
using Infragistics.AnimationImpl;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Base class for viewers with series and legends.
    /// </summary>
    public abstract partial class BaseSeriesViewerView : Android.Views.View, Infragistics.Core.Controls.Charts.ILegendOwner, IWidgetExternalObject, System.ComponentModel.INotifyPropertyChanged
    {
        #region Members

        /// <summary>
        /// The wrapped chart object that does the real work; assigned once by CtorImpl during
        /// construction and never replaced, so every forwarding member reads the same instance for
        /// the life of the view.
        /// </summary>
        internal readonly SeriesViewer _implementation;

        /// <summary>
        /// The SyncSettings object whose PropertyChanged event is currently hooked by
        /// OnFlattenedSyncSettingsPropChanged. It is kept so SyncFlattenedSyncSettings can unhook
        /// the old object before hooking a new one; it is null whenever the implementation has no
        /// SyncSettings.
        /// </summary>
        private SyncSettings _flattenedSyncSettings;

		/// <summary>
		/// Backing delegates for the public events below, each holding this wrapper's own handler
		/// list. A field going from null to non-null or back is what triggers subscribing to, or
		/// unsubscribing from, the matching event on the implementation.
		/// </summary>
		private RectChangedEventHandler			_actualWindowRectChanged;
		private ScreenRectChangedEventHandler	_gridAreaRectChanged;
		private RefreshCompletedEventHandler	_refreshCompleted;
		private DataChartCursorEventHandler		_seriesCursorPointerMoved;
		private DataChartPointerEventHandler	_seriesPointerEntered;
		private DataChartPointerEventHandler	_seriesPointerExited;
		private DataChartPointerEventHandler	_seriesPointerMoved;
		private DataChartPointerEventHandler	_seriesPointerPressed;
		private DataChartPointerEventHandler	_seriesPointerReleased;
		private RectChangedEventHandler			_windowRectChanged;
		
		#endregion // Members

        #region Methods

        /// <summary>
        /// Supplies the implementation object for every constructor except the internal one. It is
        /// called from base-class constructors, so an override runs before the derived class's
        /// constructor body and must not depend on fields that body sets.
        /// </summary>
        internal abstract SeriesViewer CreateImplementationInstance();
        #endregion // Methods


        /// <summary>
        /// Gets or sets the internal Name from the Implementation.
        /// </summary>
        public string Name 
        {
            get
            {
                // Reads and writes go straight to the implementation. "Name" is not among the
                // names OnImplementation_PropertyChanged forwards, so a change made on the
                // implementation raises no PropertyChanged on this wrapper.
                return this.Implementation.Name;
            }

            set
            {
                this.Implementation.Name = value;
            }
        }
        #region Constructors

        /// <summary>
        /// Measures the view by the Android rules. The base call is made first, and its result is
        /// then replaced by SetMeasuredDimension using the resolved sizes below.
        /// </summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

            // ResolveSize returns the spec size for an exact spec, the smaller of the two for an
            // at-most spec, and the suggested minimum when unspecified. For example, with a
            // suggested minimum width of 0 and an at-most spec of 500, the width resolves to 0;
            // with an exact spec of 500 it resolves to 500.
            int width = Android.Views.View.ResolveSize(this.SuggestedMinimumWidth, widthMeasureSpec);
            int height = Android.Views.View.ResolveSize(this.SuggestedMinimumHeight, heightMeasureSpec);

            // Replaces the dimensions recorded by the base OnMeasure call, so the resolved width
            // and height are what the layout pass sees.
            base.SetMeasuredDimension(width, height);
        }


        /// <summary>
        /// Used when the implementation already exists: the given object is wrapped as is, and
        /// CreateImplementationInstance is not called.
        /// </summary>
        internal BaseSeriesViewerView(SeriesViewer impl, Context context) : base(context)
        {            
            CtorImpl(ref _implementation, impl);
        }


        /// <summary>
        /// Standard constructor for object hydration.
        /// </summary>
        /// <param name="context">
        /// A Context object to construct the 
        /// object in and attach it to.
        /// </param>
        /// <param name="attrs">An Android IAttributeSet object.</param>
        protected BaseSeriesViewerView(Context context,IAttributeSet attrs) 
            : base(context, attrs)
        {            
            // Inflation path used when the view is declared in a layout; the implementation comes
            // from the virtual factory, which runs before any derived constructor body.
            CtorImpl(ref _implementation, this.CreateImplementationInstance());
        }

        /// <summary>
        /// Standard constructor for object hydration.
        /// This overload is required for derived classes with references.
        /// </summary>
        /// <param name="javaReference">An IntPtr containing the Java reference.</param>
        /// <param name="transfer">A JniHandleOwnership object.</param>
        protected BaseSeriesViewerView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) 
            : base(javaReference, transfer)
        {                        
            // Constructor the Android runtime uses when it rebuilds a managed wrapper for an
            // existing Java object. It still creates a fresh implementation, so any chart state is
            // not carried over from a previous wrapper.
            CtorImpl(ref _implementation, this.CreateImplementationInstance());
        }


        /// <summary>
        /// Standard constructor for object hydration.
        /// </summary>
        /// <param name="context">
        /// A Context object to construct the 
        /// object in and attach it to.
        /// </param>
        /// <param name="attrs">An Android IAttributeSet object.</param>
        /// <param name="defStyle">A default style number to apply.</param>
        protected BaseSeriesViewerView(Context context,IAttributeSet attrs, int defStyle) 
            : base(context,attrs,defStyle)
        {            
            // Same setup as the two-argument inflation constructor, with a default style attribute
            // passed through to the base view.
            CtorImpl(ref _implementation, this.CreateImplementationInstance());
        }


        /// <summary>
        /// Standard constructor for object hydration.
        /// </summary>
        /// <param name="context">
        /// A Context object to construct the 
        /// object in and attach it to.
        /// </param>
        /// <param name="attrs">An Android IAttributeSet object.</param>
        /// <param name="defStyleAttr">An integer representing the default style attributes.</param>
        /// <param name="defStyleRes">An integer representing the default style resources.</param>
        protected BaseSeriesViewerView(Context context,IAttributeSet attrs, int defStyleAttr, int defStyleRes) 
            : base(context,attrs,defStyleAttr, defStyleRes)
        {
            
            // Same setup again, for the base constructor that takes both a style attribute and a
            // style resource.
            CtorImpl(ref _implementation, this.CreateImplementationInstance());
        }

        /// <summary>
        /// Runs once per type before the first instance is created or a static member is used. That
        /// means the registration call below has completed before any constructor reaches CtorImpl.
        /// </summary>
        static BaseSeriesViewerView()
        {
            DataChartExternalObjectRegistration.Init();
        }
        #endregion // Constructors

        #region Properties

        /// <summary>
        /// The implementation enum is cast to the public enum by its numeric value, not by name.
        /// The two enum types therefore have to keep matching numbering; the same rule holds for
        /// every other enum-cast property in this class.
        /// </summary>
        public Infragistics.Controls.Charts.ChartHitTestMode ActualContentHitTestMode
        {
            get
            {
                return  (Infragistics.Controls.Charts.ChartHitTestMode)this.Implementation.ActualContentHitTestMode;
            }
        }

        public double ActualInteractionPixelScalingRatio
        {
            get
            {
                return this.Implementation.ActualInteractionPixelScalingRatio;
            }
        }

        public double ActualPixelScalingRatio
        {
            get
            {
                return this.Implementation.ActualPixelScalingRatio;
            }
        }

        /// <summary>
        /// Read-only: the implementation computes this brush, and the value is converted to the
        /// public brush type each time the property is read.
        /// </summary>
        public Infragistics.Core.Graphics.Brush ActualPlotAreaBorderBrush
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert( this.Implementation.ActualPlotAreaBorderBrush );
            }
        }

        public double ActualWindowPositionHorizontal
        {
            get
            {
                return this.Implementation.ActualWindowPositionHorizontal;
            }
        }

        public double ActualWindowPositionVertical
        {
            get
            {
                return this.Implementation.ActualWindowPositionVertical;
            }
        }

        /// <summary>
        /// Read-only rect in the implementation's window terms, converted to the core Rect type.
        /// Use WindowRect to change the window.
        /// </summary>
        public Infragistics.Core.Rect ActualWindowRect
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert( this.Implementation.ActualWindowRect );
            }
        }

        /// <summary>
        /// A plain boolean forwarded without conversion. A change on the implementation side is
        /// forwarded to PropertyChanged under the same name.
        /// </summary>
        public bool AnimateSeriesWhenAxisRangeChanges
        {
            get
            {
                return this.Implementation.AnimateSeriesWhenAxisRangeChanges;
            }
            set
            {
                this.Implementation.AnimateSeriesWhenAxisRangeChanges = value;
            }
        }


        /// <summary>
        /// Exposed in density-independent pixels. The getter converts the implementation's pixel
        /// value back to Dip, and the setter converts the Dip value to pixels, so the two stay
        /// symmetric for Dip values.
        /// </summary>
        public double AutoMarginHeight
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits( Android.Util.ComplexUnitType.Dip, this.Implementation.AutoMarginHeight );
            }

            set
            {
                this.Implementation.AutoMarginHeight = AndroidAPIConverter.ToPixelUnits( Android.Util.ComplexUnitType.Dip, value );
            }
        }

        /// <summary>
        /// Lets the caller give the value in any Android unit, such as Sp or Px. It is converted to
        /// pixels before being stored, and reading AutoMarginHeight afterwards returns the result
        /// in Dip.
        /// </summary>
        public void SetAutoMarginHeight(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.AutoMarginHeight = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

        /// <summary>
        /// Same Dip-to-pixel round trip as AutoMarginHeight, applied to the automatic horizontal
        /// margin.
        /// </summary>
        public double AutoMarginWidth
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits( Android.Util.ComplexUnitType.Dip, this.Implementation.AutoMarginWidth );
            }

            set
            {
                this.Implementation.AutoMarginWidth = AndroidAPIConverter.ToPixelUnits( Android.Util.ComplexUnitType.Dip, value );
            }
        }

        public void SetAutoMarginWidth(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.AutoMarginWidth = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

        /// <summary>
        /// Stored in pixels on the implementation and exposed in Dip. SetBottomMargin accepts other
        /// units.
        /// </summary>
        public double BottomMargin
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits( Android.Util.ComplexUnitType.Dip, this.Implementation.BottomMargin );
            }

            set
            {
                this.Implementation.BottomMargin = AndroidAPIConverter.ToPixelUnits( Android.Util.ComplexUnitType.Dip, value );
            }
        }

        public void SetBottomMargin(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.BottomMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

        /// <summary>
        /// The setter casts back to the implementation enum by numeric value.
        /// ActualContentHitTestMode is the separate read-only value the implementation resolves.
        /// </summary>
        public Infragistics.Controls.Charts.ChartHitTestMode ContentHitTestMode
        {
            get
            {
                return  (Infragistics.Controls.Charts.ChartHitTestMode)this.Implementation.ContentHitTestMode;
            }
            set
            {
                this.Implementation.ContentHitTestMode = (Infragistics.Controls.Charts.Implementation.ChartHitTestMode)value;
            }
        }

        /// <summary>
        /// Read-only viewport rect converted from the implementation's rect type.
        /// </summary>
        public Infragistics.Core.Rect ContentViewport
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert( this.Implementation.ContentViewport );
            }
        }

        /// <summary>
        /// Both directions go through APIConverter, between the core Point type and the
        /// implementation's point type.
        /// </summary>
        public Infragistics.Core.Point CrosshairPoint
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert( this.Implementation.CrosshairPoint );
            }
            set
            {
                this.Implementation.CrosshairPoint = Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Cast between the core Visibility enum and the portable UI Visibility enum by numeric
        /// value, so both enums must keep the same member numbering.
        /// </summary>
        public Infragistics.Core.Visibility CrosshairVisibility
        {
            get
            {
                return (Infragistics.Core.Visibility)this.Implementation.CrosshairVisibility;
            }
            set
            {
                this.Implementation.CrosshairVisibility = (Infragistics.Portable.Components.UI.Visibility)value;
            }
        }

        /// <summary>
        /// Numeric cast between the public and the implementation InteractionState enums;
        /// RightButtonDefaultInteraction follows the same mapping.
        /// </summary>
        public Infragistics.Controls.InteractionState DefaultInteraction
        {
            get
            {
                return  (Infragistics.Controls.InteractionState)this.Implementation.DefaultInteraction;
            }
            set
            {
                this.Implementation.DefaultInteraction = (Infragistics.Controls.Implementation.InteractionState)value;
            }
        }

        /// <summary>
        /// Read-only flag taken directly from the implementation.
        /// </summary>
        public bool DragCrosshairActivated
        {
            get
            {
                return this.Implementation.DragCrosshairActivated;
            }
        }

        public Infragistics.Core.Rect EffectiveViewport
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert( this.Implementation.EffectiveViewport );
            }
        }

        /// <summary>
        /// An integer passed through unchanged; no unit conversion is applied here, unlike the
        /// margin properties.
        /// </summary>
        public int HighlightingTransitionDuration
        {
            get
            {
                return this.Implementation.HighlightingTransitionDuration;
            }
            set
            {
                this.Implementation.HighlightingTransitionDuration = value;
            }
        }

        /// <summary>
        /// Internal accessor used by every forwarding member. It returns the readonly field set
        /// during construction.
        /// </summary>
        internal Infragistics.Controls.Charts.Implementation.SeriesViewer Implementation
        {
            get
            {
                return _implementation;
            }
        }

        /// <summary>
        /// A ratio with no unit conversion. ActualInteractionPixelScalingRatio is the separate
        /// read-only value the implementation reports.
        /// </summary>
        public double InteractionPixelScalingRatio
        {
            get
            {
                return this.Implementation.InteractionPixelScalingRatio;
            }
            set
            {
                this.Implementation.InteractionPixelScalingRatio = value;
            }
        }

        /// <summary>
        /// Boolean passed through unchanged.
        /// </summary>
        public bool IsAntiAliasingEnabledDuringInteraction
        {
            get
            {
                return this.Implementation.IsAntiAliasingEnabledDuringInteraction;
            }
            set
            {
                this.Implementation.IsAntiAliasingEnabledDuringInteraction = value;
            }
        }

        /// <summary>
        /// Boolean passed through unchanged.
        /// </summary>
        public bool IsPagePanningAllowed
        {
            get
            {
                return this.Implementation.IsPagePanningAllowed;
            }
            set
            {
                this.Implementation.IsPagePanningAllowed = value;
            }
        }

        /// <summary>
        /// Boolean passed through unchanged.
        /// </summary>
        public bool IsSurfaceInteractionDisabled
        {
            get
            {
                return this.Implementation.IsSurfaceInteractionDisabled;
            }
            set
            {
                this.Implementation.IsSurfaceInteractionDisabled = value;
            }
        }

        /// <summary>
        /// Explicit interface member that exposes the wrapped implementation to the widget
        /// utilities. This is how FromExternalObject can map a public wrapper back to its internal
        /// object.
        /// </summary>
        object IWidgetExternalObject.InternalObject
        {
            get { return this.Implementation; }
        }

        public double LeftMargin
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits( Android.Util.ComplexUnitType.Dip, this.Implementation.LeftMargin );
            }

            set
            {
                this.Implementation.LeftMargin = AndroidAPIConverter.ToPixelUnits( Android.Util.ComplexUnitType.Dip, value );
            }
        }

        public void SetLeftMargin(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.LeftMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

        /// <summary>
        /// The getter maps the internal legend to its public wrapper through
        /// WidgetUtilities.ToExternalObject. The setter maps a public legend back to its internal
        /// object through FromExternalObject before storing it.
        /// </summary>
        public Infragistics.Controls.Charts.LegendBase Legend
        {
            get
            {
                return (Infragistics.Controls.Charts.LegendBase)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject( (Infragistics.Controls.Charts.Implementation.LegendBase)this.Implementation.Legend );
            }
            set
            {
                this.Implementation.Legend = (Infragistics.Controls.Charts.Implementation.LegendBase)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject( (Infragistics.Controls.Charts.LegendBase)value );
            }
        }

        /// <summary>
        /// A ratio with no unit conversion. The implementation reports its resolved value through
        /// ActualPixelScalingRatio.
        /// </summary>
        public double PixelScalingRatio
        {
            get
            {
                return this.Implementation.PixelScalingRatio;
            }
            set
            {
                this.Implementation.PixelScalingRatio = value;
            }
        }

        /// <summary>
        /// Brush converted through APIConverter in both directions.
        /// </summary>
        public Infragistics.Core.Graphics.Brush PlotAreaBackground
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert( this.Implementation.PlotAreaBackground );
            }
            set
            {
                this.Implementation.PlotAreaBackground = Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Rect converted through APIConverter in both directions.
        /// </summary>
        public Infragistics.Core.Rect PreviewRect
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert( this.Implementation.PreviewRect );
            }
            set
            {
                this.Implementation.PreviewRect = Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Same numeric enum cast as DefaultInteraction.
        /// </summary>
        public Infragistics.Controls.InteractionState RightButtonDefaultInteraction
        {
            get
            {
                return  (Infragistics.Controls.InteractionState)this.Implementation.RightButtonDefaultInteraction;
            }
            set
            {
                this.Implementation.RightButtonDefaultInteraction = (Infragistics.Controls.Implementation.InteractionState)value;
            }
        }

        /// <summary>
        /// Dip on this side and pixels on the implementation side, as with the other margins.
        /// </summary>
        public double RightMargin
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits( Android.Util.ComplexUnitType.Dip, this.Implementation.RightMargin );
            }

            set
            {
                this.Implementation.RightMargin = AndroidAPIConverter.ToPixelUnits( Android.Util.ComplexUnitType.Dip, value );
            }
        }

        public void SetRightMargin(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.RightMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

        /// <summary>
        /// Read-only: callers change the returned collection rather than replacing it. It is mapped
        /// from the internal SeriesCollection to its public wrapper through ToExternalObject.
        /// </summary>
        public Infragistics.Controls.Charts.SeriesCollection Series
        {
            get
            {
                return (Infragistics.Controls.Charts.SeriesCollection)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject( (Infragistics.Controls.Charts.Implementation.SeriesCollection)this.Implementation.Series );
            }
        }

        /// <summary>
        /// Subtitle text for the series viewer.
        /// </summary>
        public string Subtitle
        {
            get
            {
                // Text is forwarded unchanged; a change on the implementation raises
                // PropertyChanged for "Subtitle".
                return this.Implementation.Subtitle;

            }
            set
            {
                this.Implementation.Subtitle = value;

            }
        }

        /// <summary>
        /// Dip here, pixels on the implementation, like the other margins.
        /// </summary>
        public double SubtitleBottomMargin
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits( Android.Util.ComplexUnitType.Dip, this.Implementation.SubtitleBottomMargin );
            }

            set
            {
                this.Implementation.SubtitleBottomMargin = AndroidAPIConverter.ToPixelUnits( Android.Util.ComplexUnitType.Dip, value );
            }
        }

        public void SetSubtitleBottomMargin(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.SubtitleBottomMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

        /// <summary>
        /// Font family for the subtitle text.
        /// </summary>
        public string SubtitleFontFamily
        {
            get
            {
                // Font family, size and style all live in the single SubtitleTextStyle object. The
                // getter passes "Verdana" as the fallback family that is handed to GetFontFamily.
                return AndroidAPIConverter.GetFontFamily( this.Implementation.SubtitleTextStyle, @"Verdana" );

            }
            set
            {
                // Rebuilds SubtitleTextStyle from the current style and the new family. The value
                // 11 and Normal are passed as the size and style to use alongside the family.
                this.Implementation.SubtitleTextStyle = AndroidAPIConverter.SetFontFamily( this.Implementation.SubtitleTextStyle, value, 11, TypefaceStyle.Normal );
            }
        }

        public double SubtitleFontSize
        {
            get
            {
                // The size read from SubtitleTextStyle, with 11 passed as its default, is
                // converted from pixels to Sp. Scaled-pixel units make the public value follow the
                // user's font-scale setting.
                return AndroidAPIConverter.FromPixelUnits( Android.Util.ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize( this.Implementation.SubtitleTextStyle, 11 ) );
            }

            set
            {
                // Converts the Sp value to pixels and writes a new style object back. "Verdana"
                // and Normal are passed as the family and style for the rebuilt style.
                this.Implementation.SubtitleTextStyle = AndroidAPIConverter.SetFontSize( this.Implementation.SubtitleTextStyle, AndroidAPIConverter.ToPixelUnits( Android.Util.ComplexUnitType.Sp, value ), @"Verdana", TypefaceStyle.Normal );
            }
        }

        /// <summary>
        /// Same as the SubtitleFontSize setter, but the caller chooses the unit that is converted
        /// to pixels.
        /// </summary>
        public void SetSubtitleFontSize(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.SubtitleTextStyle = AndroidAPIConverter.SetFontSize( this.Implementation.SubtitleTextStyle, AndroidAPIConverter.ToPixelUnits( unit, value ), @"Verdana", TypefaceStyle.Normal );
        }

        /// <summary>
        /// Font style for the subtitle text.
        /// </summary>
        public Android.Graphics.TypefaceStyle SubtitleFontStyle
        {
            get
            {
                // Style read from the shared text style, with Normal passed as the fallback.
                return AndroidAPIConverter.GetFontStyle( this.Implementation.SubtitleTextStyle, TypefaceStyle.Normal );

            }
            set
            {
                // Rebuilds the text style with the new typeface style; "Verdana" and 11 are passed
                // as family and size. Any change to SubtitleTextStyle comes back as three
                // notifications: family, size and style.
                this.Implementation.SubtitleTextStyle = AndroidAPIConverter.SetFontStyle( this.Implementation.SubtitleTextStyle, value, @"Verdana", 11 );
            }
        }

        /// <summary>
        /// Cast between the core and the portable HorizontalAlignment enums by numeric value.
        /// </summary>
        public Infragistics.Core.HorizontalAlignment SubtitleHorizontalAlignment
        {
            get
            {
                return (Infragistics.Core.HorizontalAlignment)this.Implementation.SubtitleHorizontalAlignment;
            }
            set
            {
                this.Implementation.SubtitleHorizontalAlignment = (Infragistics.Portable.Components.UI.HorizontalAlignment)value;
            }
        }

        public double SubtitleLeftMargin
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits( Android.Util.ComplexUnitType.Dip, this.Implementation.SubtitleLeftMargin );
            }

            set
            {
                this.Implementation.SubtitleLeftMargin = AndroidAPIConverter.ToPixelUnits( Android.Util.ComplexUnitType.Dip, value );
            }
        }

        public void SetSubtitleLeftMargin(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.SubtitleLeftMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

        public double SubtitleRightMargin
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits( Android.Util.ComplexUnitType.Dip, this.Implementation.SubtitleRightMargin );
            }

            set
            {
                this.Implementation.SubtitleRightMargin = AndroidAPIConverter.ToPixelUnits( Android.Util.ComplexUnitType.Dip, value );
            }
        }

        public void SetSubtitleRightMargin(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.SubtitleRightMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

		/// <summary>
		/// Brush converted through APIConverter in both directions.
		/// </summary>
		public Infragistics.Core.Graphics.Brush SubtitleTextColor
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert( this.Implementation.SubtitleTextColor );
            }
            set
            {
                this.Implementation.SubtitleTextColor = Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Dip here, pixels on the implementation.
        /// </summary>
        public double SubtitleTopMargin
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits( Android.Util.ComplexUnitType.Dip, this.Implementation.SubtitleTopMargin );
            }

            set
            {
                this.Implementation.SubtitleTopMargin = AndroidAPIConverter.ToPixelUnits( Android.Util.ComplexUnitType.Dip, value );
            }
        }

        public void SetSubtitleTopMargin(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.SubtitleTopMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

        /// <summary>
        /// The setter casts to Infragistics.Controls.ViewerSurfaceUsage, a type distinct from the
        /// public Charts enum, so both need matching numbering.
        /// </summary>
        public Infragistics.Controls.Charts.ViewerSurfaceUsage SurfaceUsage
        {
            get
            {
                return  (Infragistics.Controls.Charts.ViewerSurfaceUsage)this.Implementation.SurfaceUsage;
            }
            set
            {
                this.Implementation.SurfaceUsage = (Infragistics.Controls.ViewerSurfaceUsage)value;
            }
        }

        /// <summary>
        /// String passed through unchanged.
        /// </summary>
        public string SyncChannel
        {
            get
            {
                return this.Implementation.SyncChannel;

            }
            set
            {
                this.Implementation.SyncChannel = value;

            }
        }

        /// <summary>
        /// When the implementation has no SyncSettings the getter reports true. Writes go through
        /// LazySyncSettings, while reads use SyncSettings.
        /// </summary>
        public bool SynchronizeHorizontally
        {
            get
            {
                // The null-conditional read and the ?? operator give true whenever SyncSettings is
                // null, so a fresh viewer reports synchronization as on.
                return this.Implementation.SyncSettings?.SynchronizeHorizontally ?? true;

            }
            set
            {
                 // Writes go through LazySyncSettings rather than SyncSettings. Any change of the
                 // SyncSettings object is then picked up by the "SyncSettings" case in
                 // OnImplementation_PropertyChanged, which rehooks the new object.
                 this.Implementation.LazySyncSettings.SynchronizeHorizontally = value;

            }
        }

        public bool SynchronizeVertically
        {
            get
            {
                // Same fallback as SynchronizeHorizontally: true when no SyncSettings object
                // exists.
                return this.Implementation.SyncSettings?.SynchronizeVertically ?? true;

            }
            set
            {
                 // Written through LazySyncSettings, like SynchronizeHorizontally.
                 this.Implementation.LazySyncSettings.SynchronizeVertically = value;

            }
        }

        /// <summary>
        /// Main title text for the series viewer.
        /// </summary>
        [Infragistics.Portable.Runtime.TSWidgetMemberName("chartTitle")]
        public string Title
        {
            // Forwarded unchanged. The attribute on this property gives it a different member name
            // outside this class, but change notifications here still use "Title".
            get
            {
                return this.Implementation.Title;
            }
            set
            {
                this.Implementation.Title = value;
            }
        }

        /// <summary>
        /// Dip here, pixels on the implementation.
        /// </summary>
        public double TitleBottomMargin
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits( Android.Util.ComplexUnitType.Dip, this.Implementation.TitleBottomMargin );
            }

            set
            {
                this.Implementation.TitleBottomMargin = AndroidAPIConverter.ToPixelUnits( Android.Util.ComplexUnitType.Dip, value );
            }
        }

        public void SetTitleBottomMargin(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.TitleBottomMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

        /// <summary>
        /// Font family for the title text.
        /// </summary>
        public string TitleFontFamily
        {
            get
            {
                // All three title font properties share TitleTextStyle; "Verdana" is the fallback
                // family passed to the getter.
                return AndroidAPIConverter.GetFontFamily( this.Implementation.TitleTextStyle, @"Verdana" );

            }
            set
            {
                // Rebuilds TitleTextStyle with the new family, passing 16 and Normal as the size
                // and style, where the subtitle uses 11.
                this.Implementation.TitleTextStyle = AndroidAPIConverter.SetFontFamily( this.Implementation.TitleTextStyle, value, 16, TypefaceStyle.Normal );
            }
        }

        public double TitleFontSize
        {
            get
            {
                // The pixel size read from TitleTextStyle, with 16 passed as its default, is
                // converted to Sp.
                return AndroidAPIConverter.FromPixelUnits( Android.Util.ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize( this.Implementation.TitleTextStyle, 16 ) );
            }

            set
            {
                // Converts the Sp value to pixels and stores a rebuilt TitleTextStyle; "Verdana"
                // and Normal are passed as family and style.
                this.Implementation.TitleTextStyle = AndroidAPIConverter.SetFontSize( this.Implementation.TitleTextStyle, AndroidAPIConverter.ToPixelUnits( Android.Util.ComplexUnitType.Sp, value ), @"Verdana", TypefaceStyle.Normal );
            }
        }

        /// <summary>
        /// Like the TitleFontSize setter, but the caller chooses the unit that is converted to
        /// pixels.
        /// </summary>
        public void SetTitleFontSize(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.TitleTextStyle = AndroidAPIConverter.SetFontSize( this.Implementation.TitleTextStyle, AndroidAPIConverter.ToPixelUnits( unit, value ), @"Verdana", TypefaceStyle.Normal );
        }

        /// <summary>
        /// Font style for the title text.
        /// </summary>
        public Android.Graphics.TypefaceStyle TitleFontStyle
        {
            get
            {
                // Style read from TitleTextStyle, with Normal as the fallback.
                return AndroidAPIConverter.GetFontStyle( this.Implementation.TitleTextStyle, TypefaceStyle.Normal );

            }
            set
            {
                // Stores a rebuilt title style, passing "Verdana" and 16 for the family and size.
                // A change to TitleTextStyle is reported as three notifications.
                this.Implementation.TitleTextStyle = AndroidAPIConverter.SetFontStyle( this.Implementation.TitleTextStyle, value, @"Verdana", 16 );
            }
        }

        /// <summary>
        /// Numeric cast between the core and the portable HorizontalAlignment enums.
        /// </summary>
        public Infragistics.Core.HorizontalAlignment TitleHorizontalAlignment
        {
            get
            {
                return (Infragistics.Core.HorizontalAlignment)this.Implementation.TitleHorizontalAlignment;
            }
            set
            {
                this.Implementation.TitleHorizontalAlignment = (Infragistics.Portable.Components.UI.HorizontalAlignment)value;
            }
        }

        /// <summary>
        /// Dip here, pixels on the implementation.
        /// </summary>
        public double TitleLeftMargin
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits( Android.Util.ComplexUnitType.Dip, this.Implementation.TitleLeftMargin );
            }

            set
            {
                this.Implementation.TitleLeftMargin = AndroidAPIConverter.ToPixelUnits( Android.Util.ComplexUnitType.Dip, value );
            }
        }

        public void SetTitleLeftMargin(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.TitleLeftMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

        public double TitleRightMargin
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits( Android.Util.ComplexUnitType.Dip, this.Implementation.TitleRightMargin );
            }

            set
            {
                this.Implementation.TitleRightMargin = AndroidAPIConverter.ToPixelUnits( Android.Util.ComplexUnitType.Dip, value );
            }
        }

        public void SetTitleRightMargin(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.TitleRightMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

		/// <summary>
		/// Brush converted through APIConverter in both directions.
		/// </summary>
		public Infragistics.Core.Graphics.Brush TitleTextColor
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert( this.Implementation.TitleTextColor );
            }
            set
            {
                this.Implementation.TitleTextColor = Infragistics.Core.APIConverter.Convert(value);
            }
        }

        public double TitleTopMargin
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits( Android.Util.ComplexUnitType.Dip, this.Implementation.TitleTopMargin );
            }

            set
            {
                this.Implementation.TitleTopMargin = AndroidAPIConverter.ToPixelUnits( Android.Util.ComplexUnitType.Dip, value );
            }
        }

        public void SetTitleTopMargin(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.TitleTopMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

		/// <summary>
		/// Uses the core Color type rather than Brush, converted through APIConverter in both
		/// directions.
		/// </summary>
		public Infragistics.Core.Graphics.Color ToolTipBackgroundColor
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert( this.Implementation.ToolTipBackgroundColor );
            }
            set
            {
                this.Implementation.ToolTipBackgroundColor = Infragistics.Core.APIConverter.Convert(value);
            }
        }

		public Infragistics.Core.Graphics.Color ToolTipBorderColor
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert( this.Implementation.ToolTipBorderColor );
            }
            set
            {
                this.Implementation.ToolTipBorderColor = Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// A thickness stored in pixels and exposed in Dip; SetToolTipBorderThickness accepts other
        /// units.
        /// </summary>
        public double ToolTipBorderThickness
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits( Android.Util.ComplexUnitType.Dip, this.Implementation.ToolTipBorderThickness );
            }

            set
            {
                this.Implementation.ToolTipBorderThickness = AndroidAPIConverter.ToPixelUnits( Android.Util.ComplexUnitType.Dip, value );
            }
        }

        public void SetToolTipBorderThickness(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.ToolTipBorderThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

        /// <summary>
        /// Dip here, pixels on the implementation.
        /// </summary>
        public double TopMargin
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits( Android.Util.ComplexUnitType.Dip, this.Implementation.TopMargin );
            }

            set
            {
                this.Implementation.TopMargin = AndroidAPIConverter.ToPixelUnits( Android.Util.ComplexUnitType.Dip, value );
            }
        }

        public void SetTopMargin(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.TopMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

        /// <summary>
        /// Read-only rect converted from the implementation.
        /// </summary>
        public Infragistics.Core.Rect ViewportRect
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert( this.Implementation.ViewportRect );
            }
        }
        /// <summary>
        /// A double passed through unchanged; ActualWindowPositionHorizontal is the read-only value
        /// the implementation reports.
        /// </summary>
        public double WindowPositionHorizontal
        {
            get
            {
                return this.Implementation.WindowPositionHorizontal;
            }
            set
            {
                this.Implementation.WindowPositionHorizontal = value;
            }
        }

        public double WindowPositionVertical
        {
            get
            {
                return this.Implementation.WindowPositionVertical;
            }
            set
            {
                this.Implementation.WindowPositionVertical = value;
            }
        }

        /// <summary>
        /// Rect converted through APIConverter in both directions. Changes come back both through
        /// PropertyChanged and through the WindowRectChanged event when it has handlers.
        /// </summary>
        public Infragistics.Core.Rect WindowRect
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert( this.Implementation.WindowRect );
            }
            set
            {
                this.Implementation.WindowRect = Infragistics.Core.APIConverter.Convert(value);
            }
        }


        /// <summary>
        /// A double passed through unchanged, with no unit conversion.
        /// </summary>
        public double WindowRectMinWidth 
        { 
            get
            {
                return this.Implementation.WindowRectMinWidth;
            }
            set
            {
                this.Implementation.WindowRectMinWidth = value;
            }
        }

        /// <summary>
        /// Numeric cast between the public and the implementation WindowResponse enums.
        /// </summary>
        public Infragistics.Controls.Charts.WindowResponse WindowResponse
        {
            get
            {
                return  (Infragistics.Controls.Charts.WindowResponse)this.Implementation.WindowResponse;
            }
            set
            {
                this.Implementation.WindowResponse = (Infragistics.Controls.Charts.Implementation.WindowResponse)value;
            }
        }
        #endregion // Properties

        #region Methods

        /// <summary>
        /// Shared setup for every constructor. It stores the implementation into the readonly field
        /// through a ref parameter, which is allowed only inside a constructor, so this method must
        /// only be called from one. It links back, hooks SyncSettings and listens for property
        /// changes.
        /// </summary>
        private void CtorImpl(ref SeriesViewer implMember, SeriesViewer implValue )
        {
            implMember = implValue;
            // Gives the implementation a reference to this view, so its ExternalObject leads back
            // to the same wrapper that InternalObject exposes.
            implMember.ExternalObject = this;
            // Hooks whatever SyncSettings the new implementation already has. This makes
            // SynchronizeHorizontally and SynchronizeVertically change notifications work from the
            // start.
            this.SyncFlattenedSyncSettings(false);

            // The explicit cast requires SeriesViewer to implement INotifyPropertyChanged. Every
            // later property notification on this wrapper starts from the handler attached here.
            INotifyPropertyChanged implProp = (INotifyPropertyChanged)implMember;
            if (implProp != null)
                implProp.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.OnImplementation_PropertyChangedImpl);
        }

        /// <summary>
        /// Forwarded with no work done in this wrapper.
        /// </summary>
        public void Flush()
        {
            this.Implementation.Flush();
        }



        /// <summary>
        /// Scale factors come straight from the implementation.
        /// </summary>
        public double GetActualWindowScaleHorizontal()
        {
            return this.Implementation.GetActualWindowScaleHorizontal();
        }

        public double GetActualWindowScaleVertical()
        {
            return this.Implementation.GetActualWindowScaleVertical();
        }


        /// <summary>
        /// Hidden from editor completion but still public. The index is passed through unchanged
        /// and the resulting brush is converted to the core type.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Infragistics.Core.Graphics.Brush GetMarkerBrushByIndex(int index)
        {
            return Infragistics.Core.APIConverter.Convert( this.Implementation.GetMarkerBrushByIndex(index) );
        }

        /// <summary>
        /// Same as GetMarkerBrushByIndex, for the marker outline brush.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Infragistics.Core.Graphics.Brush GetMarkerOutlineByIndex(int index)
        {
            return Infragistics.Core.APIConverter.Convert( this.Implementation.GetMarkerOutlineByIndex(index) );
        }

        /// <summary>
        /// Forwarded to the implementation.
        /// </summary>
        public void HideToolTip()
        {
            this.Implementation.HideToolTip();
        }


        /// <summary>
        /// The zoom queries are answered entirely by the implementation.
        /// </summary>
        public bool IsZoomingEnabled()
        {
            return this.Implementation.IsZoomingEnabled();
        }

        public bool IsZoomingHorizontallyEnabled()
        {
            return this.Implementation.IsZoomingHorizontallyEnabled();
        }

        public bool IsZoomingVerticallyEnabled()
        {
            return this.Implementation.IsZoomingVerticallyEnabled();
        }

        /// <summary>
        /// Lets code outside the chart report data changes: the source object and indexes are
        /// passed through untouched, and this wrapper keeps no state about them.
        /// </summary>
        public void NotifyClearItems(object source_)
        {
            this.Implementation.NotifyClearItems(source_);
        }

        /// <summary>
        /// Forwards an insertion at the given index, with the new item, to the implementation.
        /// </summary>
        public void NotifyInsertItem(object source_, int index, object newItem)
        {
            this.Implementation.NotifyInsertItem(source_, index, newItem);
        }

        /// <summary>
        /// Forwards a removal at the given index, with the old item, to the implementation.
        /// </summary>
        public void NotifyRemoveItem(object source_, int index, object oldItem)
        {
            this.Implementation.NotifyRemoveItem(source_, index, oldItem);
        }

        /// <summary>
        /// Forwards a replacement at the given index, with both the old and new items, to the
        /// implementation.
        /// </summary>
        public void NotifySetItem(object source_, int index, object oldItem, object newItem)
        {
            this.Implementation.NotifySetItem(source_, index, oldItem, newItem);
        }

        /// <summary>
        /// Adapter from the standard event signature to the name-only virtual method, so derived
        /// classes override the string version.
        /// </summary>
        private void OnImplementation_PropertyChangedImpl(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.OnImplementation_PropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Translates implementation property names into this wrapper's names. Derived views can
        /// override it to add their own names and are expected to call this base method for the
        /// rest.
        /// </summary>
        internal virtual void OnImplementation_PropertyChanged(string propertyName)
        {
            // A null or empty name means "everything may have changed". SyncSettings is resynced
            // in case the object was replaced, and an empty name is raised again so listeners
            // refresh all properties.
            if (string.IsNullOrEmpty(propertyName))
            {
                this.SyncFlattenedSyncSettings(false);
                this.OnPropertyChanged(string.Empty);
            }
            else switch (propertyName)
            {
                // The wrapper has no SubtitleTextStyle property; the one style object backs three
                // public properties. A change to it is therefore reported as all three.
                case @"SubtitleTextStyle":
                    this.OnPropertyChanged(@"SubtitleFontFamily");
                    this.OnPropertyChanged(@"SubtitleFontSize");
                    this.OnPropertyChanged(@"SubtitleFontStyle");
                    break;

                // The SyncSettings object itself may have been replaced. It is rehooked before the
                // two notifications, so later changes inside the new object are also forwarded.
                case @"SyncSettings":
                    this.SyncFlattenedSyncSettings(false);
                    this.OnPropertyChanged(@"SynchronizeVertically");
                    this.OnPropertyChanged(@"SynchronizeHorizontally");
                    break;

                // For example, a TitleTextStyle change raises TitleFontFamily, TitleFontSize and
                // TitleFontStyle, in that order.
                case @"TitleTextStyle":
                    this.OnPropertyChanged(@"TitleFontFamily");
                    this.OnPropertyChanged(@"TitleFontSize");
                    this.OnPropertyChanged(@"TitleFontStyle");
                    break;

                // Names whose public property has the same name are passed on unchanged. Any name
                // not in this switch, such as Name, raises nothing on this wrapper.
                case @"ActualContentHitTestMode":
                case @"ActualInteractionPixelScalingRatio":
                case @"ActualPixelScalingRatio":
                case @"ActualPlotAreaBorderBrush":
                case @"ActualWindowPositionHorizontal":
                case @"ActualWindowPositionVertical":
                case @"ActualWindowRect":
                case @"AnimateSeriesWhenAxisRangeChanges":
                case @"AutoMarginHeight":
                case @"AutoMarginWidth":
                case @"BottomMargin":
                case @"ContentHitTestMode":
                case @"ContentViewport":
                case @"CrosshairPoint":
                case @"CrosshairVisibility":
                case @"DefaultInteraction":
                case @"DragCrosshairActivated":
                case @"EffectiveViewport":
                case @"HighlightingTransitionDuration":
                case @"InteractionPixelScalingRatio":
                case @"IsAntiAliasingEnabledDuringInteraction":
                case @"IsPagePanningAllowed":
                case @"IsSurfaceInteractionDisabled":
                case @"LeftMargin":
                case @"Legend":
                case @"PixelScalingRatio":
                case @"PlotAreaBackground":
                case @"PreviewRect":
                case @"RightButtonDefaultInteraction":
                case @"RightMargin":
                case @"Series":
                case @"Subtitle":
                case @"SubtitleBottomMargin":
                case @"SubtitleHorizontalAlignment":
                case @"SubtitleLeftMargin":
                case @"SubtitleRightMargin":
                case @"SubtitleTextColor":
                case @"SubtitleTopMargin":
                case @"SurfaceUsage":
                case @"SyncChannel":
                case @"Title":
                case @"TitleBottomMargin":
                case @"TitleHorizontalAlignment":
                case @"TitleLeftMargin":
                case @"TitleRightMargin":
                case @"TitleTextColor":
                case @"TitleTopMargin":
                case @"ToolTipBackgroundColor":
                case @"ToolTipBorderColor":
                case @"ToolTipBorderThickness":
                case @"TopMargin":
                case @"ViewportRect":
                case @"WindowPositionHorizontal":
                case @"WindowPositionVertical":
                case @"WindowRect":
                case @"WindowRectMinWidth":
                case @"WindowResponse":
                    this.OnPropertyChanged(propertyName);
                    break;
            }
        }

        /// <summary>
        /// Raises PropertyChanged with the given name; an empty string is passed through as is.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The delegate is read once into a local, so the null check and the call both see the
            // same handler list.
            System.ComponentModel.PropertyChangedEventHandler h = this.PropertyChanged;

            if (h != null)
                h(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Forwarded to the implementation.
        /// </summary>
        public void ResetZoom()
        {
            this.Implementation.ResetZoom();
        }

        /// <summary>
        /// Forwarded to the implementation.
        /// </summary>
        public bool ShouldAddAutoMargins()
        {
            return this.Implementation.ShouldAddAutoMargins();
        }

        /// <summary>
        /// Fires when a value inside the hooked SyncSettings object changes. Only the two
        /// synchronize flags are forwarded, under the same names as the wrapper's properties.
        /// </summary>
        private void OnFlattenedSyncSettingsPropChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case @"SynchronizeHorizontally":
                    this.OnPropertyChanged(@"SynchronizeHorizontally");
                    break;

                case @"SynchronizeVertically":
                    this.OnPropertyChanged(@"SynchronizeVertically");
                    break;
            }
        }

        /// <summary>
        /// Keeps _flattenedSyncSettings pointing at the implementation's current SyncSettings, with
        /// its PropertyChanged event hooked. Passing true unhooks whatever is hooked and leaves
        /// nothing hooked.
        /// </summary>
        private void SyncFlattenedSyncSettings(bool forceUnhook)
        {
            SyncSettings oldSetting = this._flattenedSyncSettings;
            // When unhooking is forced the target is null, so the old object is released even if
            // the implementation still holds it.
            SyncSettings newSetting = forceUnhook ? null : this.Implementation.SyncSettings;

            // If the object has not changed nothing happens, which prevents hooking the same
            // object twice. For example, two full-refresh notifications in a row leave exactly one
            // subscription.
            if (oldSetting == newSetting)
                return;

            // Old handler removed before the field changes. If object A is replaced by B, A stops
            // forwarding and B starts.
            INotifyPropertyChanged oldNotifier = oldSetting;
            if (oldNotifier != null)
                oldNotifier.PropertyChanged -= this.OnFlattenedSyncSettingsPropChanged;

            this._flattenedSyncSettings = newSetting;

            // SyncSettings is used as an INotifyPropertyChanged, so the handler receives its named
            // property changes.
            INotifyPropertyChanged newNotifier = newSetting;
            if (newNotifier != null)
                newNotifier.PropertyChanged += this.OnFlattenedSyncSettingsPropChanged;
        }

        /// <summary>
        /// Forwarded to the implementation.
        /// </summary>
        public bool UseFixedAspectZoom()
        {
            return this.Implementation.UseFixedAspectZoom();
        }
        #endregion // Methods


        #region Events

        #region ActualWindowRectChanged

		/// <summary>
		/// Handler attached to the implementation's event. It maps the internal event args to their
		/// public wrapper with ToExternalObject and raises this view's event through the virtual
		/// method.
		/// </summary>
		private void OnActualWindowRectChanged(object sender,Infragistics.Portable.RectChangedEventArgs e)
		{
			this.OnActualWindowRectChanged( (RectChangedEventArgs)WidgetUtilities.ToExternalObject( e ) );
		}


		/// <summary>
		/// Raises the ActualWindowRectChanged event.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnActualWindowRectChanged(RectChangedEventArgs e)
		{
			// A snapshot of the handler list, so a handler removed during raising does not leave a
			// null delegate to call.
			RectChangedEventHandler h = _actualWindowRectChanged;

			if (h != null)
				h(this, e);
		}

		/// <summary>
		/// Event fired when ActualWindowRect has changed.
		/// </summary>
		public event RectChangedEventHandler ActualWindowRectChanged
		{
			// Adding a handler combines it into the local list. The implementation is only
			// subscribed when the list goes from empty to non-empty, so the bridge handler is
			// attached at most once.
			add
			{
				RectChangedEventHandler old = _actualWindowRectChanged;
				_actualWindowRectChanged = (RectChangedEventHandler)System.Delegate.Combine(_actualWindowRectChanged, value);

				// For example, the first handler added has old null and new non-null, so the
				// bridge subscribes. A second handler finds old already non-null and adds nothing
				// to the implementation.
				if (_actualWindowRectChanged != null && old == null)
				    this.Implementation.ActualWindowRectChanged += new Infragistics.Portable.RectChangedEventHandler(this.OnActualWindowRectChanged);

				// Called on every add, even when the implementation subscription did not change,
				// so the implementation hears about each change to the handler count.
				this.Implementation.OnEventChanged("ActualWindowRectChanged");
			}
			// Removal mirrors add: the implementation is unsubscribed only when the last handler
			// goes. A new delegate instance still matches the one attached, because delegate
			// equality compares target and method.
			remove
			{
				RectChangedEventHandler old = _actualWindowRectChanged;
				_actualWindowRectChanged = (RectChangedEventHandler)System.Delegate.Remove(_actualWindowRectChanged, value);
				// Removing a handler that was never added leaves the list as it was, so old and
				// new are equal and the implementation subscription is untouched.
				if (_actualWindowRectChanged == null && old != null)
					this.Implementation.ActualWindowRectChanged -= new Infragistics.Portable.RectChangedEventHandler(this.OnActualWindowRectChanged);

				// Like add, this runs on every remove, whether or not the subscription changed.
				this.Implementation.OnEventChanged("ActualWindowRectChanged");
			}
		}

		#endregion // ActualWindowRectChanged


		#region GridAreaRectChanged

		/// <summary>
		/// Converts the portable screen-rect args to the public args type before raising
		/// GridAreaRectChanged.
		/// </summary>
		private void OnGridAreaRectChanged(object sender,Infragistics.Portable.ScreenRectChangedEventArgs e)
		{
			this.OnGridAreaRectChanged( (ScreenRectChangedEventArgs)WidgetUtilities.ToExternalObject( e ) );
		}


		/// <summary>
		/// Raises the GridAreaRectChanged event.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnGridAreaRectChanged(ScreenRectChangedEventArgs e)
		{
			ScreenRectChangedEventHandler h = _gridAreaRectChanged;

			if (h != null)
				h(this, e);
		}

		/// <summary>
		/// Event fired when GridAreaRect has changed.
		/// </summary>
		public event ScreenRectChangedEventHandler GridAreaRectChanged
		{
			// Same lazy pattern as ActualWindowRectChanged: subscribe when the first handler is
			// added, unsubscribe when the last is removed, and report each change by name.
			add
			{
				ScreenRectChangedEventHandler old = _gridAreaRectChanged;
				_gridAreaRectChanged = (ScreenRectChangedEventHandler)System.Delegate.Combine(_gridAreaRectChanged, value);

				if (_gridAreaRectChanged != null && old == null)
				    this.Implementation.GridAreaRectChanged += new Infragistics.Portable.ScreenRectChangedEventHandler(this.OnGridAreaRectChanged);

				this.Implementation.OnEventChanged("GridAreaRectChanged");
			}
			remove
			{
				ScreenRectChangedEventHandler old = _gridAreaRectChanged;
				_gridAreaRectChanged = (ScreenRectChangedEventHandler)System.Delegate.Remove(_gridAreaRectChanged, value);
				if (_gridAreaRectChanged == null && old != null)
					this.Implementation.GridAreaRectChanged -= new Infragistics.Portable.ScreenRectChangedEventHandler(this.OnGridAreaRectChanged);

				this.Implementation.OnEventChanged("GridAreaRectChanged");
			}
		}

		#endregion // GridAreaRectChanged

		/// <summary>
		/// Event signaled when a property value changes.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		#region RefreshCompleted

		/// <summary>
		/// The plain EventArgs are passed through with no conversion, unlike the other bridged
		/// events.
		/// </summary>
		private void OnRefreshCompleted(object sender, System.EventArgs e) 
		{
			this.OnRefreshCompleted(e);
		}

		/// <summary>
		/// Raises the RefreshCompleted event.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnRefreshCompleted(System.EventArgs e)
		{
			// Snapshot the handler list, then invoke it if it is not empty.
			RefreshCompletedEventHandler h = this._refreshCompleted;
			if (h != null)
				h(this, e);
		}

		/// <summary>
		/// Event fired when DataSource has been refreshed and final series properties such as ActualTitle have been set.
		/// </summary>
		public event Infragistics.Controls.Charts.RefreshCompletedEventHandler RefreshCompleted
		{
			// Subscribes to the implementation's RefreshCompleted only while this wrapper has
			// handlers; each add and remove is reported through OnEventChanged.
			add
			{
				Infragistics.Controls.Charts.RefreshCompletedEventHandler old = _refreshCompleted;
				_refreshCompleted = (Infragistics.Controls.Charts.RefreshCompletedEventHandler)System.Delegate.Combine(_refreshCompleted, value);
				if (_refreshCompleted != null && old == null)
					this.Implementation.RefreshCompleted += new Infragistics.Controls.Charts.Implementation.RefreshCompletedEventHandler(this.OnRefreshCompleted);

				this.Implementation.OnEventChanged("RefreshCompleted");
			}
			remove
			{
				Infragistics.Controls.Charts.RefreshCompletedEventHandler old = _refreshCompleted;
				_refreshCompleted = (Infragistics.Controls.Charts.RefreshCompletedEventHandler)System.Delegate.Remove(_refreshCompleted, value);
				if (_refreshCompleted == null && old != null)
					this.Implementation.RefreshCompleted -= new Infragistics.Controls.Charts.Implementation.RefreshCompletedEventHandler(this.OnRefreshCompleted);

				this.Implementation.OnEventChanged("RefreshCompleted");
			}
		}

		#endregion // RefreshCompleted

		#region SeriesCursorPointerMoved

		/// <summary>
		/// The cursor args are mapped from the internal type to the public ChartCursorEventArgs
		/// through ToExternalObject.
		/// </summary>
		private void OnSeriesCursorPointerMoved(object sender,Infragistics.Controls.Charts.Implementation.ChartCursorEventArgs e)
		{
			this.OnSeriesCursorPointerMoved( (ChartCursorEventArgs)WidgetUtilities.ToExternalObject( e ) );
		}


		/// <summary>
		/// Raises the SeriesCursorPointerMoved event.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnSeriesCursorPointerMoved(ChartCursorEventArgs e)
		{
			DataChartCursorEventHandler h = _seriesCursorPointerMoved;

			if (h != null)
				h(this, e);
		}

		/// <summary>
		/// Event fired when the cursor is moved over a series.
		/// </summary>
		public event Infragistics.Controls.Charts.DataChartCursorEventHandler SeriesCursorPointerMoved
		{
			// Lazy subscription as with the other events; the bridge handler is attached once when
			// the list stops being empty.
			add
			{
				Infragistics.Controls.Charts.DataChartCursorEventHandler old = _seriesCursorPointerMoved;
				_seriesCursorPointerMoved = (Infragistics.Controls.Charts.DataChartCursorEventHandler)System.Delegate.Combine(_seriesCursorPointerMoved, value);

				if (_seriesCursorPointerMoved != null && old == null)
				    this.Implementation.SeriesCursorPointerMoved += new Infragistics.Controls.Charts.Implementation.DataChartCursorEventHandler(this.OnSeriesCursorPointerMoved);

				this.Implementation.OnEventChanged("SeriesCursorPointerMoved");
			}
			remove
			{
				Infragistics.Controls.Charts.DataChartCursorEventHandler old = _seriesCursorPointerMoved;
				_seriesCursorPointerMoved = (Infragistics.Controls.Charts.DataChartCursorEventHandler)System.Delegate.Remove(_seriesCursorPointerMoved, value);
				if (_seriesCursorPointerMoved == null && old != null)
					this.Implementation.SeriesCursorPointerMoved -= new Infragistics.Controls.Charts.Implementation.DataChartCursorEventHandler(this.OnSeriesCursorPointerMoved);

				this.Implementation.OnEventChanged("SeriesCursorPointerMoved");
			}
		}

		#endregion // SeriesCursorPointerMoved

		#region SeriesPointerEntered

		/// <summary>
		/// Pointer args are mapped to the public DataChartPointerEventArgs. The five pointer events
		/// share this conversion but keep separate handler fields.
		/// </summary>
		private void OnSeriesPointerEntered(object sender,Infragistics.Controls.Charts.Implementation.DataChartPointerEventArgs e)
		{
			this.OnSeriesPointerEntered( (DataChartPointerEventArgs)WidgetUtilities.ToExternalObject( e ) );
		}


		/// <summary>
		/// Raises the SeriesPointerEntered event.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnSeriesPointerEntered(DataChartPointerEventArgs e)
		{
			DataChartPointerEventHandler h = _seriesPointerEntered;

			if (h != null)
				h(this, e);
		}

		/// <summary>
		/// Event fired when pointer hits series overlay with isHitTestVisible true, or when entering an overlapping series. (Less efficient event.)
		/// </summary>
		public event Infragistics.Controls.Charts.DataChartPointerEventHandler SeriesPointerEntered
		{
			// Implementation subscription tracks whether the handler list is empty; OnEventChanged
			// runs after every add and every remove.
			add
			{
				Infragistics.Controls.Charts.DataChartPointerEventHandler old = _seriesPointerEntered;
				_seriesPointerEntered = (Infragistics.Controls.Charts.DataChartPointerEventHandler)System.Delegate.Combine(_seriesPointerEntered, value);

				if (_seriesPointerEntered != null && old == null)
				    this.Implementation.SeriesPointerEntered += new Infragistics.Controls.Charts.Implementation.DataChartPointerEventHandler(this.OnSeriesPointerEntered);

				this.Implementation.OnEventChanged("SeriesPointerEntered");
			}
			remove
			{
				Infragistics.Controls.Charts.DataChartPointerEventHandler old = _seriesPointerEntered;
				_seriesPointerEntered = (Infragistics.Controls.Charts.DataChartPointerEventHandler)System.Delegate.Remove(_seriesPointerEntered, value);
				if (_seriesPointerEntered == null && old != null)
					this.Implementation.SeriesPointerEntered -= new Infragistics.Controls.Charts.Implementation.DataChartPointerEventHandler(this.OnSeriesPointerEntered);

				this.Implementation.OnEventChanged("SeriesPointerEntered");
			}
		}

		#endregion // SeriesPointerEntered

		#region SeriesPointerExited

		/// <summary>
		/// Same pointer args conversion, for the exit event.
		/// </summary>
		private void OnSeriesPointerExited(object sender,Infragistics.Controls.Charts.Implementation.DataChartPointerEventArgs e)
		{
			this.OnSeriesPointerExited( (DataChartPointerEventArgs)WidgetUtilities.ToExternalObject( e ) );
		}


		/// <summary>
		/// Raises the SeriesPointerExited event.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnSeriesPointerExited(DataChartPointerEventArgs e)
		{
			DataChartPointerEventHandler h = _seriesPointerExited;

			if (h != null)
				h(this, e);
		}

		/// <summary>
		/// Event fired when pointer exits series overlay with isHitTestVisible true, or when exiting an overlapping series. (Less efficient event.)
		/// </summary>
		public event Infragistics.Controls.Charts.DataChartPointerEventHandler SeriesPointerExited
		{
			// Lazy subscription for the exit event, following the shared pattern.
			add
			{
				Infragistics.Controls.Charts.DataChartPointerEventHandler old = _seriesPointerExited;
				_seriesPointerExited = (Infragistics.Controls.Charts.DataChartPointerEventHandler)System.Delegate.Combine(_seriesPointerExited, value);

				if (_seriesPointerExited != null && old == null)
				    this.Implementation.SeriesPointerExited += new Infragistics.Controls.Charts.Implementation.DataChartPointerEventHandler(this.OnSeriesPointerExited);

				this.Implementation.OnEventChanged("SeriesPointerExited");
			}
			remove
			{
				Infragistics.Controls.Charts.DataChartPointerEventHandler old = _seriesPointerExited;
				_seriesPointerExited = (Infragistics.Controls.Charts.DataChartPointerEventHandler)System.Delegate.Remove(_seriesPointerExited, value);
				if (_seriesPointerExited == null && old != null)
					this.Implementation.SeriesPointerExited -= new Infragistics.Controls.Charts.Implementation.DataChartPointerEventHandler(this.OnSeriesPointerExited);

				this.Implementation.OnEventChanged("SeriesPointerExited");
			}
		}

		#endregion // SeriesPointerExited

		#region SeriesPointerMoved

		/// <summary>
		/// Same pointer args conversion, for the move event.
		/// </summary>
		private void OnSeriesPointerMoved(object sender,Infragistics.Controls.Charts.Implementation.DataChartPointerEventArgs e)
		{
			this.OnSeriesPointerMoved( (DataChartPointerEventArgs)WidgetUtilities.ToExternalObject( e ) );
		}


		/// <summary>
		/// Raises the SeriesPointerMoved event.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnSeriesPointerMoved(DataChartPointerEventArgs e)
		{
			DataChartPointerEventHandler h = _seriesPointerMoved;

			if (h != null)
				h(this, e);
		}

		/// <summary>
		/// Event fired when pointing device moved over series overlay with isHitTestVisible true, or when moving over overlapping series, or both, depending upon ActualContentHitTestMode. (Less efficient event.)
		/// </summary>
		public event Infragistics.Controls.Charts.DataChartPointerEventHandler SeriesPointerMoved
		{
			// Lazy subscription for the move event, following the shared pattern.
			add
			{
				Infragistics.Controls.Charts.DataChartPointerEventHandler old = _seriesPointerMoved;
				_seriesPointerMoved = (Infragistics.Controls.Charts.DataChartPointerEventHandler)System.Delegate.Combine(_seriesPointerMoved, value);

				if (_seriesPointerMoved != null && old == null)
				    this.Implementation.SeriesPointerMoved += new Infragistics.Controls.Charts.Implementation.DataChartPointerEventHandler(this.OnSeriesPointerMoved);

				this.Implementation.OnEventChanged("SeriesPointerMoved");
			}
			remove
			{
				Infragistics.Controls.Charts.DataChartPointerEventHandler old = _seriesPointerMoved;
				_seriesPointerMoved = (Infragistics.Controls.Charts.DataChartPointerEventHandler)System.Delegate.Remove(_seriesPointerMoved, value);
				if (_seriesPointerMoved == null && old != null)
					this.Implementation.SeriesPointerMoved -= new Infragistics.Controls.Charts.Implementation.DataChartPointerEventHandler(this.OnSeriesPointerMoved);

				this.Implementation.OnEventChanged("SeriesPointerMoved");
			}
		}

		#endregion // SeriesPointerMoved

		#region SeriesPointerPressed

		/// <summary>
		/// Same pointer args conversion, for the press event.
		/// </summary>
		private void OnSeriesPointerPressed(object sender,Infragistics.Controls.Charts.Implementation.DataChartPointerEventArgs e)
		{
			this.OnSeriesPointerPressed( (DataChartPointerEventArgs)WidgetUtilities.ToExternalObject( e ) );
		}


		/// <summary>
		/// Raises the SeriesPointerPressed event.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnSeriesPointerPressed(DataChartPointerEventArgs e)
		{
			DataChartPointerEventHandler h = _seriesPointerPressed;

			if (h != null)
				h(this, e);
		}

		/// <summary>
		/// Event fired when a pointing device is pressed over a series overlay with isHitTestVisible true, or when pressed over overlapping series. (Less efficient event.)
		/// </summary>
		public event Infragistics.Controls.Charts.DataChartPointerEventHandler SeriesPointerPressed
		{
			// Lazy subscription for the press event, following the shared pattern.
			add
			{
				Infragistics.Controls.Charts.DataChartPointerEventHandler old = _seriesPointerPressed;
				_seriesPointerPressed = (Infragistics.Controls.Charts.DataChartPointerEventHandler)System.Delegate.Combine(_seriesPointerPressed, value);

				if (_seriesPointerPressed != null && old == null)
				    this.Implementation.SeriesPointerPressed += new Infragistics.Controls.Charts.Implementation.DataChartPointerEventHandler(this.OnSeriesPointerPressed);

				this.Implementation.OnEventChanged("SeriesPointerPressed");
			}
			remove
			{
				Infragistics.Controls.Charts.DataChartPointerEventHandler old = _seriesPointerPressed;
				_seriesPointerPressed = (Infragistics.Controls.Charts.DataChartPointerEventHandler)System.Delegate.Remove(_seriesPointerPressed, value);
				if (_seriesPointerPressed == null && old != null)
					this.Implementation.SeriesPointerPressed -= new Infragistics.Controls.Charts.Implementation.DataChartPointerEventHandler(this.OnSeriesPointerPressed);

				this.Implementation.OnEventChanged("SeriesPointerPressed");
			}
		}

		#endregion // SeriesPointerPressed

		#region SeriesPointerReleased

		/// <summary>
		/// Same pointer args conversion, for the release event.
		/// </summary>
		private void OnSeriesPointerReleased(object sender,Infragistics.Controls.Charts.Implementation.DataChartPointerEventArgs e)
		{
			this.OnSeriesPointerReleased( (DataChartPointerEventArgs)WidgetUtilities.ToExternalObject( e ) );
		}


		/// <summary>
		/// Raises the SeriesPointerReleased event.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnSeriesPointerReleased(DataChartPointerEventArgs e)
		{
			DataChartPointerEventHandler h = _seriesPointerReleased;

			if (h != null)
				h(this, e);
		}

		/// <summary>
		/// Event fired when a pointing device is released over a series overlay with isHitTestVisible true, or when releasing (touch up) over overlapping series. (Less efficient event.)
		/// </summary>
		public event Infragistics.Controls.Charts.DataChartPointerEventHandler SeriesPointerReleased
		{
			// Lazy subscription for the release event, following the shared pattern.
			add
			{
				Infragistics.Controls.Charts.DataChartPointerEventHandler old = _seriesPointerReleased;
				_seriesPointerReleased = (Infragistics.Controls.Charts.DataChartPointerEventHandler)System.Delegate.Combine(_seriesPointerReleased, value);

				if (_seriesPointerReleased != null && old == null)
				    this.Implementation.SeriesPointerReleased += new Infragistics.Controls.Charts.Implementation.DataChartPointerEventHandler(this.OnSeriesPointerReleased);

				this.Implementation.OnEventChanged("SeriesPointerReleased");
			}
			remove
			{
				Infragistics.Controls.Charts.DataChartPointerEventHandler old = _seriesPointerReleased;
				_seriesPointerReleased = (Infragistics.Controls.Charts.DataChartPointerEventHandler)System.Delegate.Remove(_seriesPointerReleased, value);
				if (_seriesPointerReleased == null && old != null)
					this.Implementation.SeriesPointerReleased -= new Infragistics.Controls.Charts.Implementation.DataChartPointerEventHandler(this.OnSeriesPointerReleased);

				this.Implementation.OnEventChanged("SeriesPointerReleased");
			}
		}

		#endregion // SeriesPointerReleased

		#region WindowRectChanged

		/// <summary>
		/// Same conversion as ActualWindowRectChanged, but driven by the implementation's
		/// WindowRectChanged event.
		/// </summary>
		private void OnWindowRectChanged(object sender,Infragistics.Portable.RectChangedEventArgs e)
		{
			this.OnWindowRectChanged( (RectChangedEventArgs)WidgetUtilities.ToExternalObject( e ) );
		}


		/// <summary>
		/// Raises the WindowRectChanged event.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnWindowRectChanged(RectChangedEventArgs e)
		{
			RectChangedEventHandler h = _windowRectChanged;

			if (h != null)
				h(this, e);
		}

		/// <summary>
		/// Event fired when WindowRect has changed.
		/// </summary>
		public event RectChangedEventHandler WindowRectChanged
		{
			// Lazy subscription: the bridge handler goes onto the implementation's
			// WindowRectChanged only while this wrapper has at least one handler.
			add
			{
				RectChangedEventHandler old = _windowRectChanged;
				_windowRectChanged = (RectChangedEventHandler)System.Delegate.Combine(_windowRectChanged, value);

				if (_windowRectChanged != null && old == null)
				    this.Implementation.WindowRectChanged += new Infragistics.Portable.RectChangedEventHandler(this.OnWindowRectChanged);

				this.Implementation.OnEventChanged("WindowRectChanged");
			}
			remove
			{
				RectChangedEventHandler old = _windowRectChanged;
				_windowRectChanged = (RectChangedEventHandler)System.Delegate.Remove(_windowRectChanged, value);
				if (_windowRectChanged == null && old != null)
					this.Implementation.WindowRectChanged -= new Infragistics.Portable.RectChangedEventHandler(this.OnWindowRectChanged);

				this.Implementation.OnEventChanged("WindowRectChanged");
			}
		}

		#endregion // WindowRectChanged

        #endregion // Events
    }
}
