/*
 * Exposes a radial gauge as a Xamarin.Forms view. Its settings live in bindable properties, and
 * its behaviour is handed to a separately attached IXamRadialGaugeImplementation. The read-only
 * Actual* and Animating values can be written only through internal setters. Each writable
 * property records assignments by calling MarkHasValue from its validation callback. Until
 * InitializeImplementation supplies an implementation, the query methods return fixed fallbacks,
 * Flush does nothing, and event subscribers are only stored locally. After that, AlignLabel,
 * FormatLabel and ValueChanged are relayed from the implementation through private forwarders that
 * re-raise them with the gauge as sender.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Infragistics.Core;
using Infragistics.Core.Graphics.Media;
using Infragistics.Portable.Gauges.VisualData;
using Infragistics.Portable.Runtime;
using Infragistics.XamarinForms;
using Infragistics.XamarinForms.Controls;
using Xamarin.Forms;
using Point = Xamarin.Forms.Point;

namespace Infragistics.XamarinForms.Controls.Gauges
{
    /// <summary>
    /// The attribute ties this view to XamRadialGaugeRenderer for platform rendering. The class
    /// itself holds no drawing code: it stores settings and passes queries to _implementation. It
    /// also implements IXFWidgetExternalObject, so that ConcreteObject can be resolved through
    /// WidgetUtilities.
    /// </summary>
    [RenderWith(typeof(XamRadialGaugeRenderer))]
    public class XamRadialGauge : ViewBase, IXFWidgetExternalObject
    {
        /// <summary>
        /// Holds whatever the internal ConcreteObject property is given, and the explicit
        /// XFInternalObject member reads it. It stays null until something assigns it, because the
        /// constructor leaves it untouched.
        /// </summary>
        private object _concreteObject;
        /// <summary>
        /// Replaced only by InitializeImplementation. While it is null, every query method returns
        /// its fallback and the event accessors store handlers without hooking anything.
        /// </summary>
        private IXamRadialGaugeImplementation _implementation;
        /// <summary>
        /// These three delegate fields hold the subscribers of the matching public events. A
        /// non-null field means its forwarder (OnAlignLabel, OnFormatLabel or OnValueChanged)
        /// should be subscribed to the current implementation. Both the event accessors and
        /// InitializeImplementation keep that rule.
        /// </summary>
        private AlignRadialGaugeLabelHandler _alignLabel;
        private FormatRadialGaugeLabelHandler _formatLabel;
        private DoubleValueChangedEventHandler _valueChanged;

        /// <summary>
        /// Outside code can read or bind this value but cannot assign it. It starts at 100, the
        /// same as the MaximumValue default, so the two agree before anything updates it.
        /// </summary>
        public double ActualMaximumValue
        {
            get => ((double)base.GetValue(XamRadialGauge.ActualMaximumValueProperty));
            // A read-only bindable property has to be written through its key. Calling SetValue
            // with ActualMaximumValueProperty instead would throw InvalidOperationException.
            internal set => base.SetValue(XamRadialGauge.ActualMaximumValuePropertyKey, value);
        }

        /// <summary>
        /// OneWayToSource is the default binding mode here, so a binding placed on this property
        /// without an explicit mode carries the gauge's value out to the source. No validate
        /// callback is passed, so writes are not recorded through MarkHasValue. The default must be
        /// a double literal (100d), because Create rejects a default that is not an instance of the
        /// return type.
        /// </summary>
        internal static readonly BindablePropertyKey ActualMaximumValuePropertyKey =
            BindableProperty.CreateReadOnly(
                nameof(ActualMaximumValue),
                typeof(double),
                typeof(XamRadialGauge),
                100d,
                BindingMode.OneWayToSource, null, null, null, null, null);

        /// <summary>
        /// The public handle comes from the key. GetValue, bindings and change notification use it,
        /// while writes still need the internal key.
        /// </summary>
        public static readonly BindableProperty ActualMaximumValueProperty =
            ActualMaximumValuePropertyKey.BindableProperty;

        /// <summary>
        /// The counterpart of ActualMaximumValue. It defaults to 0, like MinimumValue, so with
        /// defaults the actual range is 0 to 100.
        /// </summary>
        public double ActualMinimumValue
        {
            get => ((double)base.GetValue(XamRadialGauge.ActualMinimumValueProperty));
            internal set => base.SetValue(XamRadialGauge.ActualMinimumValuePropertyKey, value);
        }

        /// <summary>
        /// Same read-only pattern as the maximum: OneWayToSource as the default mode and no
        /// validation callback.
        /// </summary>
        internal static readonly BindablePropertyKey ActualMinimumValuePropertyKey =
            BindableProperty.CreateReadOnly(
                nameof(ActualMinimumValue),
                typeof(double),
                typeof(XamRadialGauge),
                0d,
                BindingMode.OneWayToSource, null, null, null, null, null);

        public static readonly BindableProperty ActualMinimumValueProperty =
            ActualMinimumValuePropertyKey.BindableProperty;

        /// <summary>
        /// Defaults to 1, while the writable PixelScalingRatio defaults to NaN. The two are stored
        /// separately, and nothing in this class copies one into the other.
        /// </summary>
        public double ActualPixelScalingRatio
        {
            get => ((double)base.GetValue(XamRadialGauge.ActualPixelScalingRatioProperty));
            internal set => base.SetValue(XamRadialGauge.ActualPixelScalingRatioPropertyKey, value);
        }

        /// <summary>
        /// A default of 1 is the neutral scaling factor: a length of 20 times 1 stays 20.
        /// </summary>
        internal static readonly BindablePropertyKey ActualPixelScalingRatioPropertyKey =
            BindableProperty.CreateReadOnly(
                nameof(ActualPixelScalingRatio),
                typeof(double),
                typeof(XamRadialGauge),
                1d,
                BindingMode.OneWayToSource, null, null, null, null, null);

        public static readonly BindableProperty ActualPixelScalingRatioProperty =
            ActualPixelScalingRatioPropertyKey.BindableProperty;

        /// <summary>
        /// Defaults to false. Like the Actual* values, it changes only through the internal setter,
        /// which this class never calls itself.
        /// </summary>
        public bool Animating
        {
            get => ((bool)base.GetValue(XamRadialGauge.AnimatingProperty));
            internal set => base.SetValue(XamRadialGauge.AnimatingPropertyKey, value);
        }

        internal static readonly BindablePropertyKey AnimatingPropertyKey = BindableProperty.CreateReadOnly(
            nameof(Animating),
            typeof(bool),
            typeof(XamRadialGauge),
            false,
            BindingMode.OneWayToSource, null, null, null, null, null);

        public static readonly BindableProperty AnimatingProperty = AnimatingPropertyKey.BindableProperty;

        /// <summary>
        /// Null by default, so no backing brush is stored until one is assigned or bound.
        /// </summary>
        public Brush BackingBrush
        {
            get => ((Brush)base.GetValue(XamRadialGauge.BackingBrushProperty));
            set => base.SetValue(XamRadialGauge.BackingBrushProperty, value);
        }

        /// <summary>
        /// Every writable property follows this pattern. The sixth argument to
        /// BindableProperty.Create is the validateValue callback, which Xamarin.Forms runs on each
        /// incoming value before storing it. Here it is used only to call MarkHasValue with the
        /// property's name on the owning gauge. The cast of o assumes the bindable object is a
        /// XamRadialGauge.
        /// </summary>
        public static readonly BindableProperty BackingBrushProperty = BindableProperty.Create(
            nameof(BackingBrush),
            typeof(Brush),
            typeof(XamRadialGauge),
            null, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.BackingBrush));
                // Returning true accepts every value, so this callback never rejects an
                // assignment. A false result would make SetValue throw ArgumentException.
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Default 4. Validation runs before the equality check, so assigning a value equal to the
        /// current one still reaches MarkHasValue.
        /// </summary>
        public double BackingCornerRadius
        {
            get => ((double)base.GetValue(XamRadialGauge.BackingCornerRadiusProperty));
            set => base.SetValue(XamRadialGauge.BackingCornerRadiusProperty, value);
        }

        public static readonly BindableProperty BackingCornerRadiusProperty = BindableProperty.Create(
            nameof(BackingCornerRadius),
            typeof(double),
            typeof(XamRadialGauge),
            4d, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.BackingCornerRadius));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Defaults are 0.12 for the inner extent and 0.82 for the outer one. The finite extent
        /// defaults for the scale, ticks and labels (0.5 to 0.65) all lie numerically between these
        /// two.
        /// </summary>
        public double BackingInnerExtent
        {
            get => ((double)base.GetValue(XamRadialGauge.BackingInnerExtentProperty));
            set => base.SetValue(XamRadialGauge.BackingInnerExtentProperty, value);
        }

        public static readonly BindableProperty BackingInnerExtentProperty = BindableProperty.Create(
            nameof(BackingInnerExtent),
            typeof(double),
            typeof(XamRadialGauge),
            0.12, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.BackingInnerExtent));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Default 0.82, the largest extent default in the class. Nothing here checks that it stays
        /// above BackingInnerExtent.
        /// </summary>
        public double BackingOuterExtent
        {
            get => ((double)base.GetValue(XamRadialGauge.BackingOuterExtentProperty));
            set => base.SetValue(XamRadialGauge.BackingOuterExtentProperty, value);
        }

        public static readonly BindableProperty BackingOuterExtentProperty = BindableProperty.Create(
            nameof(BackingOuterExtent),
            typeof(double),
            typeof(XamRadialGauge),
            0.82, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.BackingOuterExtent));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Null by default, like BackingBrush. The outline and the fill are independent properties.
        /// </summary>
        public Brush BackingOutline
        {
            get => ((Brush)base.GetValue(XamRadialGauge.BackingOutlineProperty));
            set => base.SetValue(XamRadialGauge.BackingOutlineProperty, value);
        }

        public static readonly BindableProperty BackingOutlineProperty = BindableProperty.Create(
            nameof(BackingOutline),
            typeof(Brush),
            typeof(XamRadialGauge),
            null, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.BackingOutline));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Default 3, slightly above the ScaleOversweep default of 2.8. No code here links the two
        /// values.
        /// </summary>
        public double BackingOversweep
        {
            get => ((double)base.GetValue(XamRadialGauge.BackingOversweepProperty));
            set => base.SetValue(XamRadialGauge.BackingOversweepProperty, value);
        }

        public static readonly BindableProperty BackingOversweepProperty = BindableProperty.Create(
            nameof(BackingOversweep),
            typeof(double),
            typeof(XamRadialGauge),
            3d, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.BackingOversweep));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Default Circular. The enum value is stored as given, with no per-shape checks.
        /// </summary>
        public RadialGaugeBackingShape BackingShape
        {
            get => ((RadialGaugeBackingShape)base.GetValue(XamRadialGauge.BackingShapeProperty));
            set => base.SetValue(XamRadialGauge.BackingShapeProperty, value);
        }

        public static readonly BindableProperty BackingShapeProperty = BindableProperty.Create(
            nameof(BackingShape),
            typeof(RadialGaugeBackingShape),
            typeof(XamRadialGauge),
            RadialGaugeBackingShape.Circular, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.BackingShape));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Default 12, the thickest stroke default in the class. By comparison, major ticks default
        /// to 3, minor ticks to 2, and the needle and pivot to 1.
        /// </summary>
        public double BackingStrokeThickness
        {
            get => ((double)base.GetValue(XamRadialGauge.BackingStrokeThicknessProperty));
            set => base.SetValue(XamRadialGauge.BackingStrokeThicknessProperty, value);
        }

        public static readonly BindableProperty BackingStrokeThicknessProperty = BindableProperty.Create(
            nameof(BackingStrokeThickness),
            typeof(double),
            typeof(XamRadialGauge),
            12d, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.BackingStrokeThickness));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Defaults to 0.5 on both axes. The validation accepts anything, so values outside 0 to 1
        /// are stored unchanged.
        /// </summary>
        public double CenterX
        {
            get => ((double)base.GetValue(XamRadialGauge.CenterXProperty));
            set => base.SetValue(XamRadialGauge.CenterXProperty, value);
        }

        public static readonly BindableProperty CenterXProperty = BindableProperty.Create(
            nameof(CenterX),
            typeof(double),
            typeof(XamRadialGauge),
            0.5, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.CenterX));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Same default and acceptance rule as CenterX.
        /// </summary>
        public double CenterY
        {
            get => ((double)base.GetValue(XamRadialGauge.CenterYProperty));
            set => base.SetValue(XamRadialGauge.CenterYProperty, value);
        }

        public static readonly BindableProperty CenterYProperty = BindableProperty.Create(
            nameof(CenterY),
            typeof(double),
            typeof(XamRadialGauge),
            0.5, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.CenterY));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// A plain field-backed property, not a bindable one, so setting it raises no change
        /// notification and does not call MarkHasValue.
        /// </summary>
        internal object ConcreteObject
        {
            get { return _concreteObject; }
            set { _concreteObject = value; }
        }

        /// <summary>
        /// Defaults to OmitLast. Like the other enum settings, the value is stored without any
        /// interpretation here.
        /// </summary>
        public RadialGaugeDuplicateLabelOmissionStrategy DuplicateLabelOmissionStrategy
        {
            get => ((RadialGaugeDuplicateLabelOmissionStrategy)base.GetValue(XamRadialGauge.DuplicateLabelOmissionStrategyProperty));
            set => base.SetValue(XamRadialGauge.DuplicateLabelOmissionStrategyProperty, value);
        }

        public static readonly BindableProperty DuplicateLabelOmissionStrategyProperty = BindableProperty.Create(
            nameof(DuplicateLabelOmissionStrategy),
            typeof(RadialGaugeDuplicateLabelOmissionStrategy),
            typeof(XamRadialGauge),
            RadialGaugeDuplicateLabelOmissionStrategy.OmitLast, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.DuplicateLabelOmissionStrategy));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// FontAttributes.None by default, so labels carry no bold or italic flag unless one is
        /// set.
        /// </summary>
        public FontAttributes FontAttributes
        {
            get => ((FontAttributes)base.GetValue(XamRadialGauge.FontAttributesProperty));
            set => base.SetValue(XamRadialGauge.FontAttributesProperty, value);
        }

        public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create(
            nameof(FontAttributes),
            typeof(FontAttributes),
            typeof(XamRadialGauge),
            FontAttributes.None, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.FontAttributes));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Null by default. A label brush exists only once assigned or bound.
        /// </summary>
        public Brush FontBrush
        {
            get => ((Brush)base.GetValue(XamRadialGauge.FontBrushProperty));
            set => base.SetValue(XamRadialGauge.FontBrushProperty, value);
        }

        public static readonly BindableProperty FontBrushProperty = BindableProperty.Create(
            nameof(FontBrush),
            typeof(Brush),
            typeof(XamRadialGauge),
            null, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.FontBrush));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Defaults to a fixed family name rather than null, so a gauge that never sets it still
        /// returns a non-null string.
        /// </summary>
        public string FontFamily
        {
            get => ((string)base.GetValue(XamRadialGauge.FontFamilyProperty));
            set => base.SetValue(XamRadialGauge.FontFamilyProperty, value);
        }

        public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(
            nameof(FontFamily),
            typeof(string),
            typeof(XamRadialGauge),
            "Verdana", BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.FontFamily));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// FontSizeConverter lets XAML supply either a number or a named size, such as Large, which
        /// is converted to a double before storage. The default is 11.
        /// </summary>
        [TypeConverter(typeof(FontSizeConverter))]
        public double FontSize
        {
            get => ((double)base.GetValue(XamRadialGauge.FontSizeProperty));
            set => base.SetValue(XamRadialGauge.FontSizeProperty, value);
        }

        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(
            nameof(FontSize),
            typeof(double),
            typeof(XamRadialGauge),
            11d, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.FontSize));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Every forwarding method and event accessor reads the implementation through this member
        /// and checks it for null.
        /// </summary>
        internal IXamRadialGaugeImplementation Implementation => _implementation;

        /// <summary>
        /// Defaults to NaN. Because NaN never equals itself, code testing for the default must use
        /// double.IsNaN rather than ==.
        /// </summary>
        public double Interval
        {
            get => ((double)base.GetValue(XamRadialGauge.IntervalProperty));
            set => base.SetValue(XamRadialGauge.IntervalProperty, value);
        }

        public static readonly BindableProperty IntervalProperty = BindableProperty.Create(
            nameof(Interval),
            typeof(double),
            typeof(XamRadialGauge),
            double.NaN, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.Interval));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Defaults to true, while IsNeedleDraggingEnabled defaults to false. Nothing here makes
        /// one flag depend on the other.
        /// </summary>
        public bool IsNeedleDraggingConstrained
        {
            get => ((bool)base.GetValue(XamRadialGauge.IsNeedleDraggingConstrainedProperty));
            set => base.SetValue(XamRadialGauge.IsNeedleDraggingConstrainedProperty, value);
        }

        public static readonly BindableProperty IsNeedleDraggingConstrainedProperty = BindableProperty.Create(
            nameof(IsNeedleDraggingConstrained),
            typeof(bool),
            typeof(XamRadialGauge),
            true, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.IsNeedleDraggingConstrained));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Default false, so with default settings dragging stays off regardless of
        /// IsNeedleDraggingConstrained.
        /// </summary>
        public bool IsNeedleDraggingEnabled
        {
            get => ((bool)base.GetValue(XamRadialGauge.IsNeedleDraggingEnabledProperty));
            set => base.SetValue(XamRadialGauge.IsNeedleDraggingEnabledProperty, value);
        }

        public static readonly BindableProperty IsNeedleDraggingEnabledProperty = BindableProperty.Create(
            nameof(IsNeedleDraggingEnabled),
            typeof(bool),
            typeof(XamRadialGauge),
            false, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.IsNeedleDraggingEnabled));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// An explicit interface member, reachable only through an IXFWidgetExternalObject
        /// reference. It hands the current ConcreteObject, which may still be null, to
        /// WidgetUtilities.FromExternalObject.
        /// </summary>
        object IXFWidgetExternalObject.XFInternalObject => WidgetUtilities.FromExternalObject(ConcreteObject);

        /// <summary>
        /// Default 0.65, numerically beyond both the scale end and the tick end (0.57), by 0.08.
        /// </summary>
        public double LabelExtent
        {
            get => ((double)base.GetValue(XamRadialGauge.LabelExtentProperty));
            set => base.SetValue(XamRadialGauge.LabelExtentProperty, value);
        }

        public static readonly BindableProperty LabelExtentProperty = BindableProperty.Create(
            nameof(LabelExtent),
            typeof(double),
            typeof(XamRadialGauge),
            0.65, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.LabelExtent));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// NaN by default, like Interval. The two are separate properties, and setting one leaves
        /// the other at NaN.
        /// </summary>
        public double LabelInterval
        {
            get => ((double)base.GetValue(XamRadialGauge.LabelIntervalProperty));
            set => base.SetValue(XamRadialGauge.LabelIntervalProperty, value);
        }

        public static readonly BindableProperty LabelIntervalProperty = BindableProperty.Create(
            nameof(LabelInterval),
            typeof(double),
            typeof(XamRadialGauge),
            double.NaN, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.LabelInterval));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Defaults to 100. Nothing here compares MaximumValue with MinimumValue, so either may be
        /// set first, and a minimum above the maximum is stored as given.
        /// </summary>
        public double MaximumValue
        {
            get => ((double)base.GetValue(XamRadialGauge.MaximumValueProperty));
            set => base.SetValue(XamRadialGauge.MaximumValueProperty, value);
        }

        public static readonly BindableProperty MaximumValueProperty = BindableProperty.Create(
            nameof(MaximumValue),
            typeof(double),
            typeof(XamRadialGauge),
            100d, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.MaximumValue));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Defaults to 0, matching the ActualMinimumValue default and the Value default.
        /// </summary>
        public double MinimumValue
        {
            get => ((double)base.GetValue(XamRadialGauge.MinimumValueProperty));
            set => base.SetValue(XamRadialGauge.MinimumValueProperty, value);
        }

        public static readonly BindableProperty MinimumValueProperty = BindableProperty.Create(
            nameof(MinimumValue),
            typeof(double),
            typeof(XamRadialGauge),
            0d, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.MinimumValue));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Null by default, separate from TickBrush, so minor and major ticks can use different
        /// brushes.
        /// </summary>
        public Brush MinorTickBrush
        {
            get => ((Brush)base.GetValue(XamRadialGauge.MinorTickBrushProperty));
            set => base.SetValue(XamRadialGauge.MinorTickBrushProperty, value);
        }

        public static readonly BindableProperty MinorTickBrushProperty = BindableProperty.Create(
            nameof(MinorTickBrush),
            typeof(Brush),
            typeof(XamRadialGauge),
            null, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.MinorTickBrush));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Typed as double even though it is a count, with a default of 3. Values are stored
        /// without rounding.
        /// </summary>
        public double MinorTickCount
        {
            get => ((double)base.GetValue(XamRadialGauge.MinorTickCountProperty));
            set => base.SetValue(XamRadialGauge.MinorTickCountProperty, value);
        }

        public static readonly BindableProperty MinorTickCountProperty = BindableProperty.Create(
            nameof(MinorTickCount),
            typeof(double),
            typeof(XamRadialGauge),
            3d, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.MinorTickCount));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Minor ticks default to the range 0.54 to 0.57, inside the major tick range of 0.5 to
        /// 0.57 and sharing its end value. That gives a minor length of 0.03 against a major length
        /// of 0.07.
        /// </summary>
        public double MinorTickEndExtent
        {
            get => ((double)base.GetValue(XamRadialGauge.MinorTickEndExtentProperty));
            set => base.SetValue(XamRadialGauge.MinorTickEndExtentProperty, value);
        }

        public static readonly BindableProperty MinorTickEndExtentProperty = BindableProperty.Create(
            nameof(MinorTickEndExtent),
            typeof(double),
            typeof(XamRadialGauge),
            0.57, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.MinorTickEndExtent));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Default 0.54, which is 0.04 above TickStartExtent, so with defaults the minor ticks
        /// begin farther out than the major ones.
        /// </summary>
        public double MinorTickStartExtent
        {
            get => ((double)base.GetValue(XamRadialGauge.MinorTickStartExtentProperty));
            set => base.SetValue(XamRadialGauge.MinorTickStartExtentProperty, value);
        }

        public static readonly BindableProperty MinorTickStartExtentProperty = BindableProperty.Create(
            nameof(MinorTickStartExtent),
            typeof(double),
            typeof(XamRadialGauge),
            0.54, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.MinorTickStartExtent));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Default 2, one less than the major tick stroke default of 3.
        /// </summary>
        public double MinorTickStrokeThickness
        {
            get => ((double)base.GetValue(XamRadialGauge.MinorTickStrokeThicknessProperty));
            set => base.SetValue(XamRadialGauge.MinorTickStrokeThicknessProperty, value);
        }

        public static readonly BindableProperty MinorTickStrokeThicknessProperty = BindableProperty.Create(
            nameof(MinorTickStrokeThickness),
            typeof(double),
            typeof(XamRadialGauge),
            2d, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.MinorTickStrokeThickness));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Every needle extent and width ratio defaults to NaN. The scale, tick and backing extents
        /// have numeric defaults instead.
        /// </summary>
        public double NeedleBaseFeatureExtent
        {
            get => ((double)base.GetValue(XamRadialGauge.NeedleBaseFeatureExtentProperty));
            set => base.SetValue(XamRadialGauge.NeedleBaseFeatureExtentProperty, value);
        }

        public static readonly BindableProperty NeedleBaseFeatureExtentProperty = BindableProperty.Create(
            nameof(NeedleBaseFeatureExtent),
            typeof(double),
            typeof(XamRadialGauge),
            double.NaN, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.NeedleBaseFeatureExtent));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// NaN by default, like the other needle ratios. Check it with double.IsNaN.
        /// </summary>
        public double NeedleBaseFeatureWidthRatio
        {
            get => ((double)base.GetValue(XamRadialGauge.NeedleBaseFeatureWidthRatioProperty));
            set => base.SetValue(XamRadialGauge.NeedleBaseFeatureWidthRatioProperty, value);
        }

        public static readonly BindableProperty NeedleBaseFeatureWidthRatioProperty = BindableProperty.Create(
            nameof(NeedleBaseFeatureWidthRatio),
            typeof(double),
            typeof(XamRadialGauge),
            double.NaN, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.NeedleBaseFeatureWidthRatio));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Null by default. The fill, outline and pivot brushes of the needle are four independent
        /// properties.
        /// </summary>
        public Brush NeedleBrush
        {
            get => ((Brush)base.GetValue(XamRadialGauge.NeedleBrushProperty));
            set => base.SetValue(XamRadialGauge.NeedleBrushProperty, value);
        }

        public static readonly BindableProperty NeedleBrushProperty = BindableProperty.Create(
            nameof(NeedleBrush),
            typeof(Brush),
            typeof(XamRadialGauge),
            null, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.NeedleBrush));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// NaN by default, as with NeedleStartExtent. No ordering between start and end is enforced
        /// here.
        /// </summary>
        public double NeedleEndExtent
        {
            get => ((double)base.GetValue(XamRadialGauge.NeedleEndExtentProperty));
            set => base.SetValue(XamRadialGauge.NeedleEndExtentProperty, value);
        }

        public static readonly BindableProperty NeedleEndExtentProperty = BindableProperty.Create(
            nameof(NeedleEndExtent),
            typeof(double),
            typeof(XamRadialGauge),
            double.NaN, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.NeedleEndExtent));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// NaN by default. It is stored separately from NeedleStartWidthRatio.
        /// </summary>
        public double NeedleEndWidthRatio
        {
            get => ((double)base.GetValue(XamRadialGauge.NeedleEndWidthRatioProperty));
            set => base.SetValue(XamRadialGauge.NeedleEndWidthRatioProperty, value);
        }

        public static readonly BindableProperty NeedleEndWidthRatioProperty = BindableProperty.Create(
            nameof(NeedleEndWidthRatio),
            typeof(double),
            typeof(XamRadialGauge),
            double.NaN, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.NeedleEndWidthRatio));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Null by default, like NeedleBrush.
        /// </summary>
        public Brush NeedleOutline
        {
            get => ((Brush)base.GetValue(XamRadialGauge.NeedleOutlineProperty));
            set => base.SetValue(XamRadialGauge.NeedleOutlineProperty, value);
        }

        public static readonly BindableProperty NeedleOutlineProperty = BindableProperty.Create(
            nameof(NeedleOutline),
            typeof(Brush),
            typeof(XamRadialGauge),
            null, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.NeedleOutline));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Null by default. The pivot's brush is separate from the needle's brush.
        /// </summary>
        public Brush NeedlePivotBrush
        {
            get => ((Brush)base.GetValue(XamRadialGauge.NeedlePivotBrushProperty));
            set => base.SetValue(XamRadialGauge.NeedlePivotBrushProperty, value);
        }

        public static readonly BindableProperty NeedlePivotBrushProperty = BindableProperty.Create(
            nameof(NeedlePivotBrush),
            typeof(Brush),
            typeof(XamRadialGauge),
            null, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.NeedlePivotBrush));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// NaN by default, independent of NeedlePivotWidthRatio.
        /// </summary>
        public double NeedlePivotInnerWidthRatio
        {
            get => ((double)base.GetValue(XamRadialGauge.NeedlePivotInnerWidthRatioProperty));
            set => base.SetValue(XamRadialGauge.NeedlePivotInnerWidthRatioProperty, value);
        }

        public static readonly BindableProperty NeedlePivotInnerWidthRatioProperty = BindableProperty.Create(
            nameof(NeedlePivotInnerWidthRatio),
            typeof(double),
            typeof(XamRadialGauge),
            double.NaN, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.NeedlePivotInnerWidthRatio));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Null by default, like the other outline brushes.
        /// </summary>
        public Brush NeedlePivotOutline
        {
            get => ((Brush)base.GetValue(XamRadialGauge.NeedlePivotOutlineProperty));
            set => base.SetValue(XamRadialGauge.NeedlePivotOutlineProperty, value);
        }

        public static readonly BindableProperty NeedlePivotOutlineProperty = BindableProperty.Create(
            nameof(NeedlePivotOutline),
            typeof(Brush),
            typeof(XamRadialGauge),
            null, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.NeedlePivotOutline));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Defaults to CircleOverlay. This is separate from NeedleShape, which defaults to
        /// Trapezoid.
        /// </summary>
        public RadialGaugePivotShape NeedlePivotShape
        {
            get => ((RadialGaugePivotShape)base.GetValue(XamRadialGauge.NeedlePivotShapeProperty));
            set => base.SetValue(XamRadialGauge.NeedlePivotShapeProperty, value);
        }

        public static readonly BindableProperty NeedlePivotShapeProperty = BindableProperty.Create(
            nameof(NeedlePivotShape),
            typeof(RadialGaugePivotShape),
            typeof(XamRadialGauge),
            RadialGaugePivotShape.CircleOverlay, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.NeedlePivotShape));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Default 1, the same as NeedleStrokeThickness.
        /// </summary>
        public double NeedlePivotStrokeThickness
        {
            get => ((double)base.GetValue(XamRadialGauge.NeedlePivotStrokeThicknessProperty));
            set => base.SetValue(XamRadialGauge.NeedlePivotStrokeThicknessProperty, value);
        }

        public static readonly BindableProperty NeedlePivotStrokeThicknessProperty = BindableProperty.Create(
            nameof(NeedlePivotStrokeThickness),
            typeof(double),
            typeof(XamRadialGauge),
            1d, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.NeedlePivotStrokeThickness));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// NaN by default. It is stored without validation like the others.
        /// </summary>
        public double NeedlePivotWidthRatio
        {
            get => ((double)base.GetValue(XamRadialGauge.NeedlePivotWidthRatioProperty));
            set => base.SetValue(XamRadialGauge.NeedlePivotWidthRatioProperty, value);
        }

        public static readonly BindableProperty NeedlePivotWidthRatioProperty = BindableProperty.Create(
            nameof(NeedlePivotWidthRatio),
            typeof(double),
            typeof(XamRadialGauge),
            double.NaN, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.NeedlePivotWidthRatio));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// NaN by default, paired with NeedlePointFeatureWidthRatio.
        /// </summary>
        public double NeedlePointFeatureExtent
        {
            get => ((double)base.GetValue(XamRadialGauge.NeedlePointFeatureExtentProperty));
            set => base.SetValue(XamRadialGauge.NeedlePointFeatureExtentProperty, value);
        }

        public static readonly BindableProperty NeedlePointFeatureExtentProperty = BindableProperty.Create(
            nameof(NeedlePointFeatureExtent),
            typeof(double),
            typeof(XamRadialGauge),
            double.NaN, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.NeedlePointFeatureExtent));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// NaN by default.
        /// </summary>
        public double NeedlePointFeatureWidthRatio
        {
            get => ((double)base.GetValue(XamRadialGauge.NeedlePointFeatureWidthRatioProperty));
            set => base.SetValue(XamRadialGauge.NeedlePointFeatureWidthRatioProperty, value);
        }

        public static readonly BindableProperty NeedlePointFeatureWidthRatioProperty = BindableProperty.Create(
            nameof(NeedlePointFeatureWidthRatio),
            typeof(double),
            typeof(XamRadialGauge),
            double.NaN, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.NeedlePointFeatureWidthRatio));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Defaults to Trapezoid.
        /// </summary>
        public RadialGaugeNeedleShape NeedleShape
        {
            get => ((RadialGaugeNeedleShape)base.GetValue(XamRadialGauge.NeedleShapeProperty));
            set => base.SetValue(XamRadialGauge.NeedleShapeProperty, value);
        }

        public static readonly BindableProperty NeedleShapeProperty = BindableProperty.Create(
            nameof(NeedleShape),
            typeof(RadialGaugeNeedleShape),
            typeof(XamRadialGauge),
            RadialGaugeNeedleShape.Trapezoid, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.NeedleShape));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// NaN by default. NeedleStartExtent and NeedleEndExtent may be set in any order.
        /// </summary>
        public double NeedleStartExtent
        {
            get => ((double)base.GetValue(XamRadialGauge.NeedleStartExtentProperty));
            set => base.SetValue(XamRadialGauge.NeedleStartExtentProperty, value);
        }

        public static readonly BindableProperty NeedleStartExtentProperty = BindableProperty.Create(
            nameof(NeedleStartExtent),
            typeof(double),
            typeof(XamRadialGauge),
            double.NaN, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.NeedleStartExtent));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// NaN by default.
        /// </summary>
        public double NeedleStartWidthRatio
        {
            get => ((double)base.GetValue(XamRadialGauge.NeedleStartWidthRatioProperty));
            set => base.SetValue(XamRadialGauge.NeedleStartWidthRatioProperty, value);
        }

        public static readonly BindableProperty NeedleStartWidthRatioProperty = BindableProperty.Create(
            nameof(NeedleStartWidthRatio),
            typeof(double),
            typeof(XamRadialGauge),
            double.NaN, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.NeedleStartWidthRatio));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Default 1.
        /// </summary>
        public double NeedleStrokeThickness
        {
            get => ((double)base.GetValue(XamRadialGauge.NeedleStrokeThicknessProperty));
            set => base.SetValue(XamRadialGauge.NeedleStrokeThicknessProperty, value);
        }

        public static readonly BindableProperty NeedleStrokeThicknessProperty = BindableProperty.Create(
            nameof(NeedleStrokeThickness),
            typeof(double),
            typeof(XamRadialGauge),
            1d, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.NeedleStrokeThickness));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// NaN by default, unlike ActualPixelScalingRatio, which starts at 1.
        /// </summary>
        public double PixelScalingRatio
        {
            get => ((double)base.GetValue(XamRadialGauge.PixelScalingRatioProperty));
            set => base.SetValue(XamRadialGauge.PixelScalingRatioProperty, value);
        }

        public static readonly BindableProperty PixelScalingRatioProperty = BindableProperty.Create(
            nameof(PixelScalingRatio),
            typeof(double),
            typeof(XamRadialGauge),
            double.NaN, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.PixelScalingRatio));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Default 1, the neutral value for a multiplier: a radius of 50 times 1 stays 50.
        /// </summary>
        public double RadiusMultiplier
        {
            get => ((double)base.GetValue(XamRadialGauge.RadiusMultiplierProperty));
            set => base.SetValue(XamRadialGauge.RadiusMultiplierProperty, value);
        }

        public static readonly BindableProperty RadiusMultiplierProperty = BindableProperty.Create(
            nameof(RadiusMultiplier),
            typeof(double),
            typeof(XamRadialGauge),
            1d, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.RadiusMultiplier));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Unlike the single brush properties, this collection-valued property gets a default
        /// object created per gauge rather than null.
        /// </summary>
        public BrushCollection RangeBrushes
        {
            get => ((BrushCollection)base.GetValue(XamRadialGauge.RangeBrushesProperty));
            set => base.SetValue(XamRadialGauge.RangeBrushesProperty, value);
        }

        /// <summary>
        /// The last argument is defaultValueCreator, which Xamarin.Forms calls for a gauge whose
        /// value is read before being set. Each gauge therefore receives its own collection from
        /// CreateDefaultRangeBrushes instead of sharing one instance, where an edit on one gauge
        /// would show on every gauge.
        /// </summary>
        public static readonly BindableProperty RangeBrushesProperty = BindableProperty.Create(
            nameof(RangeBrushes),
            typeof(BrushCollection),
            typeof(XamRadialGauge),
            null,
            BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.RangeBrushes));
                return true;
            }, null, null, null,
            (o) => ((XamRadialGauge)o).CreateDefaultRangeBrushes());

        /// <summary>
        /// Built the same way as RangeBrushes, but from the default outline set.
        /// </summary>
        public BrushCollection RangeOutlines
        {
            get => ((BrushCollection)base.GetValue(XamRadialGauge.RangeOutlinesProperty));
            set => base.SetValue(XamRadialGauge.RangeOutlinesProperty, value);
        }

        /// <summary>
        /// The defaultValueCreator here calls CreateDefaultRangeOutlines, so outlines, like
        /// brushes, start non-null and belong to one gauge.
        /// </summary>
        public static readonly BindableProperty RangeOutlinesProperty = BindableProperty.Create(
            nameof(RangeOutlines),
            typeof(BrushCollection),
            typeof(XamRadialGauge),
            null,
            BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.RangeOutlines));
                return true;
            }, null, null, null,
            (o) => ((XamRadialGauge)o).CreateDefaultRangeOutlines());

        [JsonAPITreatAsCollection]
        public RadialGaugeRangeCollection Ranges
        {
            get => ((RadialGaugeRangeCollection)base.GetValue(XamRadialGauge.RangesProperty));
            set => base.SetValue(XamRadialGauge.RangesProperty, value);
        }

        /// <summary>
        /// The creator returns a fresh empty RadialGaugeRangeCollection per gauge, so callers can
        /// add ranges to Ranges without assigning a collection first.
        /// </summary>
        public static readonly BindableProperty RangesProperty = BindableProperty.Create(
            nameof(Ranges),
            typeof(RadialGaugeRangeCollection),
            typeof(XamRadialGauge),
            null,
            BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.Ranges));
                return true;
            }, null, null, null,
            (o) => new RadialGaugeRangeCollection());

        /// <summary>
        /// Null by default, separate from the backing, tick and needle brushes.
        /// </summary>
        public Brush ScaleBrush
        {
            get => ((Brush)base.GetValue(XamRadialGauge.ScaleBrushProperty));
            set => base.SetValue(XamRadialGauge.ScaleBrushProperty, value);
        }

        public static readonly BindableProperty ScaleBrushProperty = BindableProperty.Create(
            nameof(ScaleBrush),
            typeof(Brush),
            typeof(XamRadialGauge),
            null, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.ScaleBrush));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Default 45, numerically smaller than the ScaleStartAngle default of 135. Nothing here
        /// relates the two angles or limits them to 0 through 360.
        /// </summary>
        public double ScaleEndAngle
        {
            get => ((double)base.GetValue(XamRadialGauge.ScaleEndAngleProperty));
            set => base.SetValue(XamRadialGauge.ScaleEndAngleProperty, value);
        }

        public static readonly BindableProperty ScaleEndAngleProperty = BindableProperty.Create(
            nameof(ScaleEndAngle),
            typeof(double),
            typeof(XamRadialGauge),
            45d, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.ScaleEndAngle));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Default 0.57. Together with ScaleStartExtent at 0.5, this is the same band the major
        /// ticks default to, 0.07 wide.
        /// </summary>
        public double ScaleEndExtent
        {
            get => ((double)base.GetValue(XamRadialGauge.ScaleEndExtentProperty));
            set => base.SetValue(XamRadialGauge.ScaleEndExtentProperty, value);
        }

        public static readonly BindableProperty ScaleEndExtentProperty = BindableProperty.Create(
            nameof(ScaleEndExtent),
            typeof(double),
            typeof(XamRadialGauge),
            0.57, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.ScaleEndExtent));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Default 2.8, with no code here linking it to BackingOversweep.
        /// </summary>
        public double ScaleOversweep
        {
            get => ((double)base.GetValue(XamRadialGauge.ScaleOversweepProperty));
            set => base.SetValue(XamRadialGauge.ScaleOversweepProperty, value);
        }

        public static readonly BindableProperty ScaleOversweepProperty = BindableProperty.Create(
            nameof(ScaleOversweep),
            typeof(double),
            typeof(XamRadialGauge),
            2.8, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.ScaleOversweep));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Defaults to Auto.
        /// </summary>
        public RadialGaugeScaleOversweepShape ScaleOversweepShape
        {
            get => ((RadialGaugeScaleOversweepShape)base.GetValue(XamRadialGauge.ScaleOversweepShapeProperty));
            set => base.SetValue(XamRadialGauge.ScaleOversweepShapeProperty, value);
        }

        public static readonly BindableProperty ScaleOversweepShapeProperty = BindableProperty.Create(
            nameof(ScaleOversweepShape),
            typeof(RadialGaugeScaleOversweepShape),
            typeof(XamRadialGauge),
            RadialGaugeScaleOversweepShape.Auto, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.ScaleOversweepShape));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Default 135. The value is stored as given; negative angles and angles above 360 pass
        /// validation.
        /// </summary>
        public double ScaleStartAngle
        {
            get => ((double)base.GetValue(XamRadialGauge.ScaleStartAngleProperty));
            set => base.SetValue(XamRadialGauge.ScaleStartAngleProperty, value);
        }

        public static readonly BindableProperty ScaleStartAngleProperty = BindableProperty.Create(
            nameof(ScaleStartAngle),
            typeof(double),
            typeof(XamRadialGauge),
            135d, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.ScaleStartAngle));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Default 0.5, equal to TickStartExtent.
        /// </summary>
        public double ScaleStartExtent
        {
            get => ((double)base.GetValue(XamRadialGauge.ScaleStartExtentProperty));
            set => base.SetValue(XamRadialGauge.ScaleStartExtentProperty, value);
        }

        public static readonly BindableProperty ScaleStartExtentProperty = BindableProperty.Create(
            nameof(ScaleStartExtent),
            typeof(double),
            typeof(XamRadialGauge),
            0.5, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.ScaleStartExtent));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// The fully qualified name selects the Infragistics.Core.Graphics.Media enum for both the
        /// property type and its Clockwise default.
        /// </summary>
        public Infragistics.Core.Graphics.Media.SweepDirection ScaleSweepDirection
        {
            get => ((Infragistics.Core.Graphics.Media.SweepDirection)base.GetValue(XamRadialGauge.ScaleSweepDirectionProperty));
            set => base.SetValue(XamRadialGauge.ScaleSweepDirectionProperty, value);
        }

        public static readonly BindableProperty ScaleSweepDirectionProperty = BindableProperty.Create(
            nameof(ScaleSweepDirection),
            typeof(Infragistics.Core.Graphics.Media.SweepDirection),
            typeof(XamRadialGauge),
            Infragistics.Core.Graphics.Media.SweepDirection.Clockwise, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.ScaleSweepDirection));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Null by default, separate from MinorTickBrush.
        /// </summary>
        public Brush TickBrush
        {
            get => ((Brush)base.GetValue(XamRadialGauge.TickBrushProperty));
            set => base.SetValue(XamRadialGauge.TickBrushProperty, value);
        }

        public static readonly BindableProperty TickBrushProperty = BindableProperty.Create(
            nameof(TickBrush),
            typeof(Brush),
            typeof(XamRadialGauge),
            null, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.TickBrush));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Default 0.57, shared with ScaleEndExtent and MinorTickEndExtent.
        /// </summary>
        public double TickEndExtent
        {
            get => ((double)base.GetValue(XamRadialGauge.TickEndExtentProperty));
            set => base.SetValue(XamRadialGauge.TickEndExtentProperty, value);
        }

        public static readonly BindableProperty TickEndExtentProperty = BindableProperty.Create(
            nameof(TickEndExtent),
            typeof(double),
            typeof(XamRadialGauge),
            0.57, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.TickEndExtent));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Default 0.5, so default major ticks span 0.5 to 0.57.
        /// </summary>
        public double TickStartExtent
        {
            get => ((double)base.GetValue(XamRadialGauge.TickStartExtentProperty));
            set => base.SetValue(XamRadialGauge.TickStartExtentProperty, value);
        }

        public static readonly BindableProperty TickStartExtentProperty = BindableProperty.Create(
            nameof(TickStartExtent),
            typeof(double),
            typeof(XamRadialGauge),
            0.5, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.TickStartExtent));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Default 3.
        /// </summary>
        public double TickStrokeThickness
        {
            get => ((double)base.GetValue(XamRadialGauge.TickStrokeThicknessProperty));
            set => base.SetValue(XamRadialGauge.TickStrokeThicknessProperty, value);
        }

        public static readonly BindableProperty TickStrokeThicknessProperty = BindableProperty.Create(
            nameof(TickStrokeThickness),
            typeof(double),
            typeof(XamRadialGauge),
            3d, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.TickStrokeThickness));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// The only int-typed setting here. It defaults to 0.
        /// </summary>
        public int TransitionDuration
        {
            get => ((int)base.GetValue(XamRadialGauge.TransitionDurationProperty));
            set => base.SetValue(XamRadialGauge.TransitionDurationProperty, value);
        }

        /// <summary>
        /// The default must be the int literal 0. A double default such as 0d would make Create
        /// throw, since the default has to be an instance of the return type.
        /// </summary>
        public static readonly BindableProperty TransitionDurationProperty = BindableProperty.Create(
            nameof(TransitionDuration),
            typeof(int),
            typeof(XamRadialGauge),
            0, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.TransitionDuration));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Null by default. It holds a delegate of type EasingFunctionHandler rather than a value.
        /// </summary>
        public Infragistics.Core.EasingFunctionHandler TransitionEasingFunction
        {
            get => ((Infragistics.Core.EasingFunctionHandler)base.GetValue(XamRadialGauge.TransitionEasingFunctionProperty));
            set => base.SetValue(XamRadialGauge.TransitionEasingFunctionProperty, value);
        }

        public static readonly BindableProperty TransitionEasingFunctionProperty = BindableProperty.Create(
            nameof(TransitionEasingFunction),
            typeof(Infragistics.Core.EasingFunctionHandler),
            typeof(XamRadialGauge),
            null, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.TransitionEasingFunction));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Writable, with a default of 0, unlike Animating, which outside code can only read.
        /// </summary>
        public double TransitionProgress
        {
            get => ((double)base.GetValue(XamRadialGauge.TransitionProgressProperty));
            set => base.SetValue(XamRadialGauge.TransitionProgressProperty, value);
        }

        public static readonly BindableProperty TransitionProgressProperty = BindableProperty.Create(
            nameof(TransitionProgress),
            typeof(double),
            typeof(XamRadialGauge),
            0d, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.TransitionProgress));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Default 0, equal to the default minimum. This setter only stores the value; ValueChanged
        /// is raised by the implementation through OnValueChanged, not here.
        /// </summary>
        public double Value
        {
            get => ((double)base.GetValue(XamRadialGauge.ValueProperty));
            set => base.SetValue(XamRadialGauge.ValueProperty, value);
        }

        public static readonly BindableProperty ValueProperty = BindableProperty.Create(
            nameof(Value),
            typeof(double),
            typeof(XamRadialGauge),
            0d, BindingMode.OneWay,
            (o, v) =>
            {
                ((XamRadialGauge)o).MarkHasValue(nameof(XamRadialGauge.Value));
                return true;
            }, null, null, null, null);

        /// <summary>
        /// Asks XamRadialGaugeView for its default range brushes and converts the result with
        /// ExternalObjectFactory.XfFromInternal. The direct cast throws InvalidCastException if the
        /// converted object is not a BrushCollection, and passes a null result through as null.
        /// </summary>
        internal BrushCollection CreateDefaultRangeBrushes() => 
            (BrushCollection)ExternalObjectFactory.XfFromInternal(
                Infragistics.Controls.Gauges.Implementation.XamRadialGaugeView.GetDefaultRangeBrushes());

        /// <summary>
        /// The same conversion for outlines, reached through the RangeOutlines defaultValueCreator.
        /// </summary>
        internal BrushCollection CreateDefaultRangeOutlines() => 
            (BrushCollection)ExternalObjectFactory.XfFromInternal(
                Infragistics.Controls.Gauges.Implementation.XamRadialGaugeView.GetDefaultRangeOutlines());

        /// <summary>
        /// C# runs the static field initializers, including every BindableProperty.Create above,
        /// before this body. It runs both before the first gauge is built or a static member is
        /// used, so these registrations are in place before any instance exists but only after the
        /// properties are created.
        /// </summary>
        static XamRadialGauge()
        {
            GaugeXfRendererExternalObjectRegistration.Init();
            GaugeXFExternalObjectRegistration.Init();
        }

        /// <summary>
        /// Assigns nothing, so _implementation and ConcreteObject start null. Calls made right
        /// after construction get the fallback results.
        /// </summary>
        public XamRadialGauge()
        {
        }

        /// <summary>
        /// Returns null until an implementation is attached. After that, it returns the
        /// implementation's string unchanged.
        /// </summary>
        public string ExportSerializedVisualData()
        {
            if (Implementation != null)
            {
                return Implementation.ExportSerializedVisualData();
            }
            return null;
        }

        /// <summary>
        /// Returns null while no implementation is attached. Otherwise it returns the
        /// implementation's GaugeVisualData object as is.
        /// </summary>
        public GaugeVisualData ExportVisualData()
        {
            if (Implementation != null)
            {
                return Implementation.ExportVisualData();
            }
            return null;
        }

        /// <summary>
        /// Does nothing without an implementation; otherwise it passes the call on.
        /// </summary>
        public void Flush()
        {
            if (Implementation != null)
            {
                Implementation.Flush();
            }
        }

        /// <summary>
        /// Maps a value at a given extent to a Xamarin.Forms Point through the implementation.
        /// Before one is attached it returns (0, 0), which is also a valid point, so the origin
        /// alone does not show that a mapping took place.
        /// </summary>
        public Point GetPointForValue(double value, double extent)
        {
            if (Implementation != null)
            {
                return Implementation.GetPointForValue(value, extent);
            }
            return new Point(0, 0);
        }

        /// <summary>
        /// The reverse of GetPointForValue. It returns 0 while no implementation is attached, the
        /// same number a real mapping can yield.
        /// </summary>
        public double GetValueForPoint(Point point)
        {
            if (Implementation != null)
            {
                return Implementation.GetValueForPoint(point);
            }
            return 0;
        }

        /// <summary>
        /// The body is empty, but the call still has an effect: invoking a static method runs the
        /// static constructor first. That carries out both registrations without creating a gauge.
        /// </summary>
        public static void Init()
        {
        }

        /// <summary>
        /// Swaps the implementation while keeping event forwarding consistent. Forwarders are
        /// removed from the old implementation and added to the new one only for events that
        /// currently have subscribers. The field is written last, so Implementation still names the
        /// old object during detaching. Passing the same object again detaches and reattaches,
        /// leaving one subscription each. Passing null detaches everything and returns the gauge to
        /// its fallbacks.
        /// </summary>
        internal virtual void InitializeImplementation(IXamRadialGaugeImplementation newImpl)
        {
            IXamRadialGaugeImplementation oldImpl = Implementation;
            // Removal uses the same method-group delegates that were added. Delegate removal
            // matches on target and method, so OnAlignLabel bound to this gauge removes the
            // earlier subscription.
            if (oldImpl != null)
            {
                if (_alignLabel != null)
                {
                    oldImpl.AlignLabel -= OnAlignLabel;
                }
                if (_formatLabel != null)
                {
                    oldImpl.FormatLabel -= OnFormatLabel;
                }
                if (_valueChanged != null)
                {
                    oldImpl.ValueChanged -= OnValueChanged;
                }
            }
            // Attaching only when a field is non-null keeps the accessors' rule: a forwarder sits
            // on the implementation exactly while its event has subscribers.
            if (newImpl != null)
            {
                if (_alignLabel != null)
                {
                    newImpl.AlignLabel += OnAlignLabel;
                }
                if (_formatLabel != null)
                {
                    newImpl.FormatLabel += OnFormatLabel;
                }
                if (_valueChanged != null)
                {
                    newImpl.ValueChanged += OnValueChanged;
                }
            }
            // From this point, the event accessors and query methods use newImpl.
            _implementation = newImpl;
        }

        /// <summary>
        /// Returns false while no implementation is attached, so no point counts as on the needle.
        /// </summary>
        public bool NeedleContainsPoint(Point point)
        {
            return Implementation != null ? Implementation.NeedleContainsPoint(point) : false;
        }

        /// <summary>
        /// Passes isFinger through unchanged. The fallback is false, like the single-argument
        /// overload.
        /// </summary>
        public bool NeedleContainsPoint(Point point, bool isFinger)
        {
            return Implementation != null ? Implementation.NeedleContainsPoint(point, isFinger) : false;
        }

        /// <summary>
        /// Forwards to the implementation. It returns 0 while none is attached, whatever value is
        /// given.
        /// </summary>
        public double ScaleValue(double value)
        {
            if (Implementation != null)
            {
                return Implementation.ScaleValue(value);
            }
            return 0;
        }

        /// <summary>
        /// The inverse of ScaleValue, taking an angle. It also returns 0 while no implementation is
        /// attached.
        /// </summary>
        public double UnscaleValue(double angle)
        {
            if (Implementation != null)
            {
                return Implementation.UnscaleValue(angle);
            }
            return 0;
        }

        /// <summary>
        /// Re-raises the event with this gauge as sender, dropping the implementation's sender. The
        /// args object is passed on as is, so anything a handler sets on it is seen by the code
        /// that raised the event. The null-conditional call does nothing once no subscribers
        /// remain.
        /// </summary>
        private void OnAlignLabel(object sender, AlignRadialGaugeLabelEventArgs args)
        {
            _alignLabel?.Invoke(this, args);
        }

        /// <summary>
        /// The custom accessors keep at most one forwarder on the implementation, however many
        /// handlers subscribe. Example: adding A hooks OnAlignLabel. Adding B only extends the
        /// list. Removing A leaves B, so the hook stays. Removing B empties the list and unhooks
        /// it.
        /// </summary>
        public event AlignRadialGaugeLabelHandler AlignLabel
        {
            add
            {
                // The previous value shows whether this add takes the list from empty to
                // non-empty, the only case that hooks the forwarder. Adding null to an empty list
                // leaves it null and hooks nothing.
                AlignRadialGaugeLabelHandler previous = _alignLabel;
                _alignLabel += value;
                // Without an implementation, the handler is only stored; InitializeImplementation
                // hooks the forwarder when one arrives.
                if (_alignLabel != null && previous == null && Implementation != null)
                {
                    Implementation.AlignLabel += OnAlignLabel;
                }
            }
            remove
            {
                // Removing a handler that was never added leaves the list unchanged and non-null,
                // so nothing is unhooked. Only the step to null unhooks.
                AlignRadialGaugeLabelHandler previous = _alignLabel;
                _alignLabel -= value;
                if (_alignLabel == null && previous != null && Implementation != null)
                {
                    Implementation.AlignLabel -= OnAlignLabel;
                }
            }
        }

        /// <summary>
        /// The same relay as OnAlignLabel. FormatLabel handlers see the gauge as sender, not the
        /// implementation.
        /// </summary>
        private void OnFormatLabel(object sender, FormatRadialGaugeLabelEventArgs args)
        {
            _formatLabel?.Invoke(this, args);
        }

        /// <summary>
        /// Uses the same first-subscriber and last-subscriber wiring as AlignLabel, with
        /// _formatLabel as the list.
        /// </summary>
        public event FormatRadialGaugeLabelHandler FormatLabel
        {
            add
            {
                FormatRadialGaugeLabelHandler previous = _formatLabel;
                _formatLabel += value;
                // OnFormatLabel is hooked once, on the change from no handlers to one, and only
                // when an implementation exists.
                if (_formatLabel != null && previous == null && Implementation != null)
                {
                    Implementation.FormatLabel += OnFormatLabel;
                }
            }
            remove
            {
                FormatRadialGaugeLabelHandler previous = _formatLabel;
                _formatLabel -= value;
                // The forwarder is unhooked only when the list becomes null, so the remaining
                // FormatLabel handlers keep receiving events.
                if (_formatLabel == null && previous != null && Implementation != null)
                {
                    Implementation.FormatLabel -= OnFormatLabel;
                }
            }
        }

        /// <summary>
        /// Relays value changes announced by the implementation. Handlers receive the same
        /// DoubleValueChangedEventArgs instance with the gauge as sender.
        /// </summary>
        private void OnValueChanged(object sender, DoubleValueChangedEventArgs args)
        {
            _valueChanged?.Invoke(this, args);
        }

        /// <summary>
        /// The same wiring as the other two events, here for _valueChanged.
        /// </summary>
        public event DoubleValueChangedEventHandler ValueChanged
        {
            add
            {
                DoubleValueChangedEventHandler previous = _valueChanged;
                _valueChanged += value;
                // If no implementation is attached yet, the handler waits in _valueChanged and is
                // hooked later by InitializeImplementation.
                if (_valueChanged != null && previous == null && Implementation != null)
                {
                    Implementation.ValueChanged += OnValueChanged;
                }
            }
            remove
            {
                DoubleValueChangedEventHandler previous = _valueChanged;
                _valueChanged -= value;
                // The forwarder is unhooked only when the last handler leaves. Removing one
                // handler out of several keeps it attached.
                if (_valueChanged == null && previous != null && Implementation != null)
                {
                    Implementation.ValueChanged -= OnValueChanged;
                }
            }
        }
    }
}
