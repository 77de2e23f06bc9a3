/*
 * Wraps a linear gauge as a Xamarin.Forms view, and names XamLinearGaugeRenderer as its renderer.
 * Its settings live in bindable properties, while drawing and hit testing go to an
 * IXamLinearGaugeImplementation attached later through InitializeImplementation. Every writable
 * property has a validate callback that passes the property's own name to MarkHasValue and accepts
 * any value. The Actual*, Animating and TransitionProgress properties are read-only to outside
 * code and change only through internal setters. Public methods forward to the implementation and
 * fall back to null, 0 or false when none is attached. The AlignLabel, FormatLabel and
 * ValueChanged events keep their own delegate lists and hold at most one forwarding subscription
 * on the implementation, and InitializeImplementation moves those subscriptions when the
 * implementation is replaced.
 */
namespace Infragistics.XamarinForms.Controls.Gauges
{
	using System.ComponentModel;
	using Infragistics.Portable.Runtime;

	
	/// <summary>
	/// The RenderWith attribute tells Xamarin.Forms which renderer type to create for this view on
	/// each platform. IXFWidgetExternalObject exposes the wrapped object through XFInternalObject.
	/// </summary>
	[Xamarin.Forms.RenderWith(typeof(XamLinearGaugeRenderer))]
	public class XamLinearGauge : ViewBase, IXFWidgetExternalObject

	{  			
		#region Static Initialization
		
