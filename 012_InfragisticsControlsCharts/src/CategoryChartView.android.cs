/*
 * Hosts a category chart implementation object inside an Android view and exposes its settings as
 * view properties. Each property forwards to Implementation, converting enums between same-named
 * public and implementation types, colors through APIConverter, brush collections through
 * WidgetUtilities, and border thickness between Dip and pixel units. Every constructor ends in
 * OnCreateImplementation, which wires an event proxy and a SkiaSharp component proxy to the
 * implementation; drawing and resizing then go to that proxy, and touch events go to both the
 * event proxy and the base view. Property changes raised by the implementation come back through
 * OnImplementation_PropertyChanged and are re-raised under the same name. Tooltip-updating
 * handlers are attached to the inner chart's series only while at least one subscriber exists.
 */
using System;
using Infragistics.Portable.Runtime;
using Infragistics.Portable;
using Java.Lang;
using Android.Content;
using Android.Util;
using Android.Runtime;
using Android.Graphics;
using Android.Views;
using apg = Android.Graphics.Paint;
using Infragistics.Core;
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Controls;

namespace Infragistics.Controls.Charts
{
	[WidgetIncludeBaseMembers]
    public class CategoryChartView : XYChartView 
	{
        /// <summary>
        /// Runs DVExternalObjectRegistration.Init once for this type, before the first instance is
        /// created or any static member is used.
        /// </summary>
        static CategoryChartView()
        {
            DVExternalObjectRegistration.Init();
        }

        #region Touch Events

        /// <summary>
        /// The event proxy and the base view both get every event; it counts as consumed when
        /// either consumes it.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            // The proxy is called first and its result kept in a local, so it sees the event even
            // when the base view also consumes it; combining the two calls with || would skip the
            // base call whenever the proxy returns true.
            bool handled = this.EventProxy.OnTouchEvent(e);
            if (base.OnTouchEvent(e))
                return true;
            return handled;
        }

        /// <summary>
        /// Set only by OnCreateImplementation, which every constructor calls, and also passed to
        /// the component proxy there.
        /// </summary>
        internal Infragistics.Controls.AndroidEventProxy EventProxy{ get; private set;}
        #endregion

		#region Members

        /// <summary>
        /// Receives rendering and resize calls and is handed to the implementation as its
        /// container. OnDraw and OnSizeChanged dereference it without a check, so they assume
        /// OnCreateImplementation has run and Dispose has not.
        /// </summary>
        private SkiaSharpAndroidComponentProxy Proxy { get; set; }
        
		#endregion // Members
		#region Overrides

        #region Public Overrides

