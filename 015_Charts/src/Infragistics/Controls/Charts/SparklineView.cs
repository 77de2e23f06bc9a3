using System;

using Android.Content;

using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Android view wrapper around a platform-neutral XamSparkline: every public property forwards
	/// to the implementation, converting units, brushes and enums at the boundary.
	/// </summary>
	public class SparklineView : global::Android.Views.View, IWidgetExternalObject
	{
		#region Fields

		/// <summary>
		/// Assigned once by CtorImpl in every constructor, so it is never null after construction;
		/// it is readonly, which is why CtorImpl takes it by ref.
		/// </summary>
		internal readonly Infragistics.Controls.Charts.Implementation.XamSparkline _implementation;
		/// <summary>
		/// Public handlers live here; the implementation only ever sees the single OnFormatLabel
		/// bridge, which is attached while this list is non-empty.
		/// </summary>
		private SparklineFormatLabelEventHandler  _formatLabel;

		#endregion // Fields

		#region Methods
		public override bool OnTouchEvent(Android.Views.MotionEvent e)
		{
			// The event proxy and the base view both see every touch, and the touch counts as
			// consumed when either of them consumes it.
			bool handled = EventProxy.OnTouchEvent(e);
			if (base.OnTouchEvent(e))
				return true;

			return handled;
		}

		internal AndroidEventProxy EventProxy { get; private set; }
		private SkiaSharpAndroidComponentProxy Proxy { get; set; }
		/// <summary>
		/// The base class is disposed first and then the Skia proxy; setting the proxy to null
		/// stops a second Dispose from disposing it again.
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

		/// <summary>
		/// Proxy is set in every constructor, and Dispose clears it; a draw after disposal would
		/// throw here.
		/// </summary>
		protected override void OnDraw(global::Android.Graphics.Canvas canvas)
		{
			base.OnDraw(canvas);
			this.Proxy.OnRender(canvas);
		}

		protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
		{
			base.OnSizeChanged(w, h, oldw, oldh);
			// The render proxy gets the new pixel size so the next draw fills the whole view.
			this.Proxy.OnResize(w, h);
		}

		/// <summary>
		/// 100 logical units as the minimum height, converted to device pixels, so the default size
		/// scales with screen density.
		/// </summary>
		protected override int SuggestedMinimumHeight => (int)Infragistics.Portable.DeviceUtils.ToPixelUnits(100);

		protected override int SuggestedMinimumWidth => (int)Infragistics.Portable.DeviceUtils.ToPixelUnits(200);

		/// <summary>
		/// ResolveSize keeps the suggested minimum unless the parent's measure spec caps it or
		/// fixes an exact size, and SetMeasuredDimension overrides whatever the base measured.
		/// </summary>
		protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
		{
			base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
			int width = ResolveSize(SuggestedMinimumWidth, widthMeasureSpec);
			int height = ResolveSize(SuggestedMinimumHeight, heightMeasureSpec);
			SetMeasuredDimension(width, height);
		}
		#endregion // Methods

		#region Constructors

		/// <summary>
		/// This is the constructor that should be called by user code.
		/// </summary>
		public SparklineView(global::Android.Content.Context context) : this(new Infragistics.Controls.Charts.Implementation.XamSparkline(), context)
		{
		}

		/// <summary>
		/// This is the constructor that should be called by layout inflater from main layout.
		/// </summary>
		public SparklineView(global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base(context, attrs)
		{
			// The implementation has to be wired up before OnCreateImplementation, which hands the
			// render proxy to it.
			this.CtorImpl(ref this._implementation, this.CreateImplementationInstance());
			this.OnCreateImplementation();

		}

		/// <summary>
		/// This is the constructor that should be called by layout inflater from main layout.
		/// </summary>
		public SparklineView(global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			this.CtorImpl(ref this._implementation, this.CreateImplementationInstance());
			this.OnCreateImplementation();

		}

		/// <summary>
		/// This is the constructor that should be called by layout inflater from main layout.
		/// </summary>
		public SparklineView(global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
		{
			this.CtorImpl(ref this._implementation, this.CreateImplementationInstance());
			this.OnCreateImplementation();

		}

		/// <summary>
		/// This is the constructor that should be called by via ExternalObjectFactory.
		/// </summary>
		internal SparklineView(Infragistics.Controls.Charts.Implementation.XamSparkline impl, global::Android.Content.Context context) : base(context)
		{
			// Used when the implementation already exists and needs a view, so the given instance
			// is adopted instead of creating a new one.
			this.CtorImpl(ref this._implementation, impl);
			this.OnCreateImplementation();
		}

		/// <summary>
		/// This is the constructor that should be called by managed runtime framework objects.
		/// </summary>
		protected SparklineView(global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer): base(javaReference, transfer)
		{
			// The JNI constructor runs when the runtime rebuilds a managed peer for an existing
			// Java view; it still builds a fresh implementation and render proxy.
			this.CtorImpl(ref this._implementation, this.CreateImplementationInstance());
			this.OnCreateImplementation();

		}
		#endregion // Constructors

		// Ensure that the registration assembly is always loaded with the assembly of this type.
		static SparklineView()
		{
			// Touching the registration class runs its static constructor, so the external-object
			// factory table is filled before any view is used.
			SparklineExternalObjectRegistration.Init();
		}
		#region Instance Variables

		/// <summary>
		/// Returns ratio of pixel size to logical size of the scene.
		/// </summary>
		/// <remarks>
		/// This ratio is value equal to ActualScalingRatio * PixelScalingRatio.
		/// You should always represent your geometries in logical pixels.
		/// </remarks>
		public double ActualPixelScalingRatio
		{
			get
			{
				return (double)(this.Implementation.ActualPixelScalingRatio);
			}
		}

		public Infragistics.Core.Graphics.Brush Brush
		{
			get
			{
				return (Infragistics.Core.Graphics.Brush)(Infragistics.Core.APIConverter.Convert(this.Implementation.Brush));
			}
			set
			{
				this.Implementation.Brush = Infragistics.Core.APIConverter.Convert(value);
			}
		}

		public SparklineDisplayType DisplayType
		{
			get
			{
				return (SparklineDisplayType)(this.Implementation.DisplayType);
			}
			set
			{
				this.Implementation.DisplayType = (Infragistics.Controls.Charts.Implementation.SparklineDisplayType)value;
			}
		}

		/// <summary>
		/// Gets / sets the first marker brush.
		/// </summary>
		public Infragistics.Core.Graphics.Brush FirstMarkerBrush
		{
			get
			{
				return (Infragistics.Core.Graphics.Brush)(Infragistics.Core.APIConverter.Convert(this.Implementation.FirstMarkerBrush));
			}
			set
			{
				this.Implementation.FirstMarkerBrush = Infragistics.Core.APIConverter.Convert(value);
			}
		}

		/// <summary>
		/// Gets/sets the diameter size of the first marker
		/// </summary>
		public double FirstMarkerSize
		{
			get
			{
				// The implementation stores sizes in pixels; the getter converts back to dp, so
				// the value read matches the value set apart from rounding in the converter.
				return (double)(AndroidAPIConverter.FromPixelUnits(global::Android.Util.ComplexUnitType.Dip, this.Implementation.FirstMarkerSize));
			}
			set
			{
				this.Implementation.FirstMarkerSize = AndroidAPIConverter.ToPixelUnits(global::Android.Util.ComplexUnitType.Dip, value);
			}
		}

		/// <summary>
		/// Lets the caller pick a unit other than dp; the value is converted to pixels before it is
		/// stored.
		/// </summary>
		public void SetFirstMarkerSize(global::Android.Util.ComplexUnitType unit, double value)
		{
			this.Implementation.FirstMarkerSize = AndroidAPIConverter.ToPixelUnits(unit, value);
		}

		public Infragistics.Core.Visibility FirstMarkerVisibility
		{
			get
			{
				return (Infragistics.Core.Visibility)(this.Implementation.FirstMarkerVisibility);
			}
			set
			{
				this.Implementation.FirstMarkerVisibility = (Infragistics.Core.Visibility)value;
			}
		}

		public string FontFamily
		{
			get
			{
				// Font family, size and style all share one TextStyle. Each getter falls back to
				// Verdana, 11 and Normal when the style leaves that part unset.
				return (string)(AndroidAPIConverter.GetFontFamily(this.Implementation.TextStyle, "Verdana"));
			}
			set
			{
				// A new TextStyle is built from the current one with the family replaced; the size
				// and style defaults fill in any parts that were not set yet.
				this.Implementation.TextStyle = AndroidAPIConverter.SetFontFamily(this.Implementation.TextStyle, (string)value, 11, global::Android.Graphics.TypefaceStyle.Normal);
			}
		}

		public double FontSize
		{
			get
			{
				// Font size is stored in pixels and read back in sp, so the reading follows the
				// user's text-scale setting. The 11 default is passed in pixel units before
				// conversion.
				return (double)(AndroidAPIConverter.FromPixelUnits(global::Android.Util.ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.TextStyle, 11)));
			}
			set
			{
				// The size is converted from sp to pixels before it is stored, which is the
				// reverse of what the getter does.
				this.Implementation.TextStyle = AndroidAPIConverter.SetFontSize(this.Implementation.TextStyle, AndroidAPIConverter.ToPixelUnits(global::Android.Util.ComplexUnitType.Sp, value), "Verdana", global::Android.Graphics.TypefaceStyle.Normal);
			}
		}

		public void SetFontSize(global::Android.Util.ComplexUnitType unit, double value)
		{
			this.Implementation.TextStyle = AndroidAPIConverter.SetFontSize(this.Implementation.TextStyle, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", global::Android.Graphics.TypefaceStyle.Normal);
		}

		public Android.Graphics.TypefaceStyle FontStyle
		{
			get
			{
				return (Android.Graphics.TypefaceStyle)(AndroidAPIConverter.GetFontStyle(this.Implementation.TextStyle, global::Android.Graphics.TypefaceStyle.Normal));
			}
			set
			{
				this.Implementation.TextStyle = AndroidAPIConverter.SetFontStyle(this.Implementation.TextStyle, (Android.Graphics.TypefaceStyle)value, "Verdana", 11);
			}
		}

		/// <summary>
		/// Gets / sets the highest data point marker brush.
		/// </summary>
		public Infragistics.Core.Graphics.Brush HighMarkerBrush
		{
			get
			{
				return (Infragistics.Core.Graphics.Brush)(Infragistics.Core.APIConverter.Convert(this.Implementation.HighMarkerBrush));
			}
			set
			{
				this.Implementation.HighMarkerBrush = Infragistics.Core.APIConverter.Convert(value);
			}
		}

		/// <summary>
		/// Gets/sets the diameter size of the highest data point marker.
		/// </summary>
		public double HighMarkerSize
		{
			get
			{
				return (double)(AndroidAPIConverter.FromPixelUnits(global::Android.Util.ComplexUnitType.Dip, this.Implementation.HighMarkerSize));
			}
			set
			{
				this.Implementation.HighMarkerSize = AndroidAPIConverter.ToPixelUnits(global::Android.Util.ComplexUnitType.Dip, value);
			}
		}

		public void SetHighMarkerSize(global::Android.Util.ComplexUnitType unit, double value)
		{
			this.Implementation.HighMarkerSize = AndroidAPIConverter.ToPixelUnits(unit, value);
		}

		/// <summary>
		/// Gets / sets the highest data point marker visibility.
		/// </summary>
		public Infragistics.Core.Visibility HighMarkerVisibility
		{
			get
			{
				return (Infragistics.Core.Visibility)(this.Implementation.HighMarkerVisibility);
			}
			set
			{
				this.Implementation.HighMarkerVisibility = (Infragistics.Core.Visibility)value;
			}
		}

		public Infragistics.Core.Graphics.Brush HorizontalAxisBrush
		{
			get
			{
				return (Infragistics.Core.Graphics.Brush)(Infragistics.Core.APIConverter.Convert(this.Implementation.HorizontalAxisBrush));
			}
			set
			{
				this.Implementation.HorizontalAxisBrush = Infragistics.Core.APIConverter.Convert(value);
			}
		}

		public Infragistics.Core.Visibility HorizontalAxisVisibility
		{
			get
			{
				return (Infragistics.Core.Visibility)(this.Implementation.HorizontalAxisVisibility);
			}
			set
			{
				this.Implementation.HorizontalAxisVisibility = (Infragistics.Core.Visibility)value;
			}
		}

		internal Infragistics.Controls.Charts.Implementation.XamSparkline Implementation
		{
			get
			{
				return this._implementation;
			}
		}

		[Infragistics.Portable.Runtime.JsonAPITreatAsRefAttribute]
		[Infragistics.Portable.Runtime.TSWidgetMemberNameAttribute("dataSource")]
		public System.Collections.IEnumerable ItemsSource
		{
			get
			{
				return (System.Collections.IEnumerable)(this.Implementation.ItemsSource);
			}
			set
			{
				this.Implementation.ItemsSource = value;
			}
		}

		/// <summary>
		/// Gives the shared runtime the implementation object behind this wrapper, which is the
		/// reverse of ExternalObject.
		/// </summary>
		object IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;
			}
		}

		public string LabelMemberPath
		{
			get
			{
				return (string)(this.Implementation.LabelMemberPath);
			}
			set
			{
				this.Implementation.LabelMemberPath = value;
			}
		}

		/// <summary>
		/// Gets / sets the last data point marker brush.
		/// </summary>
		public Infragistics.Core.Graphics.Brush LastMarkerBrush
		{
			get
			{
				return (Infragistics.Core.Graphics.Brush)(Infragistics.Core.APIConverter.Convert(this.Implementation.LastMarkerBrush));
			}
			set
			{
				this.Implementation.LastMarkerBrush = Infragistics.Core.APIConverter.Convert(value);
			}
		}

		/// <summary>
		/// Gets/sets the diameter of the last data point marker.
		/// </summary>
		public double LastMarkerSize
		{
			get
			{
				return (double)(AndroidAPIConverter.FromPixelUnits(global::Android.Util.ComplexUnitType.Dip, this.Implementation.LastMarkerSize));
			}
			set
			{
				this.Implementation.LastMarkerSize = AndroidAPIConverter.ToPixelUnits(global::Android.Util.ComplexUnitType.Dip, value);
			}
		}

		public void SetLastMarkerSize(global::Android.Util.ComplexUnitType unit, double value)
		{
			this.Implementation.LastMarkerSize = AndroidAPIConverter.ToPixelUnits(unit, value);
		}

		/// <summary>
		/// Gets / sets the last data point marker visibility.
		/// </summary>
		public Infragistics.Core.Visibility LastMarkerVisibility
		{
			get
			{
				return (Infragistics.Core.Visibility)(this.Implementation.LastMarkerVisibility);
			}
			set
			{
				this.Implementation.LastMarkerVisibility = (Infragistics.Core.Visibility)value;
			}
		}

		/// <summary>
		/// Gets/sets the thickness of the sparkline line.
		/// </summary>
		public double LineThickness
		{
			get
			{
				return (double)(AndroidAPIConverter.FromPixelUnits(global::Android.Util.ComplexUnitType.Dip, this.Implementation.LineThickness));
			}
			set
			{
				this.Implementation.LineThickness = AndroidAPIConverter.ToPixelUnits(global::Android.Util.ComplexUnitType.Dip, value);
			}
		}

		public void SetLineThickness(global::Android.Util.ComplexUnitType unit, double value)
		{
			this.Implementation.LineThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
		}

		/// <summary>
		/// Gets / sets the lowest data point marker brush.
		/// </summary>
		public Infragistics.Core.Graphics.Brush LowMarkerBrush
		{
			get
			{
				return (Infragistics.Core.Graphics.Brush)(Infragistics.Core.APIConverter.Convert(this.Implementation.LowMarkerBrush));
			}
			set
			{
				this.Implementation.LowMarkerBrush = Infragistics.Core.APIConverter.Convert(value);
			}
		}

		/// <summary>
		/// Gets/sets the diameter size of the lowest data point marker.
		/// </summary>
		public double LowMarkerSize
		{
			get
			{
				return (double)(AndroidAPIConverter.FromPixelUnits(global::Android.Util.ComplexUnitType.Dip, this.Implementation.LowMarkerSize));
			}
			set
			{
				this.Implementation.LowMarkerSize = AndroidAPIConverter.ToPixelUnits(global::Android.Util.ComplexUnitType.Dip, value);
			}
		}

		public void SetLowMarkerSize(global::Android.Util.ComplexUnitType unit, double value)
		{
			this.Implementation.LowMarkerSize = AndroidAPIConverter.ToPixelUnits(unit, value);
		}

		/// <summary>
		/// Gets / sets the lowest data point marker visibility.
		/// </summary>
		public Infragistics.Core.Visibility LowMarkerVisibility
		{
			get
			{
				return (Infragistics.Core.Visibility)(this.Implementation.LowMarkerVisibility);
			}
			set
			{
				this.Implementation.LowMarkerVisibility = (Infragistics.Core.Visibility)value;
			}
		}

		/// <summary>
		/// Gets / sets the marker brush.
		/// </summary>
		public Infragistics.Core.Graphics.Brush MarkerBrush
		{
			get
			{
				return (Infragistics.Core.Graphics.Brush)(Infragistics.Core.APIConverter.Convert(this.Implementation.MarkerBrush));
			}
			set
			{
				this.Implementation.MarkerBrush = Infragistics.Core.APIConverter.Convert(value);
			}
		}

		/// <summary>
		/// Gets/sets the diameter size of the markers.
		/// </summary>
		public double MarkerSize
		{
			get
			{
				return (double)(AndroidAPIConverter.FromPixelUnits(global::Android.Util.ComplexUnitType.Dip, this.Implementation.MarkerSize));
			}
			set
			{
				this.Implementation.MarkerSize = AndroidAPIConverter.ToPixelUnits(global::Android.Util.ComplexUnitType.Dip, value);
			}
		}

		public void SetMarkerSize(global::Android.Util.ComplexUnitType unit, double value)
		{
			this.Implementation.MarkerSize = AndroidAPIConverter.ToPixelUnits(unit, value);
		}

		/// <summary>
		/// Gets / sets the visibility of the sparkline data markers.
		/// </summary>
		public Infragistics.Core.Visibility MarkerVisibility
		{
			get
			{
				return (Infragistics.Core.Visibility)(this.Implementation.MarkerVisibility);
			}
			set
			{
				this.Implementation.MarkerVisibility = (Infragistics.Core.Visibility)value;
			}
		}

		/// <summary>
		/// Gets/sets the negative colored portion of the sparkline.
		/// </summary>
		/// <remarks>
		/// This property applies to the line and area sparkline DisplayType. It does not apply to the column or win-loss sparkline DisplayType.
		/// </remarks>
		public Infragistics.Core.Graphics.Brush NegativeBrush
		{
			get
			{
				return (Infragistics.Core.Graphics.Brush)(Infragistics.Core.APIConverter.Convert(this.Implementation.NegativeBrush));
			}
			set
			{
				this.Implementation.NegativeBrush = Infragistics.Core.APIConverter.Convert(value);
			}
		}

		/// <summary>
		/// Gets / sets the brush of the markers that correspond to negative values.
		/// </summary>
		public Infragistics.Core.Graphics.Brush NegativeMarkerBrush
		{
			get
			{
				return (Infragistics.Core.Graphics.Brush)(Infragistics.Core.APIConverter.Convert(this.Implementation.NegativeMarkerBrush));
			}
			set
			{
				this.Implementation.NegativeMarkerBrush = Infragistics.Core.APIConverter.Convert(value);
			}
		}

		/// <summary>
		/// Gets/sets the diameter size of the markers that correspond to negative values.
		/// </summary>
		public double NegativeMarkerSize
		{
			get
			{
				return (double)(AndroidAPIConverter.FromPixelUnits(global::Android.Util.ComplexUnitType.Dip, this.Implementation.NegativeMarkerSize));
			}
			set
			{
				this.Implementation.NegativeMarkerSize = AndroidAPIConverter.ToPixelUnits(global::Android.Util.ComplexUnitType.Dip, value);
			}
		}

		public void SetNegativeMarkerSize(global::Android.Util.ComplexUnitType unit, double value)
		{
			this.Implementation.NegativeMarkerSize = AndroidAPIConverter.ToPixelUnits(unit, value);
		}

		/// <summary>
		/// Gets / sets the visibility of the markers that correspond to negative values.
		/// </summary>
		public Infragistics.Core.Visibility NegativeMarkerVisibility
		{
			get
			{
				return (Infragistics.Core.Visibility)(this.Implementation.NegativeMarkerVisibility);
			}
			set
			{
				this.Implementation.NegativeMarkerVisibility = (Infragistics.Core.Visibility)value;
			}
		}

		/// <summary>
		/// Gets/sets the fill of the Sparkline's NormalRange.
		/// </summary>
		/// <remarks>
		/// This property specifies the fill of the area in the sparkline that represents NormalRange data
		/// values. Normal ranges display a rectangle which indicates which plotted values are considered within the normal range. This
		/// allows data to be plotted along the full vertical extent of the sparkline display area, while visually
		/// indicating which data (usually the inner data) is normal.
		/// </remarks>
		public Infragistics.Core.Graphics.Brush NormalRangeFill
		{
			get
			{
				return (Infragistics.Core.Graphics.Brush)(Infragistics.Core.APIConverter.Convert(this.Implementation.NormalRangeFill));
			}
			set
			{
				this.Implementation.NormalRangeFill = Infragistics.Core.APIConverter.Convert(value);
			}
		}

		/// <summary>
		/// Gets/sets the maximum value that determines whether a data point is within, above or below the normal range.
		/// </summary>
		public double NormalRangeMaximum
		{
			get
			{
				return (double)(this.Implementation.NormalRangeMaximum);
			}
			set
			{
				this.Implementation.NormalRangeMaximum = (double)value;
			}
		}

		/// <summary>
		/// Gets/sets the minimum value that determines whether a data point is within, above or below the normal range.
		/// </summary>
		public double NormalRangeMinimum
		{
			get
			{
				return (double)(this.Implementation.NormalRangeMinimum);
			}
			set
			{
				this.Implementation.NormalRangeMinimum = (double)value;
			}
		}

		/// <summary>
		/// Gets / sets the visibility of the sparkline NormalRange.
		/// </summary>
		/// <remarks>
		/// This property specifies the fill of the area in the sparkline that represents NormalRange data
		/// values. Normal ranges display a rectangle which indicates which plotted values are considered within the normal range. This
		/// allows data to be plotted along the full vertical extent of the sparkline display area, while visually
		/// indicating which data (usually the inner data) is normal.
		/// </remarks>
		public Infragistics.Core.Visibility NormalRangeVisibility
		{
			get
			{
				return (Infragistics.Core.Visibility)(this.Implementation.NormalRangeVisibility);
			}
			set
			{
				this.Implementation.NormalRangeVisibility = (Infragistics.Core.Visibility)value;
			}
		}

		/// <summary>
		/// Gets/sets the ratio of pixel size to logical size of the scene.
		/// </summary>
		public double PixelScalingRatio
		{
			// This is a scaling factor passed straight through, so it gets no unit conversion.
			get
			{
				return (double)(this.Implementation.PixelScalingRatio);
			}
			set
			{
				this.Implementation.PixelScalingRatio = (double)value;
			}
		}

		public Infragistics.Core.Graphics.Brush TextColor
		{
			get
			{
				return (Infragistics.Core.Graphics.Brush)(Infragistics.Core.APIConverter.Convert(this.Implementation.TextColor));
			}
			set
			{
				this.Implementation.TextColor = Infragistics.Core.APIConverter.Convert(value);
			}
		}

		/// <summary>
		/// Gets/sets the trend line brush.
		/// </summary>
		public Infragistics.Core.Graphics.Brush TrendLineBrush
		{
			get
			{
				return (Infragistics.Core.Graphics.Brush)(Infragistics.Core.APIConverter.Convert(this.Implementation.TrendLineBrush));
			}
			set
			{
				this.Implementation.TrendLineBrush = Infragistics.Core.APIConverter.Convert(value);
			}
		}

		/// <summary>
		/// Gets / sets the number of data points to use to calculate a Simple Moving Average sparkline trend line.
		/// </summary>
		/// <remarks>
		/// This property only applies when the TrendLineType is set to the Simple enumeration value.
		/// </remarks>
		public int TrendLinePeriod
		{
			get
			{
				return (int)(this.Implementation.TrendLinePeriod);
			}
			set
			{
				// Per the docs, this only has an effect when TrendLineType is Simple.
				this.Implementation.TrendLinePeriod = (int)value;
			}
		}

		/// <summary>
		/// Gets/sets the trend line thickness.
		/// </summary>
		public double TrendLineThickness
		{
			get
			{
				return (double)(AndroidAPIConverter.FromPixelUnits(global::Android.Util.ComplexUnitType.Dip, this.Implementation.TrendLineThickness));
			}
			set
			{
				this.Implementation.TrendLineThickness = AndroidAPIConverter.ToPixelUnits(global::Android.Util.ComplexUnitType.Dip, value);
			}
		}

		public void SetTrendLineThickness(global::Android.Util.ComplexUnitType unit, double value)
		{
			this.Implementation.TrendLineThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
		}

		/// <summary>
		/// Gets / sets the type of trend line that appears.
		/// </summary>
		public TrendLineType TrendLineType
		{
			get
			{
				return (TrendLineType)(this.Implementation.TrendLineType);
			}
			set
			{
				this.Implementation.TrendLineType = (Infragistics.Controls.Charts.Implementation.TrendLineType)value;
			}
		}

		/// <summary>
		/// Gets/sets a value that determines how the sparkline handles non-numeric values in the data source.
		/// </summary>
		public UnknownValuePlotting UnknownValuePlotting
		{
			get
			{
				return (UnknownValuePlotting)(this.Implementation.UnknownValuePlotting);
			}
			set
			{
				this.Implementation.UnknownValuePlotting = (Infragistics.Controls.Charts.Implementation.UnknownValuePlotting)value;
			}
		}

		public string ValueMemberPath
		{
			get
			{
				return (string)(this.Implementation.ValueMemberPath);
			}
			set
			{
				this.Implementation.ValueMemberPath = value;
			}
		}

		public Infragistics.Core.Graphics.Brush VerticalAxisBrush
		{
			get
			{
				return (Infragistics.Core.Graphics.Brush)(Infragistics.Core.APIConverter.Convert(this.Implementation.VerticalAxisBrush));
			}
			set
			{
				this.Implementation.VerticalAxisBrush = Infragistics.Core.APIConverter.Convert(value);
			}
		}

		public Infragistics.Core.Visibility VerticalAxisVisibility
		{
			get
			{
				return (Infragistics.Core.Visibility)(this.Implementation.VerticalAxisVisibility);
			}
			set
			{
				this.Implementation.VerticalAxisVisibility = (Infragistics.Core.Visibility)value;
			}
		}

		#endregion // Instance Variables

		#region Methods
		internal virtual Infragistics.Controls.Charts.Implementation.XamSparkline CreateImplementationInstance()
		{
			return new Infragistics.Controls.Charts.Implementation.XamSparkline();
		}

		private void CtorImpl(ref Infragistics.Controls.Charts.Implementation.XamSparkline implMember, Infragistics.Controls.Charts.Implementation.XamSparkline implValue)
		{
			implMember = implValue;
			// The back-reference lets the implementation map itself to this wrapper, for example
			// through WidgetUtilities.ToExternalObject.
			implMember.ExternalObject = this;
		}

		public void Destroy() 
		{
			 this.Implementation.Destroy();
		}

		public string ExportSerializedVisualData() 
		{
			return (string)(this.Implementation.ExportSerializedVisualData());
		}

		public Infragistics.Controls.Charts.VisualData.SparklineVisualData ExportVisualData() 
		{
			return (Infragistics.Controls.Charts.VisualData.SparklineVisualData)(this.Implementation.ExportVisualData());
		}

		/// <summary>
		/// The Notify methods let callers report changes to a data source that raises no change
		/// events itself; the index is passed through as given.
		/// </summary>
		public void NotifyClearItems(object source_) 
		{
			 this.Implementation.NotifyClearItems(source_);
		}

		public void NotifyInsertItem(object source_, int index, object newItem) 
		{
			 this.Implementation.NotifyInsertItem(source_, index, newItem);
		}

		public void NotifyRemoveItem(object source_, int index, object oldItem) 
		{
			 this.Implementation.NotifyRemoveItem(source_, index, oldItem);
		}

		public void NotifyResized() 
		{
			 this.Implementation.NotifyResized();
		}

		public void NotifySetItem(object source_, int index, object oldItem, object newItem) 
		{
			 this.Implementation.NotifySetItem(source_, index, oldItem, newItem);
		}

		private void OnCreateImplementation() 
		{
			EventProxy = new AndroidEventProxy(this);
			// The settings object is handed to the Skia proxy when it is created.
			var settings = new Portable.NoTrialComponentSettings();
			Proxy = new SkiaSharpAndroidComponentProxy(EventProxy, this, settings);
			// A white background is set by default; callers can change it after construction.
			this.SetBackgroundColor(global::Android.Graphics.Color.White);
			// The implementation renders through this proxy, so the proxy must exist before it is
			// provided.
			this.Implementation.ProvideContainer(Proxy);
		}
		#endregion // Methods

		#region Events

		private void OnFormatLabel(object sender, Infragistics.Controls.Charts.Implementation.SparklineFormatLabelEventArgs item)
		{
			// The implementation's event args are wrapped in the public
			// SparklineFormatLabelEventArgs type; the factory registration supplies the wrapper
			// type.
			this.OnFormatLabel((SparklineFormatLabelEventArgs)WidgetUtilities.ToExternalObject(item));
		}

		/// <summary>
		/// Allows you to change the content of the series value label.
		/// </summary>
		/// <remarks>
		/// using this event will cause a Sparkline to raise this event for each value label prior to rendering.
		/// Updating the Label property within the SparklineFormatLabelEventArgs event args will change the label to the new value.
		/// </remarks>
		public event SparklineFormatLabelEventHandler FormatLabel
		{
			add
			{
				var oldHandler = this._formatLabel;
				this._formatLabel += value;
				// The bridge to the implementation is subscribed only on the change from no
				// handlers to some, so it is never attached twice.
				if (this._formatLabel != null && oldHandler == null)
					this.Implementation.FormatLabel += new Infragistics.Controls.Charts.Implementation.SparklineFormatLabelEventHandler(OnFormatLabel);
				// The implementation is told about every add and remove, even when the bridge
				// subscription itself does not change.
				this.Implementation.OnEventChanged("FormatLabel");
			}
			remove
			{
				var oldHandler = this._formatLabel;
				this._formatLabel -= value;
				// The bridge is unsubscribed only once the last public handler is gone. Removing a
				// handler that was never added leaves it in place.
				if (this._formatLabel == null && oldHandler != null)
					this.Implementation.FormatLabel -= new Infragistics.Controls.Charts.Implementation.SparklineFormatLabelEventHandler(OnFormatLabel);
				this.Implementation.OnEventChanged("FormatLabel");
			}
		}

		/// <summary>
		/// Allows you to change the content of the series value label.
		/// </summary>
		/// <remarks>
		/// using this event will cause a Sparkline to raise this event for each value label prior to rendering.
		/// Updating the Label property within the SparklineFormatLabelEventArgs event args will change the label to the new value.
		/// </remarks>
		protected virtual void OnFormatLabel(SparklineFormatLabelEventArgs e)
		{
			// The delegate is copied to a local so a concurrent remove cannot null it between the
			// check and the call.
			SparklineFormatLabelEventHandler handler  = this._formatLabel;

			if (handler != null)
				handler(this, e);
		}

		#endregion // Events
	}

}
