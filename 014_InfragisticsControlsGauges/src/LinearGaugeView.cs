/*
 * Wraps a platform-neutral linear gauge object (XamLinearGauge) in an Android View, so it can be
 * placed in layouts, measured, drawn and touched. Every constructor does the same setup. It stores
 * the inner gauge, registers this view as the gauge's external object and subscribes to its
 * property changes. It then builds an event proxy and a SkiaSharp-based component proxy and hands
 * that proxy to the gauge as its container. Android draw, resize and touch callbacks go to the
 * proxies, while the public properties read and write the inner gauge, converting brushes,
 * collections, enums and units on the way. Property-change notifications and three events come
 * back from the gauge and are re-raised with this view as sender.
 */
using System;
using System.Text;

using Android.Content;
using Android.Views;
using Android.Util;
using Android.Graphics;

using Infragistics.Controls;
using Infragistics.Portable;
using Infragistics.Portable.Controls;
using Infragistics.Controls.Gauges.Implementation;
using Infragistics.Portable.Runtime;
using Infragistics.Controls.Gauges;
using Infragistics.Portable.Gauges.VisualData;
using Infragistics.Core;
using Infragistics.Core.Gauges;
using System.ComponentModel;

namespace Infragistics.Controls.Gauges
{
	public class LinearGaugeView : Android.Views.View, IWidgetExternalObject, INotifyPropertyChanged
	{
		/// <summary>
		/// The base View handler gets the first chance at each touch; when it consumes the event,
		/// the gauge's event proxy never sees it. Otherwise the proxy's return value tells Android
		/// whether this view keeps receiving the rest of the gesture.
		/// </summary>
		public override bool OnTouchEvent(MotionEvent e)
		{
			if (base.OnTouchEvent(e))
			{
				return true;
			}

			return this.EventProxy.OnTouchEvent(e);
		}

		/// <summary>
		/// Created in OnCreateImplementation during construction, and the same instance is passed
		/// to the component proxy, so touch input and rendering go through one shared proxy pair.
		/// </summary>
		internal AndroidEventProxy EventProxy { get; private set; }

		/// <summary>
		/// Assigned in OnCreateImplementation and set back to null by Dispose; OnDraw and
		/// OnSizeChanged reach the gauge only through this object.
		/// </summary>
		private SkiaSharpAndroidComponentProxy Proxy { get; set; }

		/// <summary>
		/// The gauge is painted by the component proxy onto the canvas Android supplies for this
		/// frame, after the base View drawing has run.
		/// </summary>
		protected override void OnDraw(Canvas canvas)
		{
			base.OnDraw(canvas);
			((AndroidComponentProxy)this.Proxy).OnRender(canvas);
		}

		/// <summary>
		/// Only the new width and height in pixels are passed on to the proxy; the old size is not
		/// used.
		/// </summary>
		protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
		{
			base.OnSizeChanged(w, h, oldw, oldh);
			((AndroidComponentProxy)this.Proxy).OnResize(w, h);
		}

		/// <summary>
		/// Base disposal runs first, then the component proxy is disposed. Clearing the reference
		/// makes a second Dispose call skip it. The event proxy and the inner gauge are not
		/// disposed here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			if (this.Proxy != null)
			{
				((AndroidComponentProxy)this.Proxy).Dispose();
				this.Proxy = null;
			}
		}

		/// <summary>
		/// A vertical gauge asks for 250 units of height and a horizontal one for 50, so the long
		/// side follows the scale. DeviceUtils.ToPixelUnits converts the value and the cast
		/// truncates, so a converted 437.5 becomes 437.
		/// </summary>
		protected override int SuggestedMinimumHeight
		{
			get
			{
				return (this.Orientation == LinearScaleOrientation.Vertical) ?
					// Vertical orientation
					(int)DeviceUtils.ToPixelUnits(250d) :
					// Horizontal orientation
					(int)DeviceUtils.ToPixelUnits(50d);
			}
		}

		/// <summary>
		/// Mirror of SuggestedMinimumHeight: 50 units wide when vertical, 250 when horizontal.
		/// </summary>
		protected override int SuggestedMinimumWidth
		{
			get
			{
				return (this.Orientation == LinearScaleOrientation.Vertical) ?
					// Vertical orientation
					(int)DeviceUtils.ToPixelUnits(50d) :
					// Horizontal orientation
					(int)DeviceUtils.ToPixelUnits(250d);
			}
		}

