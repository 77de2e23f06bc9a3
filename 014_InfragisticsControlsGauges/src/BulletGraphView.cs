using System;
using System.Linq;
using System.Text;

using Android.Content;
using Android.Util;
using Android.Views;

using Infragistics.Controls.Gauges.Implementation;
using Infragistics.Portable.Runtime;
using Infragistics.Core.Gauges;
using System.ComponentModel;
using Infragistics.Core;
using Infragistics.Portable.Controls;

namespace Infragistics.Controls.Gauges
{
	/// <summary>
	/// Represents a bullet graph display.
	/// </summary>
	public class BulletGraphView : Android.Views.View, IWidgetExternalObject, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Assigned exactly once per constructor, through CtorImpl, and never reassigned.
		/// </summary>
		internal readonly XamBulletGraph _implementation;
		
		/// <summary>
		/// Called when a touch screen motion event occurs.
		/// </summary>
		/// <param name="e">The motion event occured on the touch screen</param>
		public override bool OnTouchEvent(MotionEvent e)
		{
			// Android's own handling comes first. The event proxy sees the motion only when the
			// base View does not consume it. The value returned tells Android whether to keep
			// sending the rest of the gesture.
			if (base.OnTouchEvent(e))
			{
				return true;
			}
			else
			{
				return this.EventProxy.OnTouchEvent(e);
			}
		}
		
		internal AndroidEventProxy EventProxy { get; private set; }
        private SkiaSharpAndroidComponentProxy Proxy { get; set; }
        /// <summary>
        /// The proxy renders after the base View's own drawing, so the graph is painted over it.
        /// </summary>
        protected override void OnDraw(Android.Graphics.Canvas canvas)
        {
            base.OnDraw(canvas);
            this.Proxy.OnRender(canvas);
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
            // The proxy receives the new size in pixels, as Android reports it.
            this.Proxy.OnResize(w, h);
        }

        /// <summary>
        /// Base disposal runs first. The null check and reset mean a repeated Dispose call does
        /// nothing more for the proxy.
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
        /// The preferred minimum is 250 along the scale and 50 across it, both converted to pixels.
        /// The width getter uses the opposite test so the two stay complementary. For example, a
        /// vertical graph prefers 50 wide by 250 tall before conversion.
        /// </summary>
        protected override int SuggestedMinimumHeight
        {
            get
            {
                if (this.Orientation == LinearScaleOrientation.Vertical)
                {
                    return (int)Infragistics.Portable.DeviceUtils.ToPixelUnits(250);
                }
                else
                {
                    return (int)Infragistics.Portable.DeviceUtils.ToPixelUnits(50);
                }
            }
        }

        protected override int SuggestedMinimumWidth
        {
            get
            {
                if (this.Orientation != LinearScaleOrientation.Vertical)
                {
                    return (int)Infragistics.Portable.DeviceUtils.ToPixelUnits(250);
                }
                else
                {
                    return (int)Infragistics.Portable.DeviceUtils.ToPixelUnits(50);
                }
            }
        }