        /// <summary>
        /// The base is disposed first, then the proxy. The null check and reset mean a second
        /// Dispose call does not dispose the proxy again.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (this.Proxy != null)
            {
                this.Proxy.Dispose();
                this.Proxy = null;
            }
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            // The proxy renders after the base has drawn, so on the shared canvas the chart is
            // painted over anything the base drew.
            this.Proxy.OnRender(canvas);
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);

            // Only the new width and height in pixels reach the proxy; the old size is not used.
            this.Proxy.OnResize(w, h);
        }

        #endregion // Public Overrides
		#endregion // Overrides

        #region Properties

        #region Protected Properties

        protected override int SuggestedMinimumHeight 
        { 
            // 200 is passed through DeviceUtils.ToPixelUnits and truncated to int. OnMeasure uses
            // this value as the size the view asks for.
            get { return (int)DeviceUtils.ToPixelUnits(200); }
        }

        protected override int SuggestedMinimumWidth
        {
            get { return (int)DeviceUtils.ToPixelUnits(200); }
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// The value is cast between two enums in different namespaces, so this works only while
        /// their underlying values match one for one.
        /// </summary>
        public CategoryChartType ChartType
        {
            get { return (Infragistics.Controls.Charts.CategoryChartType)this.Implementation.ChartType; }
            set { this.Implementation.ChartType = (Infragistics.Controls.Charts.Implementation.CategoryChartType)value; }
        }

        /// <summary>
        /// Hides the base Implementation with a typed view of _implementation. The cast succeeds
        /// because CreateImplementationInstance and the context-only constructor both supply a
        /// CategoryChart; any other DomainChart here would throw InvalidCastException.
        /// </summary>
        internal new Infragistics.Controls.Charts.Implementation.CategoryChart Implementation
        {
            get { return (Infragistics.Controls.Charts.Implementation.CategoryChart)_implementation; }
        }

        public bool IsCategoryHighlightingEnabled
        {
            get { return this.Implementation.IsCategoryHighlightingEnabled; }
            set { this.Implementation.IsCategoryHighlightingEnabled = value; }
        }

        public bool IsItemHighlightingEnabled
        {
            get { return this.Implementation.IsItemHighlightingEnabled; }
            set { this.Implementation.IsItemHighlightingEnabled = value; }
        }

        public bool IsTransitionInEnabled
        {
            get { return this.Implementation.IsTransitionInEnabled; }
            set { this.Implementation.IsTransitionInEnabled = value; }
        }

        public CategorySeriesMarkerCollisionAvoidance MarkerCollisionAvoidance
        {
            get { return (Infragistics.Controls.Charts.CategorySeriesMarkerCollisionAvoidance)this.Implementation.MarkerCollisionAvoidance; }
            set { this.Implementation.MarkerCollisionAvoidance = (Infragistics.Controls.Charts.Implementation.CategorySeriesMarkerCollisionAvoidance)value; }
        }

        /// <summary>
        /// The getter wraps the implementation's collection as an external object, and the setter
        /// unwraps the given collection before storing it.
        /// </summary>
        public BrushCollection NegativeBrushes
        {
            get { return (BrushCollection)WidgetUtilities.ToExternalObject(this.Implementation.NegativeBrushes); }
            set { this.Implementation.NegativeBrushes = (Infragistics.Portable.BrushCollection)WidgetUtilities.FromExternalObject(value); }
        }

        public BrushCollection NegativeOutlines
        {
            get { return (BrushCollection)WidgetUtilities.ToExternalObject(this.Implementation.NegativeOutlines); }
            set { this.Implementation.NegativeOutlines = (Infragistics.Portable.BrushCollection)WidgetUtilities.FromExternalObject(value); }
        }

        /// <summary>
        /// APIConverter converts the color in both directions, so a read returns a converted value
        /// rather than the stored object.
        /// </summary>
        public Infragistics.Core.Graphics.Color ToolTipBackgroundColor
        {
            get { return APIConverter.Convert(this.Implementation.ToolTipBackgroundColor); }
            set { this.Implementation.ToolTipBackgroundColor = APIConverter.Convert(value); }
        }

        public Infragistics.Core.Graphics.Color ToolTipBorderColor
        {
            get { return APIConverter.Convert(this.Implementation.ToolTipBorderColor); }
            set { this.Implementation.ToolTipBorderColor = APIConverter.Convert(value); }
        }

        /// <summary>
        /// The setter treats the value as Dip and stores pixels, and the getter converts back to
        /// Dip. Both work in ints, so a value may not survive the round trip exactly.
        /// SetToolTipBorderThickness accepts other units.
        /// </summary>
        public int ToolTipBorderThickness
        {
            get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.ToolTipBorderThickness); }
            set { this.Implementation.ToolTipBorderThickness = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
        }

        public int TransitionInDuration
        {
            get { return this.Implementation.TransitionInDuration; }
            set { this.Implementation.TransitionInDuration = value; }
        }

        public Infragistics.Core.EasingFunctionHandler TransitionInEasingFunction
        {
            get { return this.Implementation.TransitionInEasingFunction; }
            set { this.Implementation.TransitionInEasingFunction = value; }
        }

        public CategoryTransitionInMode TransitionInMode
        {
            get { return (Infragistics.Controls.Charts.CategoryTransitionInMode)this.Implementation.TransitionInMode; }
            set { this.Implementation.TransitionInMode = (Infragistics.Controls.Charts.Implementation.CategoryTransitionInMode)value; }
        }

        public TransitionInSpeedType TransitionInSpeedType
        {
            get { return (Infragistics.Controls.Charts.TransitionInSpeedType)this.Implementation.TransitionInSpeedType; }
            set { this.Implementation.TransitionInSpeedType = (Infragistics.Controls.Charts.Implementation.TransitionInSpeedType)value; }
        }

        /// <summary>
        /// Read-only, because the value is computed by the implementation. Its changes still reach
        /// listeners through the names listed in OnImplementation_PropertyChanged.
        /// </summary>
        public double XAxisActualMaximum
        {
            get { return this.Implementation.XAxisActualMaximum; }
        }

        public double XAxisActualMinimum
        {
            get { return this.Implementation.XAxisActualMinimum; }
        }

        public double XAxisGap
        {
            get { return this.Implementation.XAxisGap; }
            set { this.Implementation.XAxisGap = value; }
        }

        public double XAxisInterval
        {
            get { return this.Implementation.XAxisInterval; }
            set { this.Implementation.XAxisInterval = value; }
        }

        public double XAxisMinorInterval
        {
            get { return this.Implementation.XAxisMinorInterval; }
            set { this.Implementation.XAxisMinorInterval = value; }
        }

        public double XAxisOverlap
        {
            get { return this.Implementation.XAxisOverlap; }
            set { this.Implementation.XAxisOverlap = value; }
        }

        public bool YAxisAbbreviateLargeNumbers
        {
            get { return this.Implementation.YAxisAbbreviateLargeNumbers; }
            set { this.Implementation.YAxisAbbreviateLargeNumbers = value; }
        }

        public double YAxisActualMaximum
        {
            get { return this.Implementation.YAxisActualMaximum; }
        }

        public double YAxisActualMinimum
        {
            get { return this.Implementation.YAxisActualMinimum; }
        }

        public double YAxisInterval
        {
            get { return this.Implementation.YAxisInterval; }
            set { this.Implementation.YAxisInterval = value; }
        }

        public bool YAxisIsLogarithmic
        {
            get { return this.Implementation.YAxisIsLogarithmic; }
            set { this.Implementation.YAxisIsLogarithmic = value; }
        }

        public int YAxisLogarithmBase
        {
            get { return this.Implementation.YAxisLogarithmBase; }
            set { this.Implementation.YAxisLogarithmBase = value; }
        }

        public double YAxisMaximumValue
        {
            get { return this.Implementation.YAxisMaximumValue; }
            set { this.Implementation.YAxisMaximumValue = value; }
        }

        public double YAxisMinimumValue
        {
            get { return this.Implementation.YAxisMinimumValue; }
            set { this.Implementation.YAxisMinimumValue = value; }
        }

        public double YAxisMinorInterval
        {
            get { return this.Implementation.YAxisMinorInterval; }
            set { this.Implementation.YAxisMinorInterval = value; }
        }
        #endregion // Public Properties
        #endregion //Properties

        #region Events

        private void OnChartToolTipUpdating(object sender, ChartToolTipUpdatingEventArgs args)
        {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot cause a null invocation. Subscribers receive this view as the
            // sender, not the series that raised the event.
            ChartToolTipUpdatingEventHandler h = this._chartToolTipUpdating;
            if (h != null)
            {
                h(this, args);
            }
        }

		private ChartToolTipContainerAdapter _toolTipContainerAdapter;
        private ChartToolTipUpdatingEventHandler _chartToolTipUpdating;


        /// <summary>
        /// Series are hooked only when the handler list goes from empty to non-empty, and unhooked
        /// when it becomes empty again. Each series therefore carries one forwarding subscription
        /// however many handlers this view has.
        /// </summary>
        public event ChartToolTipUpdatingEventHandler ChartToolTipUpdating
        {
            add
            {
                ChartToolTipUpdatingEventHandler old = this._chartToolTipUpdating;
                this._chartToolTipUpdating += value;
                if (this._chartToolTipUpdating != null && old == null && this.Implementation != null)
                {
                    var domainChart = this.DataChart;
                    foreach (var series in domainChart.Series)
                    {
                        series.ChartToolTipUpdating += OnChartToolTipUpdating;
                    }
                }
            }
            remove
            {
                ChartToolTipUpdatingEventHandler old = this._chartToolTipUpdating;
                this._chartToolTipUpdating -= value;
                if (this._chartToolTipUpdating == null && old != null && this.Implementation != null)
                {
                    var domainChart = this.DataChart;
                    if (domainChart != null)
                    {
                        foreach (var series in domainChart.Series)
                        {
                            series.ChartToolTipUpdating -= OnChartToolTipUpdating;
                        }
                    }
                }
            }
        }
        #endregion //Events

        #region Methods

        #region Overrides

        #region Protected Overrides

		protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
		{
			// The base measure runs first, then its result is replaced. ResolveSize gives the
			// 200-unit minimum when the spec is unspecified, that minimum capped at the spec size
			// under AT_MOST (for example a limit of 150 px gives 150), and the spec size under
			// EXACTLY.
			base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

			
			int measuredWidth = ResolveSize(this.SuggestedMinimumWidth, widthMeasureSpec);
			int measuredHeight = ResolveSize(this.SuggestedMinimumHeight, heightMeasureSpec);

			this.SetMeasuredDimension(measuredWidth, measuredHeight);
		}

		protected override void OnDetachedFromWindow()
		{
            // The tooltip is hidden and the data chart flushed while the view is still attached,
            // before the base detach runs.
            if (this.Implementation.DataChart != null)
            {
                this.Implementation.DataChart.HideToolTip();
                this.Implementation.DataChart.Flush();
            }
			base.OnDetachedFromWindow();
		}
        #endregion

        #endregion
        #endregion

    #region Constructors

    #region Public Constructors

    /// <summary>
    /// Constructs a new <see cref="CategoryChartView"/>
    /// </summary>
    public CategoryChartView(Context context)
			: this(new Infragistics.Controls.Charts.Implementation.CategoryChart(), context)
		{
		}

		/// <summary>
		/// Constructors with attrs and styles pass them to the base. Like every other constructor,
		/// each then calls OnCreateImplementation, so the proxies exist before first use.
		/// </summary>
		public CategoryChartView(Context context, IAttributeSet attrs) 
				: base(context, attrs)
		{ 
			this.OnCreateImplementation(); 
		}

		public CategoryChartView(Context context, IAttributeSet attrs, int defStyle) 
				: base(context, attrs, defStyle)
		{ 
			this.OnCreateImplementation(); 
		}

		public CategoryChartView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
				: base(context, attrs, defStyleAttr, defStyleRes)
		{ 
			this.OnCreateImplementation();  
		}

		/// <summary>
		/// The context-only public constructor chains here with a new CategoryChart, so the base
		/// receives the implementation before OnCreateImplementation reads it.
		/// </summary>
		internal CategoryChartView(Infragistics.Controls.Charts.Implementation.CategoryChart impl, Context context) 
			: base(impl, context)
		{ 
			this.OnCreateImplementation(); 
		}

		/// <summary>
		/// The JNI-handle constructor also calls OnCreateImplementation, so a managed wrapper
		/// created for an existing Java view gets its proxies too.
		/// </summary>
		protected CategoryChartView(IntPtr javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{ 
			this.OnCreateImplementation(); 
		}
        #endregion // Public Constructors
        #endregion //Constructors

        #region Methods

        #region Public Methods

        /// <summary>
        /// Converts value from the given unit to pixels. With ComplexUnitType.Dip this does the
        /// same as the ToolTipBorderThickness setter.
        /// </summary>
        public void SetToolTipBorderThickness(ComplexUnitType unit, int value)
        {
            this.Implementation.ToolTipBorderThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

		/// <summary>
		/// Returns a CategoryChart, which the Implementation property's cast relies on.
		/// </summary>
		internal override Implementation.DomainChart CreateImplementationInstance()
		{
			return new Infragistics.Controls.Charts.Implementation.CategoryChart();
		}

        #endregion // Public Methods

        #region Private Methods

        /// <summary>
        /// The order matters. The event proxy must exist before the component proxy that takes it,
        /// and the component proxy must exist before the implementation receives it as its
        /// container. BootstrapChart gets a lambda, so _toolTipContainerAdapter is read when the
        /// lambda runs, not when it is passed.
        /// </summary>
        private void OnCreateImplementation()
        {
            this.EventProxy = new AndroidEventProxy(this);
            this.Proxy = new SkiaSharpAndroidComponentProxy(this.EventProxy, this, new Infragistics.Portable.NoTrialComponentSettings());
            this.SetBackgroundColor(Android.Graphics.Color.White);
            this.Implementation.ProvideContainer(this.Proxy);
            DataChartView.BootstrapChart(this.Implementation.DataChart, this.Context, ()=>_toolTipContainerAdapter);
        }
        #endregion // Private Methods

        #endregion // Methods

        #region TwoWayBinding

        /// <summary>
        /// The base handler runs first, then the DataChart handling in
        /// OnImplementation_PropertyChangedInternal. Only the names listed below are re-raised by
        /// this override. For example, "XAxisGap" raises OnPropertyChanged("XAxisGap"), while
        /// "DataChart" gets only the internal handling.
        /// </summary>
        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
            this.OnImplementation_PropertyChangedInternal(propertyName);

            switch (propertyName)
            {
				case "ChartType":
				case "IsCategoryHighlightingEnabled":
				case "IsItemHighlightingEnabled":
				case "IsTransitionInEnabled":
				case "MarkerCollisionAvoidance":
				case "NegativeBrushes":
				case "NegativeOutlines":
				case "ToolTipBackgroundColor":
				case "ToolTipBorderColor":
				case "ToolTipBorderThickness":
				case "TransitionInDuration":
				case "TransitionInEasingFunction":
				case "TransitionInMode":
				case "TransitionInSpeedType":
				case "XAxisActualMaximum":
				case "XAxisActualMinimum":
				case "XAxisGap":
				case "XAxisInterval":
				case "XAxisMinorInterval":
				case "XAxisOverlap":
				case "YAxisAbbreviateLargeNumbers":
				case "YAxisActualMaximum":
				case "YAxisActualMinimum":
				case "YAxisInterval":
				case "YAxisIsLogarithmic":
				case "YAxisLogarithmBase":
				case "YAxisMaximumValue":
				case "YAxisMinimumValue":
				case "YAxisMinorInterval":
					this.OnPropertyChanged(propertyName);
					break;
            }
        }

        private void OnImplementation_PropertyChangedInternal(string propertyName)
        {
            switch (propertyName)
            {
                case "DataChart":
                    // Called only for its effect; the returned object is discarded.
                    ExternalObjectFactory.GetOrCreateXf(this.DataChart, null);
                    break;
            }
        }
        #endregion TwoWayBinding
	}
}