		/// <summary>
		/// The base call records a measured size first, which is then replaced. ResolveSize returns
		/// the spec size for an exact spec, the smaller of the suggested minimum and the spec size
		/// for an at-most spec, and the suggested minimum when unspecified. Example: a horizontal
		/// gauge whose suggested width converts to 500 px, offered at most 300 px, measures 300
		/// wide.
		/// </summary>
		protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
		{
			base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
			
			var width = ResolveSize(this.SuggestedMinimumWidth, widthMeasureSpec);
			var height = ResolveSize(this.SuggestedMinimumHeight, heightMeasureSpec);
			this.SetMeasuredDimension(width, height);            
		}

		/// <summary>
		/// Runs GaugeExternalObjectRegistration.Init once, before the first instance is built or
		/// any static member is used.
		/// </summary>
		static LinearGaugeView()
		{
			GaugeExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Builds a new XamLinearGauge directly and chains to the internal constructor. On this
		/// path CreateImplementationInstance is not called, so a subclass override of it has no
		/// effect here.
		/// </summary>
		public LinearGaugeView(Context context)
			: this(new XamLinearGauge(), context)
		{
		}

		/// <summary>
		/// Used when the view is inflated from layout XML. The attribute set goes only to the base
		/// View; no gauge property is read from it here. The inner gauge must be stored before
		/// OnCreateImplementation, which hands the proxy to it.
		/// </summary>
		public LinearGaugeView(Context context, IAttributeSet attrs)
			: base(context, attrs)
		{
			this.CtorImpl(ref this._implementation, this.CreateImplementationInstance());
			OnCreateImplementation();
		}


		/// <summary>
		/// Same setup as the two-argument constructor, with a default style attribute passed to the
		/// base View.
		/// </summary>
		public LinearGaugeView(Context context, IAttributeSet attrs, int defStyle)
			: base(context, attrs, defStyle)
		{
			this.CtorImpl(ref this._implementation, this.CreateImplementationInstance());
			OnCreateImplementation();
		}


		/// <summary>
		/// Same setup again, with both a style attribute and a style resource passed to the base
		/// View.
		/// </summary>
		public LinearGaugeView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
			: base(context, attrs, defStyleAttr, defStyleRes)
		{
			this.CtorImpl(ref this._implementation, this.CreateImplementationInstance());
			OnCreateImplementation();
		}

		/// <summary>
		/// Wraps a gauge the caller already built instead of creating one, then wires it up exactly
		/// like the other constructors.
		/// </summary>
		internal LinearGaugeView(XamLinearGauge impl, Context context)
			: base(context)
		{
			this.CtorImpl(ref this._implementation, impl);
			OnCreateImplementation();
		}

		/// <summary>
		/// The Android runtime calls this when it needs a managed wrapper around an existing Java
		/// object. A new inner gauge and new proxies are still created for that wrapper.
		/// </summary>
		protected LinearGaugeView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
			this.CtorImpl(ref this._implementation, this.CreateImplementationInstance());
			OnCreateImplementation();
		}


		/// <summary>
		/// Readonly, yet set through the ref parameter of CtorImpl. This is allowed only because
		/// every call happens inside a constructor. Each constructor sets it exactly once.
		/// </summary>
		internal readonly Infragistics.Controls.Gauges.Implementation.XamLinearGauge _implementation;
		/// <summary>
		/// Holds this view's own AlignLabel subscribers. The inner gauge's matching event is
		/// subscribed only while this field is non-null.
		/// </summary>
		private AlignLinearGraphLabelHandler _alignLabel;
		/// <summary>
		/// Holds this view's own FormatLabel subscribers, managed the same way as _alignLabel.
		/// </summary>
		private FormatLinearGraphLabelHandler _formatLabel;
		/// <summary>
		/// Holds this view's own ValueChanged subscribers, managed the same way as _alignLabel.
		/// </summary>
		private DoubleValueChangedEventHandler _valueChanged;


		/// <summary>
		/// Read-only; reports whatever maximum the inner gauge currently computes, which is not
		/// necessarily MaximumValue.
		/// </summary>
		public double ActualMaximumValue
		{
			get { return this.Implementation.ActualMaximumValue; }
		}