		/// <summary>
		/// CreateReadOnly keeps the BindablePropertyKey internal, so only code in this assembly can
		/// write the value. The default of 100.0 matches the MaximumValue default.
		/// </summary>
		internal static readonly Xamarin.Forms.BindablePropertyKey ActualMaximumValuePropertyKey = Xamarin.Forms.BindableProperty.CreateReadOnly(nameof(ActualMaximumValue), typeof(double), typeof(XamLinearGauge), 100.0);
		/// <summary>
		/// This public property object lets GetValue and bindings read the value without the key.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty ActualMaximumValueProperty = ActualMaximumValuePropertyKey.BindableProperty;
		/// <summary>
		/// The default of 0.0 matches MinimumValue, so before any internal update the actual range
		/// reads as 0 to 100.
		/// </summary>
		internal static readonly Xamarin.Forms.BindablePropertyKey ActualMinimumValuePropertyKey = Xamarin.Forms.BindableProperty.CreateReadOnly(nameof(ActualMinimumValue), typeof(double), typeof(XamLinearGauge), 0.0);
		public static readonly Xamarin.Forms.BindableProperty ActualMinimumValueProperty = ActualMinimumValuePropertyKey.BindableProperty;
		/// <summary>
		/// Starts at 1.0, while the settable PixelScalingRatio defaults to NaN. The two are
		/// separate properties, and this one changes only through its internal setter.
		/// </summary>
		internal static readonly Xamarin.Forms.BindablePropertyKey ActualPixelScalingRatioPropertyKey = Xamarin.Forms.BindableProperty.CreateReadOnly(nameof(ActualPixelScalingRatio), typeof(double), typeof(XamLinearGauge), 1.0);
		public static readonly Xamarin.Forms.BindableProperty ActualPixelScalingRatioProperty = ActualPixelScalingRatioPropertyKey.BindableProperty;
		/// <summary>
		/// Animating starts false and, like the other keyed properties, cannot be set from outside
		/// the assembly.
		/// </summary>
		internal static readonly Xamarin.Forms.BindablePropertyKey AnimatingPropertyKey = Xamarin.Forms.BindableProperty.CreateReadOnly(nameof(Animating), typeof(bool), typeof(XamLinearGauge), false);
		public static readonly Xamarin.Forms.BindableProperty AnimatingProperty = AnimatingPropertyKey.BindableProperty;
		/// <summary>
		/// The fifth argument is the validate callback. Xamarin.Forms calls it with each new value
		/// before storing it; it passes the property name to MarkHasValue and returns true, so no
		/// value is ever rejected. Every writable property below repeats this pattern with its own
		/// name.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty BackingBrushProperty = Xamarin.Forms.BindableProperty.Create(nameof(BackingBrush), typeof(Brush), typeof(XamLinearGauge), default(Brush), Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(BackingBrush)); return true; });
		/// <summary>
		/// Backing extents default to 0.0 and 1.0, the widest default pair here; the scale, range
		/// and tick extent pairs all default to values between 0.05 and 0.95.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty BackingInnerExtentProperty = Xamarin.Forms.BindableProperty.Create(nameof(BackingInnerExtent), typeof(double), typeof(XamLinearGauge), 0.0, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(BackingInnerExtent)); return true; });
		public static readonly Xamarin.Forms.BindableProperty BackingOuterExtentProperty = Xamarin.Forms.BindableProperty.Create(nameof(BackingOuterExtent), typeof(double), typeof(XamLinearGauge), 1.0, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(BackingOuterExtent)); return true; });
		public static readonly Xamarin.Forms.BindableProperty BackingOutlineProperty = Xamarin.Forms.BindableProperty.Create(nameof(BackingOutline), typeof(Brush), typeof(XamLinearGauge), default(Brush), Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(BackingOutline)); return true; });
		/// <summary>
		/// The default of 2.0 equals TickStrokeThickness and is twice the 1.0 used for the scale,
		/// needle and minor tick strokes.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty BackingStrokeThicknessProperty = Xamarin.Forms.BindableProperty.Create(nameof(BackingStrokeThickness), typeof(double), typeof(XamLinearGauge), 2.0, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(BackingStrokeThickness)); return true; });
		/// <summary>
		/// default(FontAttributes) is the enum's zero value, FontAttributes.None.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty FontAttributesProperty = Xamarin.Forms.BindableProperty.Create(nameof(FontAttributes), typeof(Xamarin.Forms.FontAttributes), typeof(XamLinearGauge), default(Xamarin.Forms.FontAttributes), Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(FontAttributes)); return true; });
		/// <summary>
		/// default(Brush) is null, as it is for every single Brush property in this class; nothing
		/// here substitutes another brush.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty FontBrushProperty = Xamarin.Forms.BindableProperty.Create(nameof(FontBrush), typeof(Brush), typeof(XamLinearGauge), default(Brush), Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(FontBrush)); return true; });
		/// <summary>
		/// The default family is the literal "Verdana".
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty FontFamilyProperty = Xamarin.Forms.BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(XamLinearGauge), "Verdana", Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(FontFamily)); return true; });
		/// <summary>
		/// The default size is 11.0; the FontSizeConverter on the FontSize property applies to
		/// values given as strings in XAML, not to this default.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty FontSizeProperty = Xamarin.Forms.BindableProperty.Create(nameof(FontSize), typeof(double), typeof(XamLinearGauge), 11.0, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(FontSize)); return true; });
		/// <summary>
		/// Interval defaults to double.NaN. NaN never equals itself, so any test for whether it was
		/// set has to use double.IsNaN rather than ==.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty IntervalProperty = Xamarin.Forms.BindableProperty.Create(nameof(Interval), typeof(double), typeof(XamLinearGauge), double.NaN, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(Interval)); return true; });
		public static readonly Xamarin.Forms.BindableProperty IsNeedleDraggingEnabledProperty = Xamarin.Forms.BindableProperty.Create(nameof(IsNeedleDraggingEnabled), typeof(bool), typeof(XamLinearGauge), false, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(IsNeedleDraggingEnabled)); return true; });
		public static readonly Xamarin.Forms.BindableProperty IsScaleInvertedProperty = Xamarin.Forms.BindableProperty.Create(nameof(IsScaleInverted), typeof(bool), typeof(XamLinearGauge), false, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(IsScaleInverted)); return true; });
		/// <summary>
		/// LabelExtent defaults to 0.0, below the 0.05 start used by the scale, range and tick
		/// extents.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty LabelExtentProperty = Xamarin.Forms.BindableProperty.Create(nameof(LabelExtent), typeof(double), typeof(XamLinearGauge), 0.0, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(LabelExtent)); return true; });
		/// <summary>
		/// LabelInterval shares Interval's NaN default, so both read as NaN until assigned.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty LabelIntervalProperty = Xamarin.Forms.BindableProperty.Create(nameof(LabelInterval), typeof(double), typeof(XamLinearGauge), double.NaN, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(LabelInterval)); return true; });
		/// <summary>
		/// LabelsPostInitial and LabelsPreTerminal both default to 0.0, as do TicksPostInitial and
		/// TicksPreTerminal further down.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty LabelsPostInitialProperty = Xamarin.Forms.BindableProperty.Create(nameof(LabelsPostInitial), typeof(double), typeof(XamLinearGauge), 0.0, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(LabelsPostInitial)); return true; });
		public static readonly Xamarin.Forms.BindableProperty LabelsPreTerminalProperty = Xamarin.Forms.BindableProperty.Create(nameof(LabelsPreTerminal), typeof(double), typeof(XamLinearGauge), 0.0, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(LabelsPreTerminal)); return true; });
		/// <summary>
		/// MaximumValue (100.0) and MinimumValue (0.0) hold the requested bounds. Nothing in this
		/// class orders or clamps them, and the Actual pair is kept separately.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty MaximumValueProperty = Xamarin.Forms.BindableProperty.Create(nameof(MaximumValue), typeof(double), typeof(XamLinearGauge), 100.0, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(MaximumValue)); return true; });
		public static readonly Xamarin.Forms.BindableProperty MinimumValueProperty = Xamarin.Forms.BindableProperty.Create(nameof(MinimumValue), typeof(double), typeof(XamLinearGauge), 0.0, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(MinimumValue)); return true; });
		public static readonly Xamarin.Forms.BindableProperty MinorTickBrushProperty = Xamarin.Forms.BindableProperty.Create(nameof(MinorTickBrush), typeof(Brush), typeof(XamLinearGauge), default(Brush), Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(MinorTickBrush)); return true; });
		/// <summary>
		/// MinorTickCount is a double, not an int, with a default of 4.0.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty MinorTickCountProperty = Xamarin.Forms.BindableProperty.Create(nameof(MinorTickCount), typeof(double), typeof(XamLinearGauge), 4.0, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(MinorTickCount)); return true; });
		/// <summary>
		/// The default of 0.35 against MinorTickStartExtent's 0.05 gives a difference of 0.30. The
		/// major tick defaults, 0.05 and 0.65, differ by 0.60, twice as much.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty MinorTickEndExtentProperty = Xamarin.Forms.BindableProperty.Create(nameof(MinorTickEndExtent), typeof(double), typeof(XamLinearGauge), 0.35, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(MinorTickEndExtent)); return true; });
		/// <summary>
		/// Shares the 0.05 start of the scale, range and major tick defaults.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty MinorTickStartExtentProperty = Xamarin.Forms.BindableProperty.Create(nameof(MinorTickStartExtent), typeof(double), typeof(XamLinearGauge), 0.05, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(MinorTickStartExtent)); return true; });
		/// <summary>
		/// Minor ticks default to a 1.0 stroke, half the 2.0 of major ticks.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty MinorTickStrokeThicknessProperty = Xamarin.Forms.BindableProperty.Create(nameof(MinorTickStrokeThickness), typeof(double), typeof(XamLinearGauge), 1.0, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(MinorTickStrokeThickness)); return true; });
		/// <summary>
		/// NeedleBreadth defaults to 6.0, unlike the needle width and extent properties below,
		/// which all default to NaN.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty NeedleBreadthProperty = Xamarin.Forms.BindableProperty.Create(nameof(NeedleBreadth), typeof(double), typeof(XamLinearGauge), 6.0, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(NeedleBreadth)); return true; });
		public static readonly Xamarin.Forms.BindableProperty NeedleBrushProperty = Xamarin.Forms.BindableProperty.Create(nameof(NeedleBrush), typeof(Brush), typeof(XamLinearGauge), default(Brush), Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(NeedleBrush)); return true; });
		/// <summary>
		/// This is one of eight needle geometry settings: inner and outer base width, extent, point
		/// extent and point width. All eight default to NaN.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty NeedleInnerBaseWidthProperty = Xamarin.Forms.BindableProperty.Create(nameof(NeedleInnerBaseWidth), typeof(double), typeof(XamLinearGauge), double.NaN, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(NeedleInnerBaseWidth)); return true; });
		public static readonly Xamarin.Forms.BindableProperty NeedleInnerExtentProperty = Xamarin.Forms.BindableProperty.Create(nameof(NeedleInnerExtent), typeof(double), typeof(XamLinearGauge), double.NaN, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(NeedleInnerExtent)); return true; });
		public static readonly Xamarin.Forms.BindableProperty NeedleInnerPointExtentProperty = Xamarin.Forms.BindableProperty.Create(nameof(NeedleInnerPointExtent), typeof(double), typeof(XamLinearGauge), double.NaN, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(NeedleInnerPointExtent)); return true; });
		public static readonly Xamarin.Forms.BindableProperty NeedleInnerPointWidthProperty = Xamarin.Forms.BindableProperty.Create(nameof(NeedleInnerPointWidth), typeof(double), typeof(XamLinearGauge), double.NaN, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(NeedleInnerPointWidth)); return true; });
		/// <summary>
		/// NeedleName defaults to null.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty NeedleNameProperty = Xamarin.Forms.BindableProperty.Create(nameof(NeedleName), typeof(string), typeof(XamLinearGauge), default(string), Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(NeedleName)); return true; });
		public static readonly Xamarin.Forms.BindableProperty NeedleOuterBaseWidthProperty = Xamarin.Forms.BindableProperty.Create(nameof(NeedleOuterBaseWidth), typeof(double), typeof(XamLinearGauge), double.NaN, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(NeedleOuterBaseWidth)); return true; });
		public static readonly Xamarin.Forms.BindableProperty NeedleOuterExtentProperty = Xamarin.Forms.BindableProperty.Create(nameof(NeedleOuterExtent), typeof(double), typeof(XamLinearGauge), double.NaN, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(NeedleOuterExtent)); return true; });
		public static readonly Xamarin.Forms.BindableProperty NeedleOuterPointExtentProperty = Xamarin.Forms.BindableProperty.Create(nameof(NeedleOuterPointExtent), typeof(double), typeof(XamLinearGauge), double.NaN, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(NeedleOuterPointExtent)); return true; });
		public static readonly Xamarin.Forms.BindableProperty NeedleOuterPointWidthProperty = Xamarin.Forms.BindableProperty.Create(nameof(NeedleOuterPointWidth), typeof(double), typeof(XamLinearGauge), double.NaN, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(NeedleOuterPointWidth)); return true; });
		public static readonly Xamarin.Forms.BindableProperty NeedleOutlineProperty = Xamarin.Forms.BindableProperty.Create(nameof(NeedleOutline), typeof(Brush), typeof(XamLinearGauge), default(Brush), Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(NeedleOutline)); return true; });
		/// <summary>
		/// The default shape is LinearGraphNeedleShape.Needle.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty NeedleShapeProperty = Xamarin.Forms.BindableProperty.Create(nameof(NeedleShape), typeof(LinearGraphNeedleShape), typeof(XamLinearGauge), LinearGraphNeedleShape.Needle, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(NeedleShape)); return true; });
		public static readonly Xamarin.Forms.BindableProperty NeedleStrokeThicknessProperty = Xamarin.Forms.BindableProperty.Create(nameof(NeedleStrokeThickness), typeof(double), typeof(XamLinearGauge), 1.0, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(NeedleStrokeThickness)); return true; });
		/// <summary>
		/// Horizontal is the default orientation.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty OrientationProperty = Xamarin.Forms.BindableProperty.Create(nameof(Orientation), typeof(LinearScaleOrientation), typeof(XamLinearGauge), LinearScaleOrientation.Horizontal, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(Orientation)); return true; });
		/// <summary>
		/// PixelScalingRatio defaults to NaN, while ActualPixelScalingRatio starts at 1.0.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty PixelScalingRatioProperty = Xamarin.Forms.BindableProperty.Create(nameof(PixelScalingRatio), typeof(double), typeof(XamLinearGauge), double.NaN, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(PixelScalingRatio)); return true; });
		/// <summary>
		/// defaultValueCreator runs per gauge on the first read when no value has been set. Each
		/// gauge therefore gets its own BrushCollection instead of one shared mutable instance that
		/// a change through one gauge would alter for all.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty RangeBrushesProperty = Xamarin.Forms.BindableProperty.Create(nameof(RangeBrushes), typeof(BrushCollection), typeof(XamLinearGauge), default(BrushCollection), Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(RangeBrushes)); return true; },
            defaultValueCreator: (o) => { return ((XamLinearGauge)o).CreateDefaultRangeBrushes(); });

		/// <summary>
		/// Builds the default range brushes by taking XamLinearGaugeView's defaults and converting
		/// them with ExternalObjectFactory.XfFromInternal. The cast throws InvalidCastException if
		/// a non-null result is not a BrushCollection.
		/// </summary>
		internal BrushCollection CreateDefaultRangeBrushes()
		{
			return (BrushCollection)Portable.Runtime.ExternalObjectFactory.XfFromInternal(
				Infragistics.Controls.Gauges.Implementation.XamLinearGaugeView.GetDefaultRangeBrushes());
		}

		/// <summary>
		/// Range extents default to 0.05 and 0.65, the same pair as the scale inner/outer and major
		/// tick defaults.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty RangeInnerExtentProperty = Xamarin.Forms.BindableProperty.Create(nameof(RangeInnerExtent), typeof(double), typeof(XamLinearGauge), 0.05, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(RangeInnerExtent)); return true; });
		public static readonly Xamarin.Forms.BindableProperty RangeOuterExtentProperty = Xamarin.Forms.BindableProperty.Create(nameof(RangeOuterExtent), typeof(double), typeof(XamLinearGauge), 0.65, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(RangeOuterExtent)); return true; });
		/// <summary>
		/// Like RangeBrushes, this default comes from a creator, so each gauge owns its own outline
		/// collection.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty RangeOutlinesProperty = Xamarin.Forms.BindableProperty.Create(nameof(RangeOutlines), typeof(BrushCollection), typeof(XamLinearGauge), default(BrushCollection), Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(RangeOutlines)); return true; },
            defaultValueCreator: (o) => { return ((XamLinearGauge)o).CreateDefaultRangeOutlines(); });

		/// <summary>
		/// Performs the same conversion as CreateDefaultRangeBrushes, for the outline defaults.
		/// </summary>
		internal BrushCollection CreateDefaultRangeOutlines()
		{
			return (BrushCollection)Portable.Runtime.ExternalObjectFactory.XfFromInternal(
				Infragistics.Controls.Gauges.Implementation.XamLinearGaugeView.GetDefaultRangeOutlines());
		}

		/// <summary>
		/// The creator makes a new LinearGraphRangeCollection for each gauge, so ranges added to
		/// one gauge do not show up on another.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty RangesProperty = Xamarin.Forms.BindableProperty.Create(nameof(Ranges), typeof(LinearGraphRangeCollection), typeof(XamLinearGauge), default(LinearGraphRangeCollection), Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(Ranges)); return true; }, 
            defaultValueCreator: (o) => { return new LinearGraphRangeCollection(); });
		public static readonly Xamarin.Forms.BindableProperty ScaleBrushProperty = Xamarin.Forms.BindableProperty.Create(nameof(ScaleBrush), typeof(Brush), typeof(XamLinearGauge), default(Brush), Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(ScaleBrush)); return true; });
		/// <summary>
		/// ScaleStartExtent 0.05 and ScaleEndExtent 0.95 sit symmetrically around 0.5, each 0.05 in
		/// from the ends of 0 to 1.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty ScaleEndExtentProperty = Xamarin.Forms.BindableProperty.Create(nameof(ScaleEndExtent), typeof(double), typeof(XamLinearGauge), 0.95, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(ScaleEndExtent)); return true; });
		public static readonly Xamarin.Forms.BindableProperty ScaleInnerExtentProperty = Xamarin.Forms.BindableProperty.Create(nameof(ScaleInnerExtent), typeof(double), typeof(XamLinearGauge), 0.05, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(ScaleInnerExtent)); return true; });
		public static readonly Xamarin.Forms.BindableProperty ScaleOuterExtentProperty = Xamarin.Forms.BindableProperty.Create(nameof(ScaleOuterExtent), typeof(double), typeof(XamLinearGauge), 0.65, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(ScaleOuterExtent)); return true; });
		public static readonly Xamarin.Forms.BindableProperty ScaleOutlineProperty = Xamarin.Forms.BindableProperty.Create(nameof(ScaleOutline), typeof(Brush), typeof(XamLinearGauge), default(Brush), Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(ScaleOutline)); return true; });
		public static readonly Xamarin.Forms.BindableProperty ScaleStartExtentProperty = Xamarin.Forms.BindableProperty.Create(nameof(ScaleStartExtent), typeof(double), typeof(XamLinearGauge), 0.05, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(ScaleStartExtent)); return true; });
		public static readonly Xamarin.Forms.BindableProperty ScaleStrokeThicknessProperty = Xamarin.Forms.BindableProperty.Create(nameof(ScaleStrokeThickness), typeof(double), typeof(XamLinearGauge), 1.0, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(ScaleStrokeThickness)); return true; });
		public static readonly Xamarin.Forms.BindableProperty TickBrushProperty = Xamarin.Forms.BindableProperty.Create(nameof(TickBrush), typeof(Brush), typeof(XamLinearGauge), default(Brush), Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(TickBrush)); return true; });
		/// <summary>
		/// TickEndExtent 0.65 with TickStartExtent 0.05 matches the range and scale inner/outer
		/// defaults.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty TickEndExtentProperty = Xamarin.Forms.BindableProperty.Create(nameof(TickEndExtent), typeof(double), typeof(XamLinearGauge), 0.65, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(TickEndExtent)); return true; });
		public static readonly Xamarin.Forms.BindableProperty TicksPostInitialProperty = Xamarin.Forms.BindableProperty.Create(nameof(TicksPostInitial), typeof(double), typeof(XamLinearGauge), 0.0, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(TicksPostInitial)); return true; });
		public static readonly Xamarin.Forms.BindableProperty TicksPreTerminalProperty = Xamarin.Forms.BindableProperty.Create(nameof(TicksPreTerminal), typeof(double), typeof(XamLinearGauge), 0.0, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(TicksPreTerminal)); return true; });
		public static readonly Xamarin.Forms.BindableProperty TickStartExtentProperty = Xamarin.Forms.BindableProperty.Create(nameof(TickStartExtent), typeof(double), typeof(XamLinearGauge), 0.05, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(TickStartExtent)); return true; });
		public static readonly Xamarin.Forms.BindableProperty TickStrokeThicknessProperty = Xamarin.Forms.BindableProperty.Create(nameof(TickStrokeThickness), typeof(double), typeof(XamLinearGauge), 2.0, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(TickStrokeThickness)); return true; });
		/// <summary>
		/// TransitionDuration is the only int-typed property in this class; its default is 0.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty TransitionDurationProperty = Xamarin.Forms.BindableProperty.Create(nameof(TransitionDuration), typeof(int), typeof(XamLinearGauge), 0, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(TransitionDuration)); return true; });
		/// <summary>
		/// TransitionProgress is read-only like the Actual* properties and starts at 0.0.
		/// </summary>
		internal static readonly Xamarin.Forms.BindablePropertyKey TransitionProgressPropertyKey = Xamarin.Forms.BindableProperty.CreateReadOnly(nameof(TransitionProgress), typeof(double), typeof(XamLinearGauge), 0.0);
		public static readonly Xamarin.Forms.BindableProperty TransitionProgressProperty = TransitionProgressPropertyKey.BindableProperty;
		/// <summary>
		/// Value defaults to NaN rather than to MinimumValue, so a new gauge holds no number until
		/// one is assigned; test it with double.IsNaN.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty ValueProperty = Xamarin.Forms.BindableProperty.Create(nameof(Value), typeof(double), typeof(XamLinearGauge), double.NaN, Xamarin.Forms.BindingMode.OneWay,
            (o, v) => { ((XamLinearGauge)o).MarkHasValue(nameof(Value)); return true; });

		/// <summary>
		/// The static constructor runs once, before the first instance is created or any static
		/// member is used. The static field initializers above run before this body, so every
		/// BindableProperty exists before the two registrations are initialized, renderer
		/// registration first.
		/// </summary>
		static XamLinearGauge()
		{
			GaugeXfRendererExternalObjectRegistration.Init();
			GaugeXFExternalObjectRegistration.Init();
		}
		#endregion //Static Initialization

		

		#region Public Properties
		
		public double ActualMaximumValue
		{
			get
			{
				return (double)base.GetValue(ActualMaximumValueProperty);
			}
			// A read-only bindable property can only be written with its key; passing
			// ActualMaximumValueProperty to SetValue would throw InvalidOperationException. The
			// other internal setters follow the same rule.
			internal set
			{
				base.SetValue(ActualMaximumValuePropertyKey, value);
			}
		}
		
		public double ActualMinimumValue
		{
			get
			{
				return (double)base.GetValue(ActualMinimumValueProperty);
			}
			internal set
			{
				base.SetValue(ActualMinimumValuePropertyKey, value);
			}
		}
		
		public double ActualPixelScalingRatio
		{
			get
			{
				return (double)base.GetValue(ActualPixelScalingRatioProperty);
			}
			internal set
			{
				base.SetValue(ActualPixelScalingRatioPropertyKey, value);
			}
		}
		
		public bool Animating
		{
			get
			{
				return (bool)base.GetValue(AnimatingProperty);
			}
			internal set
			{
				base.SetValue(AnimatingPropertyKey, value);
			}
		}
		
		public Brush BackingBrush
		{
			get
			{
				return (Brush)base.GetValue(BackingBrushProperty);
			}
			set
			{
				base.SetValue(BackingBrushProperty, value);
			}
		}
		
		public double BackingInnerExtent
		{
			get
			{
				return (double)base.GetValue(BackingInnerExtentProperty);
			}
			set
			{
				base.SetValue(BackingInnerExtentProperty, value);
			}
		}
		
		public double BackingOuterExtent
		{
			get
			{
				return (double)base.GetValue(BackingOuterExtentProperty);
			}
			set
			{
				base.SetValue(BackingOuterExtentProperty, value);
			}
		}
		
		public Brush BackingOutline
		{
			get
			{
				return (Brush)base.GetValue(BackingOutlineProperty);
			}
			set
			{
				base.SetValue(BackingOutlineProperty, value);
			}
		}
		
		public double BackingStrokeThickness
		{
			get
			{
				return (double)base.GetValue(BackingStrokeThicknessProperty);
			}
			set
			{
				base.SetValue(BackingStrokeThicknessProperty, value);
			}
		}
		
		/// <summary>
		/// This is a plain field with no bindable property behind it, so setting ConcreteObject
		/// raises no property change and does not go through MarkHasValue.
		/// </summary>
		object _ConcreteObject;
		internal object ConcreteObject
		{
			get
			{
				return _ConcreteObject;
			}
			set
			{
				_ConcreteObject = value;
			}
		}
		
		public Xamarin.Forms.FontAttributes FontAttributes
		{
			get
			{
				return (Xamarin.Forms.FontAttributes)base.GetValue(FontAttributesProperty);
			}
			set
			{
				base.SetValue(FontAttributesProperty, value);
			}
		}
		
		public Brush FontBrush
		{
			get
			{
				return (Brush)base.GetValue(FontBrushProperty);
			}
			set
			{
				base.SetValue(FontBrushProperty, value);
			}
		}
		
		public string FontFamily
		{
			get
			{
				return (string)base.GetValue(FontFamilyProperty);
			}
			set
			{
				base.SetValue(FontFamilyProperty, value);
			}
		}
		
		/// <summary>
		/// FontSizeConverter lets XAML give a named size as well as a number; the getter still
		/// returns the stored double.
		/// </summary>
		[Xamarin.Forms.TypeConverter(typeof(Xamarin.Forms.FontSizeConverter))]
		public double FontSize
		{
			get
			{
				return (double)base.GetValue(FontSizeProperty);
			}
			set
			{
				base.SetValue(FontSizeProperty, value);
			}
		}
		
		/// <summary>
		/// Only InitializeImplementation assigns this field, and the Implementation property has no
		/// setter. Every change of implementation therefore goes through the event rewiring there.
		/// </summary>
		IXamLinearGaugeImplementation _Implementation;
		internal IXamLinearGaugeImplementation Implementation
		{
			get
			{
				return _Implementation;
			}
		}
		
		public double Interval
		{
			get
			{
				return (double)base.GetValue(IntervalProperty);
			}
			set
			{
				base.SetValue(IntervalProperty, value);
			}
		}
		
		public bool IsNeedleDraggingEnabled
		{
			get
			{
				return (bool)base.GetValue(IsNeedleDraggingEnabledProperty);
			}
			set
			{
				base.SetValue(IsNeedleDraggingEnabledProperty, value);
			}
		}
		
		public bool IsScaleInverted
		{
			get
			{
				return (bool)base.GetValue(IsScaleInvertedProperty);
			}
			set
			{
				base.SetValue(IsScaleInvertedProperty, value);
			}
		}

		/// <summary>
		/// This explicit interface member is reachable only through an IXFWidgetExternalObject
		/// reference. It recomputes WidgetUtilities.FromExternalObject(ConcreteObject) on each read
		/// instead of caching the result.
		/// </summary>
		object IXFWidgetExternalObject.XFInternalObject
		{
			get
			{
				return WidgetUtilities.FromExternalObject(this.ConcreteObject);
			}
		}
		
		public double LabelExtent
		{
			get
			{
				return (double)base.GetValue(LabelExtentProperty);
			}
			set
			{
				base.SetValue(LabelExtentProperty, value);
			}
		}
		
		public double LabelInterval
		{
			get
			{
				return (double)base.GetValue(LabelIntervalProperty);
			}
			set
			{
				base.SetValue(LabelIntervalProperty, value);
			}
		}
		
		public double LabelsPostInitial
		{
			get
			{
				return (double)base.GetValue(LabelsPostInitialProperty);
			}
			set
			{
				base.SetValue(LabelsPostInitialProperty, value);
			}
		}
		
		public double LabelsPreTerminal
		{
			get
			{
				return (double)base.GetValue(LabelsPreTerminalProperty);
			}
			set
			{
				base.SetValue(LabelsPreTerminalProperty, value);
			}
		}
		
		public double MaximumValue
		{
			get
			{
				return (double)base.GetValue(MaximumValueProperty);
			}
			set
			{
				base.SetValue(MaximumValueProperty, value);
			}
		}
		
		public double MinimumValue
		{
			get
			{
				return (double)base.GetValue(MinimumValueProperty);
			}
			set
			{
				base.SetValue(MinimumValueProperty, value);
			}
		}
		
		public Brush MinorTickBrush
		{
			get
			{
				return (Brush)base.GetValue(MinorTickBrushProperty);
			}
			set
			{
				base.SetValue(MinorTickBrushProperty, value);
			}
		}
		
		public double MinorTickCount
		{
			get
			{
				return (double)base.GetValue(MinorTickCountProperty);
			}
			set
			{
				base.SetValue(MinorTickCountProperty, value);
			}
		}
		
		public double MinorTickEndExtent
		{
			get
			{
				return (double)base.GetValue(MinorTickEndExtentProperty);
			}
			set
			{
				base.SetValue(MinorTickEndExtentProperty, value);
			}
		}
		
		public double MinorTickStartExtent
		{
			get
			{
				return (double)base.GetValue(MinorTickStartExtentProperty);
			}
			set
			{
				base.SetValue(MinorTickStartExtentProperty, value);
			}
		}
		
		public double MinorTickStrokeThickness
		{
			get
			{
				return (double)base.GetValue(MinorTickStrokeThicknessProperty);
			}
			set
			{
				base.SetValue(MinorTickStrokeThicknessProperty, value);
			}
		}
		
		public double NeedleBreadth
		{
			get
			{
				return (double)base.GetValue(NeedleBreadthProperty);
			}
			set
			{
				base.SetValue(NeedleBreadthProperty, value);
			}
		}
		
		public Brush NeedleBrush
		{
			get
			{
				return (Brush)base.GetValue(NeedleBrushProperty);
			}
			set
			{
				base.SetValue(NeedleBrushProperty, value);
			}
		}
		
		public double NeedleInnerBaseWidth
		{
			get
			{
				return (double)base.GetValue(NeedleInnerBaseWidthProperty);
			}
			set
			{
				base.SetValue(NeedleInnerBaseWidthProperty, value);
			}
		}
		
		public double NeedleInnerExtent
		{
			get
			{
				return (double)base.GetValue(NeedleInnerExtentProperty);
			}
			set
			{
				base.SetValue(NeedleInnerExtentProperty, value);
			}
		}
		
		public double NeedleInnerPointExtent
		{
			get
			{
				return (double)base.GetValue(NeedleInnerPointExtentProperty);
			}
			set
			{
				base.SetValue(NeedleInnerPointExtentProperty, value);
			}
		}
		
		public double NeedleInnerPointWidth
		{
			get
			{
				return (double)base.GetValue(NeedleInnerPointWidthProperty);
			}
			set
			{
				base.SetValue(NeedleInnerPointWidthProperty, value);
			}
		}
		
		public string NeedleName
		{
			get
			{
				return (string)base.GetValue(NeedleNameProperty);
			}
			set
			{
				base.SetValue(NeedleNameProperty, value);
			}
		}
		
		public double NeedleOuterBaseWidth
		{
			get
			{
				return (double)base.GetValue(NeedleOuterBaseWidthProperty);
			}
			set
			{
				base.SetValue(NeedleOuterBaseWidthProperty, value);
			}
		}
		
		public double NeedleOuterExtent
		{
			get
			{
				return (double)base.GetValue(NeedleOuterExtentProperty);
			}
			set
			{
				base.SetValue(NeedleOuterExtentProperty, value);
			}
		}
		
		public double NeedleOuterPointExtent
		{
			get
			{
				return (double)base.GetValue(NeedleOuterPointExtentProperty);
			}
			set
			{
				base.SetValue(NeedleOuterPointExtentProperty, value);
			}
		}
		
		public double NeedleOuterPointWidth
		{
			get
			{
				return (double)base.GetValue(NeedleOuterPointWidthProperty);
			}
			set
			{
				base.SetValue(NeedleOuterPointWidthProperty, value);
			}
		}
		
		public Brush NeedleOutline
		{
			get
			{
				return (Brush)base.GetValue(NeedleOutlineProperty);
			}
			set
			{
				base.SetValue(NeedleOutlineProperty, value);
			}
		}
		
		public LinearGraphNeedleShape NeedleShape
		{
			get
			{
				return (LinearGraphNeedleShape)base.GetValue(NeedleShapeProperty);
			}
			set
			{
				base.SetValue(NeedleShapeProperty, value);
			}
		}
		
		public double NeedleStrokeThickness
		{
			get
			{
				return (double)base.GetValue(NeedleStrokeThicknessProperty);
			}
			set
			{
				base.SetValue(NeedleStrokeThicknessProperty, value);
			}
		}
		
		public LinearScaleOrientation Orientation
		{
			get
			{
				return (LinearScaleOrientation)base.GetValue(OrientationProperty);
			}
			set
			{
				base.SetValue(OrientationProperty, value);
			}
		}
		
		public double PixelScalingRatio
		{
			get
			{
				return (double)base.GetValue(PixelScalingRatioProperty);
			}
			set
			{
				base.SetValue(PixelScalingRatioProperty, value);
			}
		}
		
		/// <summary>
		/// Reading RangeBrushes before it is set runs the default creator once; later reads return
		/// that same collection until a new one is assigned.
		/// </summary>
		public BrushCollection RangeBrushes
		{
			get
			{
				return (BrushCollection)base.GetValue(RangeBrushesProperty);
			}
			set
			{
				base.SetValue(RangeBrushesProperty, value);
			}
		}
		
		public double RangeInnerExtent
		{
			get
			{
				return (double)base.GetValue(RangeInnerExtentProperty);
			}
			set
			{
				base.SetValue(RangeInnerExtentProperty, value);
			}
		}
		
		public double RangeOuterExtent
		{
			get
			{
				return (double)base.GetValue(RangeOuterExtentProperty);
			}
			set
			{
				base.SetValue(RangeOuterExtentProperty, value);
			}
		}
		
		public BrushCollection RangeOutlines
		{
			get
			{
				return (BrushCollection)base.GetValue(RangeOutlinesProperty);
			}
			set
			{
				base.SetValue(RangeOutlinesProperty, value);
			}
		}
		
		[Infragistics.Portable.Runtime.JsonAPITreatAsCollectionAttribute]
		public LinearGraphRangeCollection Ranges
		{
			get
			{
				return (LinearGraphRangeCollection)base.GetValue(RangesProperty);
			}
			// Assigning Ranges replaces the whole collection, including the per-gauge default one,
			// and runs the validate callback like any other set.
			set
			{
				base.SetValue(RangesProperty, value);
			}
		}
		
		public Brush ScaleBrush
		{
			get
			{
				return (Brush)base.GetValue(ScaleBrushProperty);
			}
			set
			{
				base.SetValue(ScaleBrushProperty, value);
			}
		}
		
		public double ScaleEndExtent
		{
			get
			{
				return (double)base.GetValue(ScaleEndExtentProperty);
			}
			set
			{
				base.SetValue(ScaleEndExtentProperty, value);
			}
		}
		
		public double ScaleInnerExtent
		{
			get
			{
				return (double)base.GetValue(ScaleInnerExtentProperty);
			}
			set
			{
				base.SetValue(ScaleInnerExtentProperty, value);
			}
		}
		
		public double ScaleOuterExtent
		{
			get
			{
				return (double)base.GetValue(ScaleOuterExtentProperty);
			}
			set
			{
				base.SetValue(ScaleOuterExtentProperty, value);
			}
		}
		
		public Brush ScaleOutline
		{
			get
			{
				return (Brush)base.GetValue(ScaleOutlineProperty);
			}
			set
			{
				base.SetValue(ScaleOutlineProperty, value);
			}
		}
		
		public double ScaleStartExtent
		{
			get
			{
				return (double)base.GetValue(ScaleStartExtentProperty);
			}
			set
			{
				base.SetValue(ScaleStartExtentProperty, value);
			}
		}
		
		public double ScaleStrokeThickness
		{
			get
			{
				return (double)base.GetValue(ScaleStrokeThicknessProperty);
			}
			set
			{
				base.SetValue(ScaleStrokeThicknessProperty, value);
			}
		}
		
		public Brush TickBrush
		{
			get
			{
				return (Brush)base.GetValue(TickBrushProperty);
			}
			set
			{
				base.SetValue(TickBrushProperty, value);
			}
		}
		
		public double TickEndExtent
		{
			get
			{
				return (double)base.GetValue(TickEndExtentProperty);
			}
			set
			{
				base.SetValue(TickEndExtentProperty, value);
			}
		}
		
		public double TicksPostInitial
		{
			get
			{
				return (double)base.GetValue(TicksPostInitialProperty);
			}
			set
			{
				base.SetValue(TicksPostInitialProperty, value);
			}
		}
		
		public double TicksPreTerminal
		{
			get
			{
				return (double)base.GetValue(TicksPreTerminalProperty);
			}
			set
			{
				base.SetValue(TicksPreTerminalProperty, value);
			}
		}
		
		public double TickStartExtent
		{
			get
			{
				return (double)base.GetValue(TickStartExtentProperty);
			}
			set
			{
				base.SetValue(TickStartExtentProperty, value);
			}
		}
		
		public double TickStrokeThickness
		{
			get
			{
				return (double)base.GetValue(TickStrokeThicknessProperty);
			}
			set
			{
				base.SetValue(TickStrokeThicknessProperty, value);
			}
		}
		
		public int TransitionDuration
		{
			get
			{
				return (int)base.GetValue(TransitionDurationProperty);
			}
			set
			{
				base.SetValue(TransitionDurationProperty, value);
			}
		}
		
		public double TransitionProgress
		{
			get
			{
				return (double)base.GetValue(TransitionProgressProperty);
			}
			internal set
			{
				base.SetValue(TransitionProgressPropertyKey, value);
			}
		}
		
		public double Value
		{
			get
			{
				return (double)base.GetValue(ValueProperty);
			}
			set
			{
				base.SetValue(ValueProperty, value);
			}
		}
		#endregion // Public Properties

		#region Public Methods
		/// <summary>
		/// Returns null when no implementation is attached; otherwise it returns whatever string
		/// the implementation exports.
		/// </summary>
		public string ExportSerializedVisualData()
		{
			if (this.Implementation != null)
			{
				return this.Implementation.ExportSerializedVisualData();
			}
			return null;
		}

		/// <summary>
		/// Returns null without an implementation, the same as ExportSerializedVisualData.
		/// </summary>
		public Infragistics.Portable.Gauges.VisualData.LinearGaugeVisualData ExportVisualData()
		{
			if (this.Implementation != null)
			{
				return this.Implementation.ExportVisualData();
			}
			return null;
		}

		/// <summary>
		/// Does nothing when no implementation is attached; otherwise it forwards the call.
		/// </summary>
		public void Flush()
		{
			if (this.Implementation != null)
			{
				this.Implementation.Flush();
			}
		}

		/// <summary>
		/// With no implementation the result is 0, not NaN, even though Value itself defaults to
		/// NaN; 0 also lies inside the default 0 to 100 range.
		/// </summary>
		public double GetValueForPoint(Xamarin.Forms.Point point)
		{
			if (this.Implementation != null)
			{
				return this.Implementation.GetValueForPoint(point);
			}
			return 0;
		}
		
		// stub to trigger initialization of the external object registration for this type
		public static new void Init()
		{
				
		}

		/// <summary>
		/// Replaces the implementation and moves the event forwarding onto the new one. Only events
		/// that currently have handlers are touched, because the add accessors subscribe a
		/// forwarder only when the first handler arrives. The old instance must be unhooked before
		/// _Implementation is overwritten, or its reference and subscriptions would be lost.
		/// Passing null detaches from the old instance and leaves the public methods on their
		/// fallback results. Because the method is virtual, an override that skips the base call
		/// also skips this rewiring.
		/// </summary>
		internal virtual void InitializeImplementation(IXamLinearGaugeImplementation newImpl) 
		{
			var existingImpl = this.Implementation;
			// Detaches forwarders from the old instance, skipping any event with no handlers,
			// since its forwarder was not attached.
			if (existingImpl != null)
			{
				if (_alignLabel != null)
				{
					existingImpl.AlignLabel -= this.OnAlignLabel;
				}
				if (_formatLabel != null)
				{
					existingImpl.FormatLabel -= this.OnFormatLabel;
				}
				if (_valueChanged != null)
				{
					existingImpl.ValueChanged -= this.OnValueChanged;
				}
			}

			// Attaches forwarders for events that already have handlers. This includes handlers
			// added while no implementation existed, because the add accessors defer the
			// subscription in that case.
			if (newImpl != null)
			{
				if (_alignLabel != null)
				{
					newImpl.AlignLabel += this.OnAlignLabel;
				}
				if (_formatLabel != null)
				{
					newImpl.FormatLabel += this.OnFormatLabel;
				}
				if (_valueChanged != null)
				{
					newImpl.ValueChanged += this.OnValueChanged;
				}
			}
			
			_Implementation = newImpl;
		}

		/// <summary>
		/// Returns false when no implementation is attached.
		/// </summary>
		public bool NeedleContainsPoint(Xamarin.Forms.Point point)
		{
			return this.Implementation != null 
				? this.Implementation.NeedleContainsPoint(point)
				: false;
		}

		/// <summary>
		/// This overload passes isFinger through to the implementation and also returns false when
		/// none is attached.
		/// </summary>
		public bool NeedleContainsPoint(Xamarin.Forms.Point point, bool isFinger)
		{
			return this.Implementation != null 
				? this.Implementation.NeedleContainsPoint(point, isFinger)
				: false;
		}

		#endregion // Public Methods

		#region Events
		#region AlignLabel
		
		/// <summary>
		/// This is the forwarder subscribed on the implementation. It re-raises AlignLabel with
		/// this gauge as sender in place of the implementation's sender and passes the same args
		/// object through.
		/// </summary>
		private void OnAlignLabel(object sender, AlignLinearGraphLabelEventArgs args)
		{
			if (_alignLabel != null)
			{
				_alignLabel(this, args);
			}
		}
			
		/// <summary>
		/// Holds this gauge's own AlignLabel handlers, separate from the implementation's event, so
		/// they survive a change of implementation.
		/// </summary>
		private AlignLinearGraphLabelHandler _alignLabel;
		public event AlignLinearGraphLabelHandler AlignLabel
		{
			add
			{
				// Takes a snapshot of the list before adding so the null to non-null transition
				// can be detected. For example, the first handler finds the snapshot null and the
				// new list non-null, so the forwarder is attached once; a second handler finds a
				// non-null snapshot and attaches nothing.
				AlignLinearGraphLabelHandler _origAlignLabel = _alignLabel;
				_alignLabel += value;

				// When Implementation is null, the subscription is deferred to
				// InitializeImplementation.
				if (_alignLabel != null && _origAlignLabel == null && this.Implementation != null)
				{
					this.Implementation.AlignLabel += this.OnAlignLabel;
				}
			}
			remove
			{
				// Mirrors the add accessor: the forwarder is detached only when removal empties
				// the list. With two handlers, removing one leaves the list non-null and the
				// forwarder stays; removing the second empties it and detaches the forwarder.
				// Removing a handler that was never added leaves the list unchanged, so nothing
				// happens.
				AlignLinearGraphLabelHandler _origAlignLabel = _alignLabel;
				_alignLabel -= value;

				if (_alignLabel == null && _origAlignLabel != null && this.Implementation != null)
				{
					this.Implementation.AlignLabel -= this.OnAlignLabel;
				}
			}
		}

		#endregion //AlignLabel
		#region FormatLabel
		
		/// <summary>
		/// Forwards FormatLabel the same way OnAlignLabel does, with this gauge as sender.
		/// </summary>
		private void OnFormatLabel(object sender, FormatLinearGraphLabelEventArgs args)
		{
			if (_formatLabel != null)
			{
				_formatLabel(this, args);
			}
		}
			
		/// <summary>
		/// Holds this gauge's FormatLabel handlers and follows the same rule as AlignLabel:
		/// subscribe when the first handler is added, unsubscribe when the last is removed.
		/// </summary>
		private FormatLinearGraphLabelHandler _formatLabel;
		public event FormatLinearGraphLabelHandler FormatLabel
		{
			add
			{
				// The snapshot detects the first handler, which is the only point where the
				// forwarder is attached.
				FormatLinearGraphLabelHandler _origFormatLabel = _formatLabel;
				_formatLabel += value;

				if (_formatLabel != null && _origFormatLabel == null && this.Implementation != null)
				{
					this.Implementation.FormatLabel += this.OnFormatLabel;
				}
			}
			remove
			{
				FormatLinearGraphLabelHandler _origFormatLabel = _formatLabel;
				_formatLabel -= value;

				// The forwarder is detached only when the list goes from non-null to null.
				if (_formatLabel == null && _origFormatLabel != null && this.Implementation != null)
				{
					this.Implementation.FormatLabel -= this.OnFormatLabel;
				}
			}
		}

		#endregion //FormatLabel
		#region ValueChanged
		
		/// <summary>
		/// Re-raises the implementation's ValueChanged with this gauge as sender.
		/// </summary>
		private void OnValueChanged(object sender, Infragistics.XamarinForms.Controls.DoubleValueChangedEventArgs e)
		{
			if (_valueChanged != null)
			{
				_valueChanged(this, e);
			}
		}
			
		/// <summary>
		/// Backing delegate list for the ValueChanged event below, kept across implementation
		/// changes.
		/// </summary>
		private Infragistics.XamarinForms.Controls.DoubleValueChangedEventHandler _valueChanged;
		/// <summary>
		/// The 'new' modifier hides a ValueChanged member inherited from ViewBase. Handlers
		/// attached through a ViewBase-typed reference reach that inherited member, not this event.
		/// </summary>
		public new event Infragistics.XamarinForms.Controls.DoubleValueChangedEventHandler ValueChanged
		{
			add
			{
				Infragistics.XamarinForms.Controls.DoubleValueChangedEventHandler _origValueChanged = _valueChanged;
				_valueChanged += value;

				// This uses the same null-transition check as AlignLabel; a handler added before
				// any implementation exists is hooked up in InitializeImplementation.
				if (_valueChanged != null && _origValueChanged == null && this.Implementation != null)
				{
					this.Implementation.ValueChanged += this.OnValueChanged;
				}
			}
			remove
			{
				Infragistics.XamarinForms.Controls.DoubleValueChangedEventHandler _origValueChanged = _valueChanged;
				_valueChanged -= value;

				// The forwarder is detached only when the last handler is removed and an
				// implementation is present.
				if (_valueChanged == null && _origValueChanged != null && this.Implementation != null)
				{
					this.Implementation.ValueChanged -= this.OnValueChanged;
				}
			}
		}

		#endregion //ValueChanged

		#endregion // Events
		
	}
}