        /// <summary>
        /// The suggested minimums act as the preferred size. ResolveSize keeps an exact size given
        /// by the parent, takes the smaller of preferred and limit under AT_MOST, and takes the
        /// preferred size when unspecified. For example, if 250 converts to 250 px and a
        /// wrap_content width is offered at most 180 px, the width becomes 180. The result of the
        /// base call is replaced by SetMeasuredDimension, which Android requires OnMeasure to call.
        /// </summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
            int measuredWidth = View.ResolveSize(this.SuggestedMinimumWidth, widthMeasureSpec);
            int measuredHeight = View.ResolveSize(this.SuggestedMinimumHeight, heightMeasureSpec);
            this.SetMeasuredDimension(measuredWidth, measuredHeight);
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="BulletGraphView"/> class. 
        /// </summary>
        /// <param name="context">The associated context</param>
		public BulletGraphView (Context context) : this(new XamBulletGraph(), context)
		{
			
		}
		/// <summary>
        /// Initializes a new instance of the <see cref="BulletGraphView"/> class. 
        /// </summary>
        /// <param name="context">The associated context</param>
        /// <param name="attrs">The layout attributes</param>
		public BulletGraphView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			this.CtorImpl(ref this._implementation, this.CreateImplementationInstance());
			this.OnCreateImplementation();
		}
		/// <summary>
        /// Initializes a new instance of the <see cref="BulletGraphView"/> class. 
        /// </summary>
        /// <param name="context">The associated context</param>
        /// <param name="attrs">The layout attributes</param>
        /// <param name="defStyle">The default style from the current theme</param>
		public BulletGraphView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
		{
			this.CtorImpl(ref this._implementation, this.CreateImplementationInstance());
			this.OnCreateImplementation();
		}
		/// <summary>
        /// Initializes a new instance of the <see cref="BulletGraphView"/> class. 
        /// </summary>
        /// <param name="context">The associated context</param>
        /// <param name="attrs">The layout attributes</param>
        /// <param name="defStyleAttr">The default style for the current theme</param>
        /// <param name="defStyleRes">The default style resource</param>
		public BulletGraphView (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
		{
			this.CtorImpl(ref this._implementation, this.CreateImplementationInstance());
			this.OnCreateImplementation();
		}
		
		/// <summary>
		/// Uses the given implementation as is. The Context-only constructor reaches here with a
		/// new XamBulletGraph, so that path does not go through CreateImplementationInstance.
		/// </summary>
		internal BulletGraphView (XamBulletGraph impl, Context context) : base (context)
		{
			this.CtorImpl(ref this._implementation, impl);
			this.OnCreateImplementation();
		}
		/// <summary>
        /// Initializes a new instance of the <see cref="BulletGraphView"/> class. 
        /// </summary>
        /// <param name="javaReference">The JNI handle to the java class</param>
        /// <param name="transfer">The ownership transfer preference</param>
		protected BulletGraphView (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
		{
			// The Xamarin.Android runtime uses this constructor to wrap an existing Java instance.
			// Like the other constructors, it builds a new implementation and proxies.
			this.CtorImpl(ref this._implementation, this.CreateImplementationInstance());
			this.OnCreateImplementation();
		}
		/// <summary>
		/// A static constructor runs once, before the first instance is built or a static member is
		/// used. GaugeExternalObjectRegistration.Init has therefore run before any constructor
		/// here.
		/// </summary>
		static BulletGraphView()
		{
			GaugeExternalObjectRegistration.Init();
		}
		
		/// <summary>
		/// [Infragistics Only] Gets a read-only value indicating the effective maximum value of the scale.
		/// 			If MaximumValue is not set or NaN (default) this value will return the maximum value of the BulletGraphRangeCollection,
		/// 			or the TargetValue if it exceeds the range maximum value.
		/// </summary>
		
		public double ActualMaximumValue
		{
			get
			{
				return this.Implementation.ActualMaximumValue;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets a read-only value indicating the effective minimum value of the scale.
		/// 			If MinimumValue is not set or NaN (default) this value will return the minumum value of the BulletGraphRangeCollection.
		/// </summary>
		
		public double ActualMinimumValue
		{
			get
			{
				return this.Implementation.ActualMinimumValue;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets a read-only value indicating the effective pixel scaling.
		/// 			The value will return the PixelScalingRatio if not NaN, otherwise it will return pixels per unit based on the current value area.
		/// </summary>
		
		public double ActualPixelScalingRatio
		{
			get
			{
				return this.Implementation.ActualPixelScalingRatio;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets if the BulletGraph is in the middle of a transition between 2 values.
		/// </summary>
		
		public bool Animating
		{
			get
			{
				return this.Implementation.Animating;
			}
		}
		
		/// <summary>
		/// [Infragistics Only] Gets or sets the backgroung color of the backing.
		/// </summary>
		
		public Infragistics.Core.Graphics.Brush BackingBrush
		{
			get
			{
				return APIConverter.Convert(this.Implementation.BackingBrush);
			}
			set
			{
				this.Implementation.BackingBrush = APIConverter.Convert(value);
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the <see cref="BackingInnerExtent"/> of the backing relative to the container.
		/// The value ranges from 0-1.0 percent.
		/// </summary>
		
		public double BackingInnerExtent
		{
			get
			{
				return this.Implementation.BackingInnerExtent;
			}
			set
			{
				this.Implementation.BackingInnerExtent = value;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the <see cref="BackingOuterExtent"/> of the backing relative to the container.
		/// The value ranges from 0-1.0 percent.
		/// </summary>
		
		public double BackingOuterExtent
		{
			get
			{
				return this.Implementation.BackingOuterExtent;
			}
			set
			{
				this.Implementation.BackingOuterExtent = value;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the <see cref="Brush"/> used to stroke the outline of
		/// the backing.
		/// </summary>
		
		public Infragistics.Core.Graphics.Brush BackingOutline
		{
			get
			{
				return APIConverter.Convert(this.Implementation.BackingOutline);
			}
			set
			{
				this.Implementation.BackingOutline = APIConverter.Convert(value);
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the width of the <see cref="Brush"/> used to stroke the outline of
		/// the backing.
		/// </summary>
		
		public double BackingStrokeThickness
		{
			get
			{
				// Stored in pixels, exposed in dp. The setter converts dp to pixels and the getter
				// converts back. For example, at a density of 2, setting 3 stores 6 and reading
				// returns 3.
				return AndroidAPIConverter.FromPixelUnits(global::Android.Util.ComplexUnitType.Dip, this.Implementation.BackingStrokeThickness);
			}
			set
			{
				this.Implementation.BackingStrokeThickness = AndroidAPIConverter.ToPixelUnits(global::Android.Util.ComplexUnitType.Dip, value);
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the width of the <see cref="Brush"/> used to stroke the outline of
		/// the backing.
		/// </summary>
		/// <param name="unit">The unit of the value to set.</param>
		/// <param name="value">The value to set in the specified unit.</param>
				
		public void SetBackingStrokeThickness(global::Android.Util.ComplexUnitType unit, double value)
		{
			// Converts from the given unit instead of dp. The getter still reports dp, so setting
			// 6 px at a density of 2 reads back as 3.
			this.Implementation.BackingStrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
				
		/// <summary>
		/// [Infragistics Only] The brush for tick labels and end labels.
		/// </summary>
		
		public Infragistics.Core.Graphics.Brush FontBrush
		{
			get
			{
				return APIConverter.Convert(this.Implementation.FontBrush);
			}
			set
			{
				this.Implementation.FontBrush = APIConverter.Convert(value);
			}
		}
		/// <summary>
		/// [Infragistics Only] The font family for tick labels and end labels.
		/// </summary>
		
		public string FontFamily
		{
			get
			{
				return AndroidAPIConverter.GetFontFamily(this.Implementation.Font,"Verdana");
			}
			set
			{
				// Replaces the whole implementation Font. The size and style passed alongside the
				// family are fixed at 11 and Normal here.
				this.Implementation.Font = AndroidAPIConverter.SetFontFamily(this.Implementation.Font, value,11,global::Android.Graphics.TypefaceStyle.Normal);
			}
		}
		/// <summary>
		/// [Infragistics Only] The font size for tick labels and end labels.
		/// </summary>
		
		public double FontSize
		{
			get
			{
				// Font size is stored in pixels and exposed in sp. For example, with a scaled
				// density of 2, setting 12 stores 24 and reading returns 12.
				return AndroidAPIConverter.FromPixelUnits(global::Android.Util.ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.Font,11));
			}
			set
			{
				this.Implementation.Font = AndroidAPIConverter.SetFontSize(this.Implementation.Font, AndroidAPIConverter.ToPixelUnits(global::Android.Util.ComplexUnitType.Sp, value), "Verdana",global::Android.Graphics.TypefaceStyle.Normal);
			}
		}
		/// <summary>
		/// [Infragistics Only] The font size for tick labels and end labels.
		/// </summary>
		/// <param name="unit">The unit of the value to set.</param>
		/// <param name="value">The value to set in the specified unit.</param>
				
		public void SetFontSize(global::Android.Util.ComplexUnitType unit, double value)
		{
			// Converts from the given unit. FontSize still reads back in sp, and the family and
			// style passed along are fixed at Verdana and Normal.
			this.Implementation.Font = AndroidAPIConverter.SetFontSize(this.Implementation.Font, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana",global::Android.Graphics.TypefaceStyle.Normal);
		}
		/// <summary>
		/// [Infragistics Only] The font style for tick labels and end labels.
		/// </summary>
		
		public global::Android.Graphics.TypefaceStyle FontStyle
		{
			get
			{
				return AndroidAPIConverter.GetFontStyle(this.Implementation.Font, global::Android.Graphics.TypefaceStyle.Normal);
			}
			set
			{
				// Replaces the whole implementation Font. The family and size passed alongside the
				// style are fixed at Verdana and 11.
				this.Implementation.Font = AndroidAPIConverter.SetFontStyle(this.Implementation.Font, value,"Verdana",11);
			}
		}
		
		internal XamBulletGraph Implementation
		{
			get
			{
				return this._implementation;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the interval between ticks.
		/// 			The Tick collection will not be manually filled if the Interval
		/// 			is set.
		/// </summary>
		
		public double Interval
		{
			get
			{
				return this.Implementation.Interval;
			}
			set
			{
				this.Implementation.Interval = value;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets if the minimum and maximum values should be switched on the entire scale allowing the scale preview as if the minimum
		/// 			and maximum values were swapped.
		/// </summary>
		
		public bool IsScaleInverted
		{
			get
			{
				return this.Implementation.IsScaleInverted;
			}
			set
			{
				this.Implementation.IsScaleInverted = value;
			}
		}
        /// <summary>
        /// The explicit implementation keeps the implementation object off the public surface. Code
        /// that holds the view as IWidgetExternalObject can still reach it.
        /// </summary>
        object IWidgetExternalObject.InternalObject
        {
            get
            {
                return this.Implementation;
            }
        }
		
		/// <summary>
		/// [Infragistics Only] Gets or sets the label extent relative to the LinearGraph view port. 
		/// </summary>
		
		public double LabelExtent
		{
			get
			{
				return this.Implementation.LabelExtent;
			}
			set
			{
				this.Implementation.LabelExtent = value;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the value interval between each generated tick label.
		/// 			The divisions created by each tick are not altered but the value of label tick is set based
		/// 			on the interval.
		/// 			If the value is ever &lt; 0 then every tick label will be
		/// 			skipped.
		/// </summary>
		
		public double LabelInterval
		{
			get
			{
				return this.Implementation.LabelInterval;
			}
			set
			{
				this.Implementation.LabelInterval = value;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the percentage value used
		/// 			to determine how far along the scale the tick following the
		/// 			BulletGraph.MinimumValue needs to be before displaying a tick label.
		/// 			i.e. if the first interval is 100 pixels long and the
		/// 			post initial threshold is 0.5 then the first tick label will not be
		/// 			displayed unless the division is at least 50 pixels long.
		/// </summary>
		
		public double LabelsPostInitial
		{
			get
			{
				return this.Implementation.LabelsPostInitial;
			}
			set
			{
				this.Implementation.LabelsPostInitial = value;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the percentage value used to determine how far away
		/// 			the BulletScale.MaximumValue tick is from the previous tick before
		/// 			displaying the previous tick's label.
		/// 			i.e. if the last interval is 100 pixels long and the
		/// 			pre terminal threshold is 0.5 then the second to last tick label will not be
		/// 			displayed unless the division is at least 50 pixels long.
		/// </summary>
		
		public double LabelsPreTerminal
		{
			get
			{
				return this.Implementation.LabelsPreTerminal;
			}
			set
			{
				this.Implementation.LabelsPreTerminal = value;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the maximum value of the linear scale.
		/// </summary>
		
		public double MaximumValue
		{
			get
			{
				return this.Implementation.MaximumValue;
			}
			set
			{
				this.Implementation.MaximumValue = value;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the minimum value of the linear scale.
		/// </summary>
		
		public double MinimumValue
		{
			get
			{
				return this.Implementation.MinimumValue;
			}
			set
			{
				this.Implementation.MinimumValue = value;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the brush to stroke the minor ticks.
		/// </summary>
		
		public Infragistics.Core.Graphics.Brush MinorTickBrush
		{
			get
			{
				return APIConverter.Convert(this.Implementation.MinorTickBrush);
			}
			set
			{
				this.Implementation.MinorTickBrush = APIConverter.Convert(value);
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the number of minor ticks between major ticks.
		/// 			The number will be rounded to the nearest integer greater than
		/// 			or equal to 2.
		/// </summary>
		
		public double MinorTickCount
		{
			get
			{
				return this.Implementation.MinorTickCount;
			}
			set
			{
				this.Implementation.MinorTickCount = value;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the end extent of a minor tick relative to the container.
		/// </summary>
		
		public double MinorTickEndExtent
		{
			get
			{
				return this.Implementation.MinorTickEndExtent;
			}
			set
			{
				this.Implementation.MinorTickEndExtent = value;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the start extent of a minor tick relative to the container.
		/// </summary>
		
		public double MinorTickStartExtent
		{
			get
			{
				return this.Implementation.MinorTickStartExtent;
			}
			set
			{
				this.Implementation.MinorTickStartExtent = value;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the thickness of the lines used to stroke the
		/// 			minot ticks.
		/// </summary>
		
		public double MinorTickStrokeThickness
		{
			get
			{
				// Same dp-to-pixel rule as BackingStrokeThickness: the getter returns dp and the
				// setter stores pixels.
				return AndroidAPIConverter.FromPixelUnits(global::Android.Util.ComplexUnitType.Dip, this.Implementation.MinorTickStrokeThickness);
			}
			set
			{
				this.Implementation.MinorTickStrokeThickness = AndroidAPIConverter.ToPixelUnits(global::Android.Util.ComplexUnitType.Dip, value);
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the thickness of the lines used to stroke the
		/// 			minot ticks.
		/// </summary>
		/// <param name="unit">The unit of the value to set.</param>
		/// <param name="value">The value to set in the specified unit.</param>
				
		public void SetMinorTickStrokeThickness(global::Android.Util.ComplexUnitType unit, double value)
		{
			// Converts from the given unit. MinorTickStrokeThickness still reads back in dp.
			this.Implementation.MinorTickStrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		
		/// <summary>
		/// [Infragistics Only] Gets or sets the orientation of the linear scale.
		/// 			Default is Horizontal.
		/// </summary>
		
		public LinearScaleOrientation Orientation
		{
			get
			{
				return (LinearScaleOrientation)this.Implementation.Orientation;
			}
			set
			{
				this.Implementation.Orientation = (Infragistics.Controls.Gauges.Implementation.LinearScaleOrientation)value;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the scaling ratio used when converting values
		/// 			to pixels.  If null or NaN then ActualPixelScalingRatio will be
		/// 			used.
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
		/// [Infragistics Only] Gets or sets a collection of <see cref="Brush"/> objects used to stroke the value ranges in sequence.
		/// </summary>
		public BrushCollection RangeBrushes
		{
			get
			{
				// The explicit cast throws InvalidCastException if the wrapped object is not a
				// BrushCollection.
				return (BrushCollection)(WidgetUtilities.ToExternalObject(this.Implementation.RangeBrushes));
			}
			set
			{
				// The cast throws InvalidCastException if the unwrapped object is not the
				// implementation BrushCollection type.
				this.Implementation.RangeBrushes = (Infragistics.Portable.BrushCollection)(WidgetUtilities.FromExternalObject(value));
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the <see cref="RangeInnerExtent"/> relative to the container.
		/// </summary>
		
		public double RangeInnerExtent
		{
			get
			{
				return this.Implementation.RangeInnerExtent;
			}
			set
			{
				this.Implementation.RangeInnerExtent = value;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the <see cref="RangeOuterExtent"/> relative to the container.
		/// </summary>
		
		public double RangeOuterExtent
		{
			get
			{
				return this.Implementation.RangeOuterExtent;
			}
			set
			{
				this.Implementation.RangeOuterExtent = value;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets a collection of <see cref="Brush"/> used to stroke ranges.
		/// </summary>
		public BrushCollection RangeOutlines
		{
			get
			{
				return (BrushCollection)(WidgetUtilities.ToExternalObject(this.Implementation.RangeOutlines));
			}
			set
			{
				this.Implementation.RangeOutlines = (Infragistics.Portable.BrushCollection)(WidgetUtilities.FromExternalObject(value));
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the <see cref="LinearGraphRangeCollection"/> for the BulletGraph.
		/// 			The range collection defines blocks of values that build the
		/// 			entire BulletGraph.
		/// </summary>
		public LinearGraphRangeCollection Ranges
		{
			get
			{
				// The cast throws InvalidCastException if the wrapped object is not a
				// LinearGraphRangeCollection.
				return (LinearGraphRangeCollection)(WidgetUtilities.ToExternalObject(this.Implementation.Ranges));
			}
			set
			{
				this.Implementation.Ranges = (Infragistics.Controls.Gauges.Implementation.LinearGraphRangeCollection)(WidgetUtilities.FromExternalObject(value));
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the <see cref="Brush"/> used to fill the background of the entire scale.
		/// </summary>
		
		public Infragistics.Core.Graphics.Brush ScaleBackgroundBrush
		{
			get
			{
				return APIConverter.Convert(this.Implementation.ScaleBackgroundBrush);
			}
			set
			{
				this.Implementation.ScaleBackgroundBrush = APIConverter.Convert(value);
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the brush used to stroke the entire scale.
		/// </summary>
		
		public Infragistics.Core.Graphics.Brush ScaleBackgroundOutline
		{
			get
			{
				return APIConverter.Convert(this.Implementation.ScaleBackgroundOutline);
			}
			set
			{
				this.Implementation.ScaleBackgroundOutline = APIConverter.Convert(value);
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the thickness of the lines used to stroke the
		/// 			background of the BulletGraph scale.
		/// </summary>
		
		public double ScaleBackgroundThickness
		{
			get
			{
				// Same dp-to-pixel rule as BackingStrokeThickness.
				return AndroidAPIConverter.FromPixelUnits(global::Android.Util.ComplexUnitType.Dip, this.Implementation.ScaleBackgroundThickness);
			}
			set
			{
				this.Implementation.ScaleBackgroundThickness = AndroidAPIConverter.ToPixelUnits(global::Android.Util.ComplexUnitType.Dip, value);
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the thickness of the lines used to stroke the
		/// 			background of the BulletGraph scale.
		/// </summary>
		/// <param name="unit">The unit of the value to set.</param>
		/// <param name="value">The value to set in the specified unit.</param>
				
		public void SetScaleBackgroundThickness(global::Android.Util.ComplexUnitType unit, double value)
		{
			// Converts from the given unit. ScaleBackgroundThickness still reads back in dp.
			this.Implementation.ScaleBackgroundThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the end extent of the scale relative to the container.
		/// </summary>
		
		public double ScaleEndExtent
		{
			get
			{
				return this.Implementation.ScaleEndExtent;
			}
			set
			{
				this.Implementation.ScaleEndExtent = value;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the start extent of the scale relative to the container.
		/// </summary>
		
		public double ScaleStartExtent
		{
			get
			{
				return this.Implementation.ScaleStartExtent;
			}
			set
			{
				this.Implementation.ScaleStartExtent = value;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the TargetValue.
		/// </summary>
		
		public double TargetValue
		{
			get
			{
				return this.Implementation.TargetValue;
			}
			set
			{
				this.Implementation.TargetValue = value;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the breadth of the <see cref="TargetValueBrush"/> stroke.
		/// 			Note this instance is none visual.
		/// </summary>
		
		public double TargetValueBreadth
		{
			get
			{
				// Same dp-to-pixel rule as BackingStrokeThickness.
				return AndroidAPIConverter.FromPixelUnits(global::Android.Util.ComplexUnitType.Dip, this.Implementation.TargetValueBreadth);
			}
			set
			{
				this.Implementation.TargetValueBreadth = AndroidAPIConverter.ToPixelUnits(global::Android.Util.ComplexUnitType.Dip, value);
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the breadth of the <see cref="TargetValueBrush"/> stroke.
		/// 			Note this instance is none visual.
		/// </summary>
		/// <param name="unit">The unit of the value to set.</param>
		/// <param name="value">The value to set in the specified unit.</param>
				
		public void SetTargetValueBreadth(global::Android.Util.ComplexUnitType unit, double value)
		{
			// Converts from the given unit. TargetValueBreadth still reads back in dp.
			this.Implementation.TargetValueBreadth = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the <see cref="Brush"/> used to fill the target value rect.
		/// </summary>
		
		public Infragistics.Core.Graphics.Brush TargetValueBrush
		{
			get
			{
				return APIConverter.Convert(this.Implementation.TargetValueBrush);
			}
			set
			{
				this.Implementation.TargetValueBrush = APIConverter.Convert(value);
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the InnerExtent relative to the container.
		/// </summary>
		
		public double TargetValueInnerExtent
		{
			get
			{
				return this.Implementation.TargetValueInnerExtent;
			}
			set
			{
				this.Implementation.TargetValueInnerExtent = value;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the OuterExtent relative to the container.
		/// </summary>
		
		public double TargetValueOuterExtent
		{
			get
			{
				return this.Implementation.TargetValueOuterExtent;
			}
			set
			{
				this.Implementation.TargetValueOuterExtent = value;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the <see cref="Brush"/> used to stroke the outline of
		/// the target value.
		/// </summary>
		
		public Infragistics.Core.Graphics.Brush TargetValueOutline
		{
			get
			{
				return APIConverter.Convert(this.Implementation.TargetValueOutline);
			}
			set
			{
				this.Implementation.TargetValueOutline = APIConverter.Convert(value);
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the stroke thickness of <see cref="TargetValueOutline"/>.
		/// </summary>
		
		public double TargetValueStrokeThickness
		{
			get
			{
				// Same dp-to-pixel rule as BackingStrokeThickness.
				return AndroidAPIConverter.FromPixelUnits(global::Android.Util.ComplexUnitType.Dip, this.Implementation.TargetValueStrokeThickness);
			}
			set
			{
				this.Implementation.TargetValueStrokeThickness = AndroidAPIConverter.ToPixelUnits(global::Android.Util.ComplexUnitType.Dip, value);
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the stroke thickness of <see cref="TargetValueOutline"/>.
		/// </summary>
		/// <param name="unit">The unit of the value to set.</param>
		/// <param name="value">The value to set in the specified unit.</param>
				
		public void SetTargetValueStrokeThickness(global::Android.Util.ComplexUnitType unit, double value)
		{
			// Converts from the given unit. TargetValueStrokeThickness still reads back in dp.
			this.Implementation.TargetValueStrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the brush to stroke the tick.
		/// </summary>
		
		public Infragistics.Core.Graphics.Brush TickBrush
		{
			get
			{
				return APIConverter.Convert(this.Implementation.TickBrush);
			}
			set
			{
				this.Implementation.TickBrush = APIConverter.Convert(value);
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the end extent of a tick relative to the container.
		/// </summary>
		
		public double TickEndExtent
		{
			get
			{
				return this.Implementation.TickEndExtent;
			}
			set
			{
				this.Implementation.TickEndExtent = value;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets a percentage value used
		/// 			to determine how far along the scale the tick following the BulletScale.MinimumValue
		/// 			needs to be before displaying.
		/// 			i.e. if the first interval is 10 pixels long and the
		/// 			post initial threshold is 0.5 then the first tick will not be
		/// 			displayed unless the division is at least 5 pixels long.
		/// </summary>
		
		public double TicksPostInitial
		{
			get
			{
				return this.Implementation.TicksPostInitial;
			}
			set
			{
				this.Implementation.TicksPostInitial = value;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets a percentage value used to determine how far away
		/// 			the BulletScale.MaximumValue tick is from the previous tick before
		/// 			displaying the previous tick.
		/// 			i.e. if the last interval is 10 pixels long and the
		/// 			pre terminal threshold is 0.5 then the second to last tick will not be
		/// 			displayed unless the division is at least 5 pixels long.
		/// </summary>
		
		public double TicksPreTerminal
		{
			get
			{
				return this.Implementation.TicksPreTerminal;
			}
			set
			{
				this.Implementation.TicksPreTerminal = value;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the start extent of a tick relative to the container.
		/// </summary>
		
		public double TickStartExtent
		{
			get
			{
				return this.Implementation.TickStartExtent;
			}
			set
			{
				this.Implementation.TickStartExtent = value;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the thickness of the lines used to stroke the
		/// 			ticks
		/// </summary>
		
		public double TickStrokeThickness
		{
			get
			{
				// Same dp-to-pixel rule as BackingStrokeThickness.
				return AndroidAPIConverter.FromPixelUnits(global::Android.Util.ComplexUnitType.Dip, this.Implementation.TickStrokeThickness);
			}
			set
			{
				this.Implementation.TickStrokeThickness = AndroidAPIConverter.ToPixelUnits(global::Android.Util.ComplexUnitType.Dip, value);
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the thickness of the lines used to stroke the
		/// 			ticks
		/// </summary>
		/// <param name="unit">The unit of the value to set.</param>
		/// <param name="value">The value to set in the specified unit.</param>
				
		public void SetTickStrokeThickness(global::Android.Util.ComplexUnitType unit, double value)
		{
			// Converts from the given unit. TickStrokeThickness still reads back in dp.
			this.Implementation.TickStrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the duration of time a transition will last.
		/// </summary>
		
		public int TransitionDuration
		{
			get
			{
				return this.Implementation.TransitionDuration;
			}
			set
			{
				this.Implementation.TransitionDuration = value;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets the current transition progress as a value [0,1].
		/// </summary>
		
		public double TransitionProgress
		{
			get
			{
				return this.Implementation.TransitionProgress;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the current value.
		/// </summary>
		
		public double Value
		{
			get
			{
				return this.Implementation.Value;
			}
			set
			{
				this.Implementation.Value = value;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the <see cref="Brush"/> used to paint the value rect.
		/// </summary>
		
		public Infragistics.Core.Graphics.Brush ValueBrush
		{
			get
			{
				return APIConverter.Convert(this.Implementation.ValueBrush);
			}
			set
			{
				this.Implementation.ValueBrush = APIConverter.Convert(value);
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the InnerExtent relative to the container.
		/// </summary>
		
		public double ValueInnerExtent
		{
			get
			{
				return this.Implementation.ValueInnerExtent;
			}
			set
			{
				this.Implementation.ValueInnerExtent = value;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the OuterExtent relative to the container.
		/// </summary>
		
		public double ValueOuterExtent
		{
			get
			{
				return this.Implementation.ValueOuterExtent;
			}
			set
			{
				this.Implementation.ValueOuterExtent = value;
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the <see cref="Brush"/> used to stroke the outline of the value rect.
		/// </summary>
		
		public Infragistics.Core.Graphics.Brush ValueOutline
		{
			get
			{
				return APIConverter.Convert(this.Implementation.ValueOutline);
			}
			set
			{
				this.Implementation.ValueOutline = APIConverter.Convert(value);
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the width of the <see cref="ValueOutline"/>.
		/// </summary>
		
		public double ValueStrokeThickness
		{
			get
			{
				// Same dp-to-pixel rule as BackingStrokeThickness.
				return AndroidAPIConverter.FromPixelUnits(global::Android.Util.ComplexUnitType.Dip, this.Implementation.ValueStrokeThickness);
			}
			set
			{
				this.Implementation.ValueStrokeThickness = AndroidAPIConverter.ToPixelUnits(global::Android.Util.ComplexUnitType.Dip, value);
			}
		}
		/// <summary>
		/// [Infragistics Only] Gets or sets the width of the <see cref="ValueOutline"/>.
		/// </summary>
		/// <param name="unit">The unit of the value to set.</param>
		/// <param name="value">The value to set in the specified unit.</param>
				
		public void SetValueStrokeThickness(global::Android.Util.ComplexUnitType unit, double value)
		{
			// Converts from the given unit. ValueStrokeThickness still reads back in dp.
			this.Implementation.ValueStrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		
		
		/// <summary>
		/// Called from constructors before any subclass constructor body has run, so an override
		/// must not depend on subclass fields.
		/// </summary>
		internal virtual XamBulletGraph CreateImplementationInstance()
		{
			return new XamBulletGraph();
		}
					
		/// <summary>
		/// Binds the implementation to this view and forwards its property changes. implMember is a
		/// ref to the readonly _implementation field, and C# allows that only from a constructor,
		/// so this can only be called from constructors. The field is assigned first because the
		/// INotifyPropertyChanged check below reads _implementation directly and relies on it
		/// already holding implValue. If the implementation does not implement
		/// INotifyPropertyChanged, this view never raises PropertyChanged on its behalf.
		/// </summary>
		private void CtorImpl(ref XamBulletGraph implMember, XamBulletGraph implValue)
		{
		    implMember = implValue;
		    // This back-reference is set before OnCreateImplementation hands over the container,
		    // because every constructor calls CtorImpl first.
		    implMember.ExternalObject = this;
	        var inpc = _implementation as INotifyPropertyChanged;
	        if (inpc != null)
			{
			    inpc.PropertyChanged += OnImplementation_PropertyChangedImpl;
			}
		}
		
		public string ExportSerializedVisualData()
		{
			return this.Implementation.ExportSerializedVisualData();
		}
		
		public Infragistics.Controls.Gauges.VisualData.BulletGraphVisualData ExportVisualData()
		{
			return this.Implementation.ExportVisualData();
		}
		
		public void Flush()
		{
			this.Implementation.Flush();
		}
		
		public double GetValueForPoint(Infragistics.Core.Point point)
		{
			return this.Implementation.GetValueForPoint(APIConverter.Convert(point));
		}
		
		/// <summary>
		/// The order of these steps matters. The event proxy must exist before the component proxy
		/// that takes it, and the component proxy must exist before it is handed to the
		/// implementation. Every constructor calls this, so Proxy and EventProxy are set before
		/// Android can call OnDraw, OnSizeChanged or OnTouchEvent.
		/// </summary>
		private void OnCreateImplementation()
		{
			this.EventProxy = new AndroidEventProxy(this);
            var settings = new global::Infragistics.Portable.NoTrialComponentSettings();
            this.Proxy = new SkiaSharpAndroidComponentProxy(this.EventProxy, this, settings);
			// This runs after the base View constructor has applied layout attributes, so it
			// replaces any background given there. Only a background set after construction takes
			// effect.
			SetBackgroundColor(global::Android.Graphics.Color.White);
			this.Implementation.ProvideContainer(this.Proxy);
		}
		
		private void OnImplementation_PropertyChangedImpl(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			this.OnImplementation_PropertyChanged(e.PropertyName);
		}
		/// <summary>
		/// Translates implementation property names into this view's PropertyChanged notifications.
		/// A null or empty name means every property changed, so it is forwarded as the empty name.
		/// A name shared by both types is forwarded unchanged. Font is split into the three font
		/// properties this view exposes. Any other name is dropped, so a new public property needs
		/// its name added here or bound clients will never see it change.
		/// </summary>
		internal virtual void OnImplementation_PropertyChanged(string propertyName)
		{
			if (string.IsNullOrEmpty(propertyName))
			{
				this.OnPropertyChanged("");
				return ;
			}
			switch (propertyName)
			{
				
				case "ActualMaximumValue":
				case "ActualMinimumValue":
				case "ActualPixelScalingRatio":
				case "Animating":
				case "BackingBrush":
				case "BackingInnerExtent":
				case "BackingOuterExtent":
				case "BackingOutline":
				case "BackingStrokeThickness":
				case "FontBrush":
				case "Interval":
				case "IsScaleInverted":
				case "LabelExtent":
				case "LabelInterval":
				case "LabelsPostInitial":
				case "LabelsPreTerminal":
				case "MaximumValue":
				case "MinimumValue":
				case "MinorTickBrush":
				case "MinorTickCount":
				case "MinorTickEndExtent":
				case "MinorTickStartExtent":
				case "MinorTickStrokeThickness":
				case "Orientation":
				case "PixelScalingRatio":
				case "RangeBrushes":
				case "RangeInnerExtent":
				case "RangeOuterExtent":
				case "RangeOutlines":
				case "Ranges":
				case "ScaleBackgroundBrush":
				case "ScaleBackgroundOutline":
				case "ScaleBackgroundThickness":
				case "ScaleEndExtent":
				case "ScaleStartExtent":
				case "TargetValue":
				case "TargetValueBreadth":
				case "TargetValueBrush":
				case "TargetValueInnerExtent":
				case "TargetValueOuterExtent":
				case "TargetValueOutline":
				case "TargetValueStrokeThickness":
				case "TickBrush":
				case "TickEndExtent":
				case "TicksPostInitial":
				case "TicksPreTerminal":
				case "TickStartExtent":
				case "TickStrokeThickness":
				case "TransitionDuration":
				case "TransitionProgress":
				case "Value":
				case "ValueBrush":
				case "ValueInnerExtent":
				case "ValueOuterExtent":
				case "ValueOutline":
				case "ValueStrokeThickness":
				{
					this.OnPropertyChanged(propertyName);
					return ;
				}
				// This view has no Font property. FontFamily, FontSize and FontStyle all read the
				// one implementation Font, so a Font change may have altered any of them.
				case "Font":
				{
					this.OnPropertyChanged("FontFamily");
					this.OnPropertyChanged("FontSize");
					this.OnPropertyChanged("FontStyle");
					return ;
				}
			}
		}
		/// <summary>
		/// [Infragistics Only] Raises the PropertyChanged event.
		/// </summary>
		/// <param name="propertyName">The name of the propertychanged to raise.</param>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			// Raised with this view as sender, even when the change originated in the
			// implementation.
			if (PropertyChanged != null)
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs (propertyName));
			}
		}
		/// <summary>
		/// Receives the implementation event, wraps its arguments in the public argument type, and
		/// raises it through the virtual OnAlignLabel so a subclass can intercept it. The explicit
		/// cast throws InvalidCastException if the wrapper is of another type.
		/// </summary>
		private void OnAlignLabel(object sender, Infragistics.Controls.Gauges.Implementation.AlignLinearGraphLabelEventArgs args)
		{
			this.OnAlignLabel((Infragistics.Controls.Gauges.AlignLinearGraphLabelEventArgs)(WidgetUtilities.ToExternalObject(args)));
		}
		
		/// <summary>
		/// [Infragistics Only] Raises the AlignLabel event.
		/// </summary>
		/// <param name="e">The arguments for the event.</param>
		protected virtual void OnAlignLabel(Infragistics.Controls.Gauges.AlignLinearGraphLabelEventArgs e)
		{
			// The handler is copied to a local first. If a handler is removed on another thread
			// between the null check and the call, the call still has a delegate to invoke.
			Infragistics.Controls.Gauges.AlignLinearGraphLabelHandler h = this._alignLabel;
			if (h != null)
			{
				h(this, e);
			}
		}
		private AlignLinearGraphLabelHandler _alignLabel;
		
		/// <summary>
		/// [Infragistics Only] Occurs when the label's location must be determined.
		/// </summary>
		public event Infragistics.Controls.Gauges.AlignLinearGraphLabelHandler AlignLabel
		{
			// The bridge to the implementation event is attached only when the handler list goes
			// from null to non-null. However many handlers are added, the implementation holds at
			// most one OnAlignLabel subscription. OnEventChanged is notified on every add,
			// including adds that leave the bridge unchanged.
			add
			{
				Infragistics.Controls.Gauges.AlignLinearGraphLabelHandler oldRegVal = this._alignLabel;
				this._alignLabel += value;
				if (this._alignLabel != null && oldRegVal == null)
				{
					this.Implementation.AlignLabel+= new Infragistics.Controls.Gauges.Implementation.AlignLinearGraphLabelHandler(OnAlignLabel);
				}
				this.Implementation.OnEventChanged("AlignLabel");
			}
			remove
			{
				Infragistics.Controls.Gauges.AlignLinearGraphLabelHandler oldRegVal = this._alignLabel;
				this._alignLabel -= value;
				// Detaches only when the last handler is gone. Removing a handler that was never
				// added leaves the list unchanged, so the bridge stays attached.
				if (this._alignLabel == null && oldRegVal != null)
				{
					// A fresh delegate removes the one added earlier, because delegates compare
					// equal when their target and method match.
					this.Implementation.AlignLabel-= new Infragistics.Controls.Gauges.Implementation.AlignLinearGraphLabelHandler(OnAlignLabel);
				}
				this.Implementation.OnEventChanged("AlignLabel");
			}
		}
		
		/// <summary>
		/// Same bridge as OnAlignLabel, for label text.
		/// </summary>
		private void OnFormatLabel(object sender, Infragistics.Controls.Gauges.Implementation.FormatLinearGraphLabelEventArgs args)
		{
			this.OnFormatLabel((Infragistics.Controls.Gauges.FormatLinearGraphLabelEventArgs)(WidgetUtilities.ToExternalObject(args)));
		}
		
		/// <summary>
		/// [Infragistics Only] Raises the FormatLabel event.
		/// </summary>
		/// <param name="e">The arguments for the event.</param>
		protected virtual void OnFormatLabel(Infragistics.Controls.Gauges.FormatLinearGraphLabelEventArgs e)
		{
			// Copied to a local for the same reason as in OnAlignLabel.
			Infragistics.Controls.Gauges.FormatLinearGraphLabelHandler h = this._formatLabel;
			if (h != null)
			{
				h(this, e);
			}
		}
		private FormatLinearGraphLabelHandler _formatLabel;
		
		/// <summary>
		/// [Infragistics Only] Occurs when the label's text must be determined.
		/// </summary>
		public event Infragistics.Controls.Gauges.FormatLinearGraphLabelHandler FormatLabel
		{
			// Same rule as AlignLabel: the implementation gets one OnFormatLabel subscription on
			// the first add, and OnEventChanged is notified on every add.
			add
			{
				Infragistics.Controls.Gauges.FormatLinearGraphLabelHandler oldRegVal = this._formatLabel;
				this._formatLabel += value;
				if (this._formatLabel != null && oldRegVal == null)
				{
					this.Implementation.FormatLabel+= new Infragistics.Controls.Gauges.Implementation.FormatLinearGraphLabelHandler(OnFormatLabel);
				}
				this.Implementation.OnEventChanged("FormatLabel");
			}
			remove
			{
				Infragistics.Controls.Gauges.FormatLinearGraphLabelHandler oldRegVal = this._formatLabel;
				this._formatLabel -= value;
				// Detaches only when the last handler is removed. A fresh delegate removes the
				// earlier one because delegate equality compares target and method.
				if (this._formatLabel == null && oldRegVal != null)
				{
					this.Implementation.FormatLabel-= new Infragistics.Controls.Gauges.Implementation.FormatLinearGraphLabelHandler(OnFormatLabel);
				}
				this.Implementation.OnEventChanged("FormatLabel");
			}
		}
		
		/// <summary>
		/// [Infragistics Only] Occurs when a property value changes.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
	}
}