		public double ActualMinimumValue
		{
			get { return this.Implementation.ActualMinimumValue; }
		}


		public double ActualPixelScalingRatio
		{
			get { return this.Implementation.ActualPixelScalingRatio; }
		}


		public bool Animating
		{
			get { return this.Implementation.Animating; }
		}


		/// <summary>
		/// APIConverter.Convert maps between the public brush type and the gauge's internal brush
		/// type in both directions, so the getter hands back a converted value rather than the
		/// gauge's stored field.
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


		public double BackingInnerExtent
		{
			get { return this.Implementation.BackingInnerExtent; }
			set { this.Implementation.BackingInnerExtent = value; }
		}


		public double BackingOuterExtent
		{
			get { return this.Implementation.BackingOuterExtent; }
			set { this.Implementation.BackingOuterExtent = value; }
		}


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
		/// The public value is in dip while the gauge stores pixels. The setter converts dip to
		/// pixels and the getter converts back. If the dip factor is 2, setting 1.5 stores 3 and
		/// reading gives 1.5 again.
		/// </summary>
		public double BackingStrokeThickness
		{
			get
			{
				return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.BackingStrokeThickness);
			}
			set
			{
				this.Implementation.BackingStrokeThickness = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
			}
		}

		/// <summary>
		/// Lets the caller pick the unit for the stored pixel value. The property getter still
		/// reports dip, so setting 10 px reads back as its dip equivalent.
		/// </summary>
		public void SetBackingStrokeThickness(Android.Util.ComplexUnitType unit, double value)
		{
			this.Implementation.BackingStrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
		}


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
		/// Family, size and style all live in the single Font value on the gauge. Each accessor
		/// passes AndroidAPIConverter the values it needs for the other parts: "Verdana" as family,
		/// 11 as size and Normal as style.
		/// </summary>
		public string FontFamily
		{
			get
			{
				return AndroidAPIConverter.GetFontFamily(this.Implementation.Font, "Verdana");
			}
			set
			{
				this.Implementation.Font = AndroidAPIConverter.SetFontFamily(this.Implementation.Font, value, 11d, Android.Graphics.TypefaceStyle.Normal);
			}
		}


		/// <summary>
		/// The size is read from Font in pixels, with 11 supplied to the converter, and is then
		/// reported in sp. The setter converts sp to pixels before storing it in Font.
		/// </summary>
		public double FontSize
		{
			get
			{
				return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.Font, 11d));
			}
			set
			{
				this.Implementation.Font = AndroidAPIConverter.SetFontSize(this.Implementation.Font, AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Sp, value), "Verdana", Android.Graphics.TypefaceStyle.Normal);
			}
		}

		/// <summary>
		/// Stores the size in pixels converted from the caller's unit; the FontSize getter still
		/// reports sp.
		/// </summary>
		public void SetFontSize(Android.Util.ComplexUnitType unit, double value)
		{
			this.Implementation.Font = AndroidAPIConverter.SetFontSize(this.Implementation.Font, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", Android.Graphics.TypefaceStyle.Normal);
		}


		/// <summary>
		/// Changing the style rebuilds Font, so a PropertyChanged for "Font" from the gauge becomes
		/// notifications for all three font properties.
		/// </summary>
		public Android.Graphics.TypefaceStyle FontStyle
		{
			get
			{
				return AndroidAPIConverter.GetFontStyle(this.Implementation.Font, Android.Graphics.TypefaceStyle.Normal);
			}
			set
			{
				this.Implementation.Font = AndroidAPIConverter.SetFontStyle(this.Implementation.Font, value, "Verdana", 11d);
			}
		}


		/// <summary>
		/// Gives other widget code direct access to the inner gauge; it is the same object
		/// InternalObject returns.
		/// </summary>
		internal Infragistics.Controls.Gauges.Implementation.XamLinearGauge Implementation
		{
			get { return this._implementation; }
		}


		public double Interval
		{
			get { return this.Implementation.Interval; }
			set { this.Implementation.Interval = value; }
		}


		public bool IsNeedleDraggingEnabled
		{
			get { return this.Implementation.IsNeedleDraggingEnabled; }
			set { this.Implementation.IsNeedleDraggingEnabled = value; }
		}


		public bool IsScaleInverted
		{
			get { return this.Implementation.IsScaleInverted; }
			set { this.Implementation.IsScaleInverted = value; }
		}


		/// <summary>
		/// Explicit interface member returning the inner gauge, which the widget conversion helpers
		/// can use to reach the gauge behind this view.
		/// </summary>
		object IWidgetExternalObject.InternalObject
		{
			get { return this.Implementation; }
		}


		public double LabelExtent
		{
			get { return this.Implementation.LabelExtent; }
			set { this.Implementation.LabelExtent = value; }
		}


		public double LabelInterval
		{
			get { return this.Implementation.LabelInterval; }
			set { this.Implementation.LabelInterval = value; }
		}


		public double LabelsPostInitial
		{
			get { return this.Implementation.LabelsPostInitial; }
			set { this.Implementation.LabelsPostInitial = value; }
		}


		public double LabelsPreTerminal
		{
			get { return this.Implementation.LabelsPreTerminal; }
			set { this.Implementation.LabelsPreTerminal = value; }
		}


		public double MaximumValue
		{
			get { return this.Implementation.MaximumValue; }
			set { this.Implementation.MaximumValue = value; }
		}


		public double MinimumValue
		{
			get { return this.Implementation.MinimumValue; }
			set { this.Implementation.MinimumValue = value; }
		}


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


		public double MinorTickCount
		{
			get { return this.Implementation.MinorTickCount; }
			set { this.Implementation.MinorTickCount = value; }
		}


		public double MinorTickEndExtent
		{
			get { return this.Implementation.MinorTickEndExtent; }
			set { this.Implementation.MinorTickEndExtent = value; }
		}


		public double MinorTickStartExtent
		{
			get { return this.Implementation.MinorTickStartExtent; }
			set { this.Implementation.MinorTickStartExtent = value; }
		}


		public double MinorTickStrokeThickness
		{
			get
			{
				return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.MinorTickStrokeThickness);
			}
			set
			{
				this.Implementation.MinorTickStrokeThickness = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
			}
		}

		public void SetMinorTickStrokeThickness(Android.Util.ComplexUnitType unit, double value)
		{
			this.Implementation.MinorTickStrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
		}


		public double NeedleBreadth
		{
			get
			{
				return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.NeedleBreadth);
			}
			set
			{
				this.Implementation.NeedleBreadth = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
			}
		}

		public void SetNeedleBreadth(Android.Util.ComplexUnitType unit, double value)
		{
			this.Implementation.NeedleBreadth = AndroidAPIConverter.ToPixelUnits(unit, value);
		}


		public Infragistics.Core.Graphics.Brush NeedleBrush
		{
			get
			{
				return APIConverter.Convert(this.Implementation.NeedleBrush);
			}
			set
			{
				this.Implementation.NeedleBrush = APIConverter.Convert(value);
			}
		}


		public double NeedleInnerBaseWidth
		{
			get { return this.Implementation.NeedleInnerBaseWidth; }
			set { this.Implementation.NeedleInnerBaseWidth = value; }
		}


		public double NeedleInnerExtent
		{
			get { return this.Implementation.NeedleInnerExtent; }
			set { this.Implementation.NeedleInnerExtent = value; }
		}


		public double NeedleInnerPointExtent
		{
			get { return this.Implementation.NeedleInnerPointExtent; }
			set { this.Implementation.NeedleInnerPointExtent = value; }
		}


		public double NeedleInnerPointWidth
		{
			get { return this.Implementation.NeedleInnerPointWidth; }
			set { this.Implementation.NeedleInnerPointWidth = value; }
		}


		public string NeedleName
		{
			get { return this.Implementation.NeedleName; }
			set { this.Implementation.NeedleName = value; }
		}


		public double NeedleOuterBaseWidth
		{
			get { return this.Implementation.NeedleOuterBaseWidth; }
			set { this.Implementation.NeedleOuterBaseWidth = value; }
		}


		public double NeedleOuterExtent
		{
			get { return this.Implementation.NeedleOuterExtent; }
			set { this.Implementation.NeedleOuterExtent = value; }
		}


		public double NeedleOuterPointExtent
		{
			get { return this.Implementation.NeedleOuterPointExtent; }
			set { this.Implementation.NeedleOuterPointExtent = value; }
		}


		public double NeedleOuterPointWidth
		{
			get { return this.Implementation.NeedleOuterPointWidth; }
			set { this.Implementation.NeedleOuterPointWidth = value; }
		}


		public Infragistics.Core.Graphics.Brush NeedleOutline
		{
			get
			{
				return APIConverter.Convert(this.Implementation.NeedleOutline);
			}
			set
			{
				this.Implementation.NeedleOutline = APIConverter.Convert(value);
			}
		}


		/// <summary>
		/// The cast between the public and inner enums goes by numeric value, so both enums must
		/// keep matching member values.
		/// </summary>
		public LinearGraphNeedleShape NeedleShape
		{
			get { return (LinearGraphNeedleShape)this.Implementation.NeedleShape; }
			set { this.Implementation.NeedleShape = (Infragistics.Controls.Gauges.Implementation.LinearGraphNeedleShape)value; }
		}


		public double NeedleStrokeThickness
		{
			get
			{
				return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.NeedleStrokeThickness);
			}
			set
			{
				this.Implementation.NeedleStrokeThickness = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
			}
		}

		public void SetNeedleStrokeThickness(Android.Util.ComplexUnitType unit, double value)
		{
			this.Implementation.NeedleStrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
		}


		/// <summary>
		/// Converted by numeric value like NeedleShape. SuggestedMinimumWidth and
		/// SuggestedMinimumHeight read this value on each measure pass.
		/// </summary>
		public LinearScaleOrientation Orientation
		{
			get { return (LinearScaleOrientation)this.Implementation.Orientation; }
			set { this.Implementation.Orientation = (Infragistics.Controls.Gauges.Implementation.LinearScaleOrientation)value; }
		}


		public double PixelScalingRatio
		{
			get { return this.Implementation.PixelScalingRatio; }
			set { this.Implementation.PixelScalingRatio = value; }
		}


		/// <summary>
		/// WidgetUtilities converts between the gauge's internal collection and the public
		/// BrushCollection in each direction. The cast assumes the conversion yields that type.
		/// </summary>
		public BrushCollection RangeBrushes
		{
			get
			{
				return (BrushCollection) WidgetUtilities.ToExternalObject(this.Implementation.RangeBrushes);
			}
			set
			{
				this.Implementation.RangeBrushes = (Infragistics.Portable.BrushCollection) WidgetUtilities.FromExternalObject(value);
			}
		}


		public double RangeInnerExtent
		{
			get { return this.Implementation.RangeInnerExtent; }
			set { this.Implementation.RangeInnerExtent = value; }
		}


		public double RangeOuterExtent
		{
			get { return this.Implementation.RangeOuterExtent; }
			set { this.Implementation.RangeOuterExtent = value; }
		}


		public BrushCollection RangeOutlines
		{
			get
			{
				return (BrushCollection) WidgetUtilities.ToExternalObject(this.Implementation.RangeOutlines);
			}
			set
			{
				this.Implementation.RangeOutlines = (Infragistics.Portable.BrushCollection) WidgetUtilities.FromExternalObject(value);
			}
		}


		/// <summary>
		/// Converted in both directions with WidgetUtilities, like RangeBrushes.
		/// </summary>
		public LinearGraphRangeCollection Ranges
		{
			get
			{
				return (LinearGraphRangeCollection) WidgetUtilities.ToExternalObject(this.Implementation.Ranges);
			}
			set
			{
				this.Implementation.Ranges = (Infragistics.Controls.Gauges.Implementation.LinearGraphRangeCollection) WidgetUtilities.FromExternalObject(value);
			}
		}


		public Infragistics.Core.Graphics.Brush ScaleBrush
		{
			get
			{
				return APIConverter.Convert(this.Implementation.ScaleBrush);
			}
			set
			{
				this.Implementation.ScaleBrush = APIConverter.Convert(value);
			}
		}


		public double ScaleEndExtent
		{
			get { return this.Implementation.ScaleEndExtent; }
			set { this.Implementation.ScaleEndExtent = value; }
		}


		public double ScaleInnerExtent
		{
			get { return this.Implementation.ScaleInnerExtent; }
			set { this.Implementation.ScaleInnerExtent = value; }
		}


		public double ScaleOuterExtent
		{
			get { return this.Implementation.ScaleOuterExtent; }
			set { this.Implementation.ScaleOuterExtent = value; }
		}


		public Infragistics.Core.Graphics.Brush ScaleOutline
		{
			get
			{
				return APIConverter.Convert(this.Implementation.ScaleOutline);
			}
			set
			{
				this.Implementation.ScaleOutline = APIConverter.Convert(value);
			}
		}


		public double ScaleStartExtent
		{
			get { return this.Implementation.ScaleStartExtent; }
			set { this.Implementation.ScaleStartExtent = value; }
		}


		public double ScaleStrokeThickness
		{
			get
			{
				return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.ScaleStrokeThickness);
			}
			set
			{
				this.Implementation.ScaleStrokeThickness = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
			}
		}

		public void SetScaleStrokeThickness(Android.Util.ComplexUnitType unit, double value)
		{
			this.Implementation.ScaleStrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
		}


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


		public double TickEndExtent
		{
			get { return this.Implementation.TickEndExtent; }
			set { this.Implementation.TickEndExtent = value; }
		}


		public double TicksPostInitial
		{
			get { return this.Implementation.TicksPostInitial; }
			set { this.Implementation.TicksPostInitial = value; }
		}


		public double TicksPreTerminal
		{
			get { return this.Implementation.TicksPreTerminal; }
			set { this.Implementation.TicksPreTerminal = value; }
		}


		public double TickStartExtent
		{
			get { return this.Implementation.TickStartExtent; }
			set { this.Implementation.TickStartExtent = value; }
		}


		public double TickStrokeThickness
		{
			get
			{
				return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.TickStrokeThickness);
			}
			set
			{
				this.Implementation.TickStrokeThickness = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
			}
		}

		public void SetTickStrokeThickness(Android.Util.ComplexUnitType unit, double value)
		{
			this.Implementation.TickStrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
		}


		public int TransitionDuration
		{
			get { return this.Implementation.TransitionDuration; }
			set { this.Implementation.TransitionDuration = value; }
		}


		public double TransitionProgress
		{
			get { return this.Implementation.TransitionProgress; }
		}


		public double Value
		{
			get { return this.Implementation.Value; }
			set { this.Implementation.Value = value; }
		}


		/// <summary>
		/// Factory used by every constructor except the Context-only one. Subclasses can override
		/// it to supply another gauge. It is called from the base constructor, before a subclass's
		/// own constructor body has run.
		/// </summary>
		internal virtual Infragistics.Controls.Gauges.Implementation.XamLinearGauge CreateImplementationInstance()
		{
			return new Infragistics.Controls.Gauges.Implementation.XamLinearGauge();
		}

		/// <summary>
		/// implMember is a ref to _implementation, so once it is assigned the field already holds
		/// implValue when the INotifyPropertyChanged test reads it. The ExternalObject
		/// back-reference links the gauge to this view. The property-change subscription is made
		/// only when the gauge implements that interface.
		/// </summary>
		private void CtorImpl(ref Infragistics.Controls.Gauges.Implementation.XamLinearGauge implMember, Infragistics.Controls.Gauges.Implementation.XamLinearGauge implValue)
		{
			implMember = implValue;
			implMember.ExternalObject = this;

			if (this._implementation is INotifyPropertyChanged)
			{
				((INotifyPropertyChanged)this._implementation).PropertyChanged += this.OnImplementation_PropertyChangedImpl;
			}
		}


		public string ExportSerializedVisualData()
		{
			return this.Implementation.ExportSerializedVisualData();
		}


		public LinearGaugeVisualData ExportVisualData()
		{
			return this.Implementation.ExportVisualData();
		}


		public void Flush()
		{
			this.Implementation.Flush();
		}


		/// <summary>
		/// The public point is converted to the gauge's point type. The gauge then maps the
		/// position to a scale value.
		/// </summary>
		public double GetValueForPoint(Infragistics.Core.Point point)
		{
			return this.Implementation.GetValueForPoint(APIConverter.Convert(point));
		}


		public bool NeedleContainsPoint(Infragistics.Core.Point point)
		{
			return this.Implementation.NeedleContainsPoint(APIConverter.Convert(point));
		}


		/// <summary>
		/// The isFinger flag is passed straight to the gauge's hit test.
		/// </summary>
		public bool NeedleContainsPoint(Infragistics.Core.Point point, bool isFinger)
		{
			return this.Implementation.NeedleContainsPoint(APIConverter.Convert(point), isFinger);
		}

		/// <summary>
		/// Order matters here. The event proxy must exist before the component proxy, which
		/// receives it, and the component proxy must exist before the gauge is given it through
		/// ProvideContainer. Every constructed view starts with a white background.
		/// </summary>
		private void OnCreateImplementation()
		{
			this.EventProxy = new AndroidEventProxy(this);
			var settings = new NoTrialComponentSettings();
			this.Proxy = new SkiaSharpAndroidComponentProxy((Infragistics.Portable.Controls.EventProxy)this.EventProxy, this, (IComponentSettings)settings);
			this.SetBackgroundColor(Android.Graphics.Color.White);
			this.Implementation.ProvideContainer(this.Proxy);	
		}

		/// <summary>
		/// Adapts the standard event signature to the name-only virtual handler below.
		/// </summary>
		private void OnImplementation_PropertyChangedImpl(object sender, PropertyChangedEventArgs e)
		{
			this.OnImplementation_PropertyChanged(e.PropertyName);
		}


		/// <summary>
		/// A null or empty name follows the INotifyPropertyChanged convention for "everything
		/// changed" and is re-raised as an empty string. Known names are forwarded. "Font" expands
		/// into three public names. Any name not listed is dropped, so subscribers only hear names
		/// of public properties.
		/// </summary>
		internal virtual void OnImplementation_PropertyChanged(string propertyName)
		{
			if (string.IsNullOrEmpty(propertyName))
			{
				this.OnPropertyChanged(string.Empty);
			}
			else
			{
				switch (propertyName)
				{
					// These names match public properties one for one and are forwarded unchanged.
					case "ActualMaximumValue":
					case "ActualMinimumValue":
					case "ActualPixelScalingRatio":
					case "Animating":
					case "BackingBrush":
					case "BackingInnerExtent":
					case "BackingOuterExtent":
					case "BackingOutline":
					case "BackingStrokeThickness":
					{
						this.OnPropertyChanged(propertyName);
					}
					break;

					// One inner Font change raises FontFamily, then FontSize, then FontStyle,
					// because all three getters read Font.
					case "Font":
					{
						this.OnPropertyChanged("FontFamily");
						this.OnPropertyChanged("FontSize");
						this.OnPropertyChanged("FontStyle");
					}
					break;

					// Also forwarded unchanged; this group is separate from the first only because
					// "Font" lies between them.
					case "FontBrush":
					case "Interval":
					case "IsNeedleDraggingEnabled":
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
					case "NeedleBreadth":
					case "NeedleBrush":
					case "NeedleInnerBaseWidth":
					case "NeedleInnerExtent":
					case "NeedleInnerPointExtent":
					case "NeedleInnerPointWidth":
					case "NeedleName":
					case "NeedleOuterBaseWidth":
					case "NeedleOuterExtent":
					case "NeedleOuterPointExtent":
					case "NeedleOuterPointWidth":
					case "NeedleOutline":
					case "NeedleShape":
					case "NeedleStrokeThickness":
					case "Orientation":
					case "PixelScalingRatio":
					case "RangeBrushes":
					case "RangeInnerExtent":
					case "RangeOuterExtent":
					case "RangeOutlines":
					case "Ranges":
					case "ScaleBrush":
					case "ScaleEndExtent":
					case "ScaleInnerExtent":
					case "ScaleOuterExtent":
					case "ScaleOutline":
					case "ScaleStartExtent":
					case "ScaleStrokeThickness":
					case "TickBrush":
					case "TickEndExtent":
					case "TicksPostInitial":
					case "TicksPreTerminal":
					case "TickStartExtent":
					case "TickStrokeThickness":
					case "TransitionDuration":
					case "TransitionProgress":
					case "Value":
					{
						this.OnPropertyChanged(propertyName);
					}
					break;

				}

			}
		}


		/// <summary>
		/// Raises PropertyChanged with this view as sender; nothing happens when there are no
		/// subscribers.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}


		/// <summary>
		/// Converts the gauge's arguments into the public type and re-raises them. The original
		/// sender is replaced by this view.
		/// </summary>
		private void OnAlignLabel(object sender, Infragistics.Controls.Gauges.Implementation.AlignLinearGraphLabelEventArgs args)
		{
			this.OnAlignLabel((AlignLinearGraphLabelEventArgs) WidgetUtilities.ToExternalObject(args));
		}


		protected virtual void OnAlignLabel(AlignLinearGraphLabelEventArgs e)
		{
			// Copying the delegate to a local means a handler removed between the null test and
			// the call cannot cause a null invocation.
			var handler = this._alignLabel;
			if (handler != null)
			{
				handler(this, e);
			}
		}


		/// <summary>
		/// The first subscriber attaches this view to the gauge's event, and removing the last one
		/// detaches it. OnEventChanged is called on every add and remove, even when nothing was
		/// attached or detached. Example: add A attaches, add B does nothing more, removing A keeps
		/// the link, removing B detaches.
		/// </summary>
		public event AlignLinearGraphLabelHandler AlignLabel
		{
			add
			{
				var oldValue = this._alignLabel;
				this._alignLabel += value;
				if (this._alignLabel != null && oldValue == null)
				{
					this.Implementation.AlignLabel += this.OnAlignLabel;
				}
				this.Implementation.OnEventChanged("AlignLabel");
			}
			remove
			{
				var oldValue = this._alignLabel;
				this._alignLabel -= value;
				if (this._alignLabel == null && oldValue != null)
				{
					this.Implementation.AlignLabel -= this.OnAlignLabel;
				}
				this.Implementation.OnEventChanged("AlignLabel");
			}
		}

		/// <summary>
		/// Converts the gauge's label-format arguments into the public type and re-raises them with
		/// this view as sender.
		/// </summary>
		private void OnFormatLabel(object sender, Infragistics.Controls.Gauges.Implementation.FormatLinearGraphLabelEventArgs args)
		{
			this.OnFormatLabel((FormatLinearGraphLabelEventArgs) WidgetUtilities.ToExternalObject(args));
		}


		protected virtual void OnFormatLabel(FormatLinearGraphLabelEventArgs e)
		{
			var handler = this._formatLabel;
			if (handler != null)
			{
				handler(this, e);
			}
		}


		/// <summary>
		/// Uses the same first-add attach and last-remove detach pattern as AlignLabel.
		/// </summary>
		public event FormatLinearGraphLabelHandler FormatLabel
		{
			add
			{
				var oldValue = this._formatLabel;
				this._formatLabel += value;
				if (this._formatLabel != null && oldValue == null)
				{
					this.Implementation.FormatLabel += this.OnFormatLabel;
				}
				this.Implementation.OnEventChanged("FormatLabel");
			}
			remove
			{
				var oldValue = this._formatLabel;
				this._formatLabel -= value;
				if (this._formatLabel == null && oldValue != null)
				{
					this.Implementation.FormatLabel -= this.OnFormatLabel;
				}
				this.Implementation.OnEventChanged("FormatLabel");
			}
		}

		/// <summary>
		/// Raised only through OnPropertyChanged, carrying the names chosen by
		/// OnImplementation_PropertyChanged.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;


		/// <summary>
		/// Converts the gauge's value-change arguments into the public type and re-raises them with
		/// this view as sender.
		/// </summary>
		private void OnValueChanged(object sender, Infragistics.Portable.DoubleValueChangedEventArgs e)
		{
			this.OnValueChanged((DoubleValueChangedEventArgs) WidgetUtilities.ToExternalObject(e));
		}


		/// <summary>
		/// The local copy is taken for the same reason as in OnAlignLabel.
		/// </summary>
		protected virtual void OnValueChanged(DoubleValueChangedEventArgs e)
		{
			var handler = this._valueChanged;
			if (handler != null)
			{
				handler(this, e);
			}
		}


		/// <summary>
		/// Uses the same pattern as AlignLabel. Removing a handler that was never added leaves the
		/// field unchanged, so the gauge subscription stays as it was.
		/// </summary>
		public event DoubleValueChangedEventHandler ValueChanged
		{
			add
			{
				var oldValue = this._valueChanged;
				this._valueChanged += value;
				if (this._valueChanged != null && oldValue == null)
				{
					this.Implementation.ValueChanged += this.OnValueChanged;
				}
				this.Implementation.OnEventChanged("ValueChanged");
			}
			remove
			{
				var oldValue = this._valueChanged;
				this._valueChanged -= value;
				if (this._valueChanged == null && oldValue != null)
				{
					this.Implementation.ValueChanged -= this.OnValueChanged;
				}
				this.Implementation.OnEventChanged("ValueChanged");
			}
		}
	}
}
