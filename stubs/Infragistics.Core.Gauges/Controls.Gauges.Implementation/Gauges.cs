// Stand-in: the gauge models of the gauge engine (radial gauge, linear gauge, bullet graph): their settings, the
// value-to-position rules the wrappers read back (scale angle, point for value, value for point), needle dragging,
// label formatting events and visual data export. Layout and drawing stay with the present views; arranging only
// raises the label events and hands the frame to the view.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Infragistics.Controls.Gauges.VisualData;
using Infragistics.Core.Graphics.Media;
using Infragistics.Portable;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Gauges.VisualData;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Controls.Gauges.Implementation
{
    /// <summary>What the three gauges share: the scale range and value, appearance and the view they drive.</summary>
    internal abstract partial class GaugeBase : Control, INotifyPropertyChanged
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public event PropertyChangedEventHandler PropertyChanged;
        public event DoubleValueChangedEventHandler ValueChanged;

        protected T Get<T>(T defaultValue, [CallerMemberName] string name = null)
        {
            object value;
            return _values.TryGetValue(name, out value) ? (T)value : defaultValue;
        }

        protected void Set<T>(T value, T defaultValue = default(T), [CallerMemberName] string name = null)
        {
            T old = this.Get(defaultValue, name);
            _values[name] = value;
            if (!EqualityComparer<T>.Default.Equals(old, value))
            {
                this.OnPropertyUpdated(name, old, value);
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>Brushes go to the view's brush rules, the range palettes and pixel ratio to their handlers; any other setting re-arranges.</summary>
        protected abstract void OnPropertyUpdated(string name, object oldValue, object newValue);

        public object ExternalObject { get; set; }
        public Rect Viewport { get { return this.Get(Rect.Empty); } set { this.Set(value, Rect.Empty); } }
        public double PixelScalingRatio { get { return this.Get(double.NaN); } set { this.Set(value, double.NaN); } }
        /// <summary>The set ratio, else the device's.</summary>
        public double ActualPixelScalingRatio { get { return double.IsNaN(this.PixelScalingRatio) ? 1.0 : this.PixelScalingRatio; } }

        public double MinimumValue { get { return this.Get(0.0); } set { this.Set(value, 0.0); } }
        public double MaximumValue { get { return this.Get(10.0); } set { this.Set(value, 10.0); } }
        public double ActualMinimumValue { get { return Math.Min(this.MinimumValue, this.MaximumValue); } }
        public double ActualMaximumValue { get { return Math.Max(this.MinimumValue, this.MaximumValue); } }
        public double Interval { get { return this.Get(double.NaN); } set { this.Set(value, double.NaN); } }
        public double LabelInterval { get { return this.Get(double.NaN); } set { this.Set(value, double.NaN); } }
        public double MinorTickCount { get { return this.Get(3.0); } set { this.Set(value, 3.0); } }

        /// <summary>The needle's (or bar's) value; a change raises ValueChanged with the old and new value.</summary>
        public double Value
        {
            get { return this.Get(0.0); }
            set
            {
                double old = this.Value;
                this.Set(value, 0.0);
                if (!old.Equals(value))
                    this.ValueChanged?.Invoke(this, new DoubleValueChangedEventArgs(old, value));
            }
        }

        public FontInfo Font { get { return this.Get<FontInfo>(null); } set { this.Set(value); } }
        public Brush FontBrush { get { return this.Get<Brush>(null); } set { this.Set(value); } }
        public Brush BackingBrush { get { return this.Get<Brush>(null); } set { this.Set(value); } }
        public Brush BackingOutline { get { return this.Get<Brush>(null); } set { this.Set(value); } }
        public double BackingStrokeThickness { get { return this.Get(2.0); } set { this.Set(value, 2.0); } }
        public double BackingInnerExtent { get { return this.Get(double.NaN); } set { this.Set(value, double.NaN); } }
        public double BackingOuterExtent { get { return this.Get(double.NaN); } set { this.Set(value, double.NaN); } }
        public Brush TickBrush { get { return this.Get<Brush>(null); } set { this.Set(value); } }
        public Brush MinorTickBrush { get { return this.Get<Brush>(null); } set { this.Set(value); } }
        public double TickStrokeThickness { get { return this.Get(2.0); } set { this.Set(value, 2.0); } }
        public double MinorTickStrokeThickness { get { return this.Get(1.0); } set { this.Set(value, 1.0); } }
        public double TickStartExtent { get { return this.Get(double.NaN); } set { this.Set(value, double.NaN); } }
        public double TickEndExtent { get { return this.Get(double.NaN); } set { this.Set(value, double.NaN); } }
        public double MinorTickStartExtent { get { return this.Get(double.NaN); } set { this.Set(value, double.NaN); } }
        public double MinorTickEndExtent { get { return this.Get(double.NaN); } set { this.Set(value, double.NaN); } }
        public double LabelExtent { get { return this.Get(double.NaN); } set { this.Set(value, double.NaN); } }
        public double ScaleStartExtent { get { return this.Get(double.NaN); } set { this.Set(value, double.NaN); } }
        public double ScaleEndExtent { get { return this.Get(double.NaN); } set { this.Set(value, double.NaN); } }
        public BrushCollection RangeBrushes { get { return this.Get<BrushCollection>(null); } set { this.Set(value); } }
        public BrushCollection RangeOutlines { get { return this.Get<BrushCollection>(null); } set { this.Set(value); } }
        public int TransitionDuration { get { return this.Get(0); } set { this.Set(value); } }
        public double TransitionProgress { get; set; } = 1.0;
        public bool Animating { get { return this.TransitionProgress < 1.0; } }
        public bool IsDragging { get; set; }

        internal FontInfo GetFontInfo() { return this.Font; }

        /// <summary>The palette brush for the index-th range (wrapping around the palette).</summary>
        internal Brush GetBrushByIndex(int index, BrushCollection brushes)
        {
            return brushes == null || brushes.Count == 0 ? null : brushes[index % brushes.Count];
        }

        /// <summary>The label values: from the minimum by the label interval (else the interval, else a tenth of the range) up to the maximum.</summary>
        protected internal List<double> GetLabelValues()
        {
            var values = new List<double>();
            double min = this.ActualMinimumValue, max = this.ActualMaximumValue;
            double step = !double.IsNaN(this.LabelInterval) && this.LabelInterval > 0 ? this.LabelInterval : !double.IsNaN(this.Interval) && this.Interval > 0 ? this.Interval : (max - min) / 10.0;
            if (step <= 0 || double.IsNaN(step))
                return values;
            for (int i = 0; min + i * step <= max + step * 1e-9; i++)
                values.Add(min + i * step);
            return values;
        }

        public string ExportSerializedVisualData() { return this.SerializeVisualData(); }
        protected abstract string SerializeVisualData();
    }

    internal partial class XamRadialGaugeRange : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private double _start = double.NaN, _end = double.NaN;

        public string Name { get; set; }
        public Brush Brush { get; set; }
        public Brush Outline { get; set; }
        public double StrokeThickness { get; set; } = 1;
        public double StartValue { get { return _start; } set { _start = value; this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("StartValue")); } }
        public double EndValue { get { return _end; } set { _end = value; this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("EndValue")); } }
        public double InnerStartExtent { get; set; } = double.NaN;
        public double InnerEndExtent { get; set; } = double.NaN;
        public double OuterStartExtent { get; set; } = double.NaN;
        public double OuterEndExtent { get; set; } = double.NaN;
        internal object ExternalObject;
        internal object XfExternalObject { get; set; }
    }

    internal partial class XamRadialGauge : GaugeBase
    {
        public XamRadialGauge()
        {
            this.Ranges = new RadialGaugeRangeCollection();
            this.Ranges.CollectionChanged += (s, e) => this.View.ScheduleArrange();
            this.View = new XamRadialGaugeView(this);
            this.View.OnInit();
        }

        internal XamRadialGaugeView View { get; private set; }
        public RadialGaugeRangeCollection Ranges { get; set; }
        public event FormatRadialGaugeLabelHandler FormatLabel;
        public event AlignRadialGaugeLabelHandler AlignLabel;

        public Brush ScaleBrush { get { return this.Get<Brush>(null); } set { this.Set(value); } }
        public Brush NeedleBrush { get { return this.Get<Brush>(null); } set { this.Set(value); } }
        public Brush NeedleOutline { get { return this.Get<Brush>(null); } set { this.Set(value); } }
        public Brush NeedlePivotBrush { get { return this.Get<Brush>(null); } set { this.Set(value); } }
        public Brush NeedlePivotOutline { get { return this.Get<Brush>(null); } set { this.Set(value); } }
        public double NeedleStrokeThickness { get { return this.Get(1.0); } set { this.Set(value, 1.0); } }
        public double NeedlePivotStrokeThickness { get { return this.Get(1.0); } set { this.Set(value, 1.0); } }
        public double BackingCornerRadius { get { return this.Get(double.NaN); } set { this.Set(value, double.NaN); } }
        public double BackingOversweep { get { return this.Get(double.NaN); } set { this.Set(value, double.NaN); } }
        internal RadialGaugeBackingShape BackingShape { get { return this.Get(RadialGaugeBackingShape.Circular); } set { this.Set(value); } }
        public double CenterX { get { return this.Get(0.5); } set { this.Set(value, 0.5); } }
        public double CenterY { get { return this.Get(0.5); } set { this.Set(value, 0.5); } }
        public double RadiusMultiplier { get { return this.Get(1.0); } set { this.Set(value, 1.0); } }
        public double ScaleStartAngle { get { return this.Get(135.0); } set { this.Set(value, 135.0); } }
        public double ScaleEndAngle { get { return this.Get(45.0); } set { this.Set(value, 45.0); } }
        public SweepDirection ScaleSweepDirection { get { return this.Get(SweepDirection.Clockwise); } set { this.Set(value, SweepDirection.Clockwise); } }
        public double ScaleOversweep { get { return this.Get(double.NaN); } set { this.Set(value, double.NaN); } }
        internal RadialGaugeScaleOversweepShape ScaleOversweepShape { get { return this.Get(RadialGaugeScaleOversweepShape.Auto); } set { this.Set(value); } }
        internal RadialGaugeDuplicateLabelOmissionStrategy DuplicateLabelOmissionStrategy { get { return this.Get(RadialGaugeDuplicateLabelOmissionStrategy.OmitLast); } set { this.Set(value); } }
        internal RadialGaugeNeedleShape NeedleShape { get { return this.Get(RadialGaugeNeedleShape.None); } set { this.Set(value); } }
        internal RadialGaugePivotShape NeedlePivotShape { get { return this.Get(RadialGaugePivotShape.None); } set { this.Set(value); } }
        public double NeedleStartExtent { get { return this.Get(0.0); } set { this.Set(value); } }
        public double NeedleEndExtent { get { return this.Get(0.5); } set { this.Set(value, 0.5); } }
        public double NeedleStartWidthRatio { get { return this.Get(0.0); } set { this.Set(value); } }
        public double NeedleEndWidthRatio { get { return this.Get(0.0); } set { this.Set(value); } }
        public double NeedleBaseFeatureExtent { get { return this.Get(0.0); } set { this.Set(value); } }
        public double NeedleBaseFeatureWidthRatio { get { return this.Get(0.0); } set { this.Set(value); } }
        public double NeedlePointFeatureExtent { get { return this.Get(0.0); } set { this.Set(value); } }
        public double NeedlePointFeatureWidthRatio { get { return this.Get(0.0); } set { this.Set(value); } }
        public double NeedlePivotWidthRatio { get { return this.Get(0.0); } set { this.Set(value); } }
        public double NeedlePivotInnerWidthRatio { get { return this.Get(0.0); } set { this.Set(value); } }
        public bool IsNeedleDraggingEnabled { get { return this.Get(false); } set { this.Set(value); } }
        public bool IsNeedleDraggingConstrained { get { return this.Get(true); } set { this.Set(value, true); } }
        public Infragistics.Core.EasingFunctionHandler TransitionEasingFunction { get; set; }

        protected override void OnPropertyUpdated(string name, object oldValue, object newValue)
        {
            if (this.View == null)
                return;
            if (name.EndsWith("Brush") || name.EndsWith("Outline") && name != "RangeOutlines")
                this.View.OnBrushChanged(name, oldValue, newValue);
            else if (name == "RangeBrushes")
                this.View.OnRangeBrushesChanged((BrushCollection)oldValue, (BrushCollection)newValue);
            else if (name == "RangeOutlines")
                this.View.OnRangeOutlinesChanged((BrushCollection)oldValue, (BrushCollection)newValue);
            else if (name == "PixelScalingRatio")
                this.View.PixelScalingRatioChanged();
            this.View.ScheduleArrange();
        }

        private double Sweep
        {
            get
            {
                double sweep = this.ScaleSweepDirection == SweepDirection.Clockwise ? this.ScaleEndAngle - this.ScaleStartAngle : this.ScaleStartAngle - this.ScaleEndAngle;
                sweep = ((sweep % 360) + 360) % 360;
                return sweep == 0 ? 360 : sweep;
            }
        }

        /// <summary>The angle (radians, clockwise from the positive x axis) of a value: the start angle plus its share of the sweep.</summary>
        public double ScaleValue(double value)
        {
            double min = this.ActualMinimumValue, max = this.ActualMaximumValue;
            double share = max == min ? 0 : (value - min) / (max - min);
            double direction = this.ScaleSweepDirection == SweepDirection.Clockwise ? 1 : -1;
            return (this.ScaleStartAngle + direction * share * this.Sweep) * Math.PI / 180.0;
        }

        /// <summary>The value at an angle (radians): its share of the sweep from the start angle.</summary>
        public double UnscaleValue(double angle)
        {
            double degrees = angle * 180.0 / Math.PI;
            double direction = this.ScaleSweepDirection == SweepDirection.Clockwise ? 1 : -1;
            double from = (((direction * (degrees - this.ScaleStartAngle)) % 360) + 360) % 360;
            double min = this.ActualMinimumValue, max = this.ActualMaximumValue;
            return min + from / this.Sweep * (max - min);
        }

        private Point Center { get { var vp = this.Viewport; return new Point(vp.Left + vp.Width * this.CenterX, vp.Top + vp.Height * this.CenterY); } }
        private double Radius { get { var vp = this.Viewport; return Math.Min(vp.Width, vp.Height) / 2.0 * this.RadiusMultiplier; } }

        /// <summary>The viewport point at a value's angle, extent (a share of the radius) out from the centre.</summary>
        public Point GetPointForValue(double value, double extent)
        {
            if (this.Viewport.IsEmpty)
                return new Point(double.NaN, double.NaN);
            double angle = this.ScaleValue(value), r = extent * this.Radius;
            var c = this.Center;
            return new Point(c.X + r * Math.Cos(angle), c.Y + r * Math.Sin(angle));
        }

        /// <summary>The value at the angle of a viewport point around the centre.</summary>
        public double GetValueForPoint(Point point)
        {
            if (this.Viewport.IsEmpty)
                return double.NaN;
            var c = this.Center;
            return this.UnscaleValue(Math.Atan2(point.Y - c.Y, point.X - c.X));
        }

        /// <summary>Whether a point lies on the needle: within its length from the centre and close to its angle.</summary>
        internal bool NeedleContainsPoint(Point point)
        {
            if (this.Viewport.IsEmpty)
                return false;
            var c = this.Center;
            double dx = point.X - c.X, dy = point.Y - c.Y, distance = Math.Sqrt(dx * dx + dy * dy);
            if (distance > Math.Max(this.NeedleEndExtent, this.NeedleStartExtent) * this.Radius + 5)
                return false;
            double needle = this.ScaleValue(this.Value), at = Math.Atan2(dy, dx);
            double diff = Math.Abs(Math.IEEERemainder(at - needle, 2 * Math.PI));
            return distance < 5 || diff * distance <= 10;
        }

        public void OnMouseDown(Point point, bool isFinger)
        {
            if (this.IsNeedleDraggingEnabled && this.NeedleContainsPoint(point))
                this.IsDragging = true;
        }

        /// <summary>While dragging, the needle follows the pointer (kept within the scale when constrained).</summary>
        public void OnMouseMove(Point point, bool isFinger)
        {
            if (!this.IsDragging)
                return;
            double value = this.GetValueForPoint(point);
            if (this.IsNeedleDraggingConstrained)
                value = Math.Max(this.ActualMinimumValue, Math.Min(this.ActualMaximumValue, value));
            this.Value = value;
        }

        public void OnMouseUp(Point point) { this.IsDragging = false; }

        /// <summary>Lets the handlers format and place each label, then hands the frame to the view.</summary>
        internal void ArrangeGauge()
        {
            foreach (var value in this.GetLabelValues())
            {
                double angle = this.ScaleValue(value);
                var args = new AlignRadialGaugeLabelEventArgs { ActualMinimumValue = this.ActualMinimumValue, ActualMaximumValue = this.ActualMaximumValue, StartAngle = this.ScaleValue(this.ActualMinimumValue), EndAngle = this.ScaleValue(this.ActualMaximumValue), Angle = angle, Value = value, Label = value.ToString() };
                this.FormatLabel?.Invoke(this, args);
                this.AlignLabel?.Invoke(this, args);
            }
            this.View.ArrangeComplete();
        }

        public void ProvideContainer(object container)
        {
            this.Container = container;
            if (container != null)
                this.View.OnContainerProvided(container);
        }

        private object Container { get; set; }
        public void Flush() { if (this.Container != null) this.View.Flush(); }

        internal GaugeVisualData ExportVisualData()
        {
            var data = new GaugeVisualData();
            this.View.ExportViewShapes(data);
            return data;
        }

        protected override string SerializeVisualData() { return this.ExportVisualData().Serialize(); }
    }

    /// <summary>What the linear gauge and the bullet graph share: a straight scale across the viewport.</summary>
    internal abstract partial class LinearGraphBase : GaugeBase
    {
        protected LinearGraphBase()
        {
            this.Ranges = new LinearGraphRangeCollection();
        }

        public LinearGraphRangeCollection Ranges { get; set; }
        public event FormatLinearGraphLabelHandler FormatLabel;
        public event AlignLinearGraphLabelHandler AlignLabel;
        internal LinearScaleOrientation Orientation { get { return this.Get(LinearScaleOrientation.Horizontal); } set { this.Set(value); } }
        public bool IsScaleInverted { get { return this.Get(false); } set { this.Set(value); } }
        public double RangeInnerExtent { get { return this.Get(double.NaN); } set { this.Set(value, double.NaN); } }
        public double RangeOuterExtent { get { return this.Get(double.NaN); } set { this.Set(value, double.NaN); } }
        public double LabelsPostInitial { get { return this.Get(0.0); } set { this.Set(value); } }
        public double LabelsPreTerminal { get { return this.Get(0.0); } set { this.Set(value); } }
        public double TicksPostInitial { get { return this.Get(0.0); } set { this.Set(value); } }
        public double TicksPreTerminal { get { return this.Get(0.0); } set { this.Set(value); } }
        public int ShowToolTipTimeout { get { return this.Get(0); } set { this.Set(value); } }
        public Rect BackingViewport { get { return this.Get(Rect.Empty); } set { this.Set(value, Rect.Empty); } }

        private double Start { get { return double.IsNaN(this.ScaleStartExtent) ? 0.05 : this.ScaleStartExtent; } }
        private double End { get { return double.IsNaN(this.ScaleEndExtent) ? 0.95 : this.ScaleEndExtent; } }

        /// <summary>The value at a viewport point: its share of the scale (from ScaleStartExtent to ScaleEndExtent along the orientation; upwards when vertical).</summary>
        public double GetValueForPoint(Point point)
        {
            var vp = this.Viewport;
            if (vp.IsEmpty)
                return double.NaN;
            bool vertical = this.Orientation == LinearScaleOrientation.Vertical;
            double length = vertical ? vp.Height : vp.Width;
            double position = vertical ? vp.Bottom - point.Y : point.X - vp.Left;
            double share = (position / length - this.Start) / (this.End - this.Start);
            if (this.IsScaleInverted)
                share = 1 - share;
            return this.ActualMinimumValue + share * (this.ActualMaximumValue - this.ActualMinimumValue);
        }

        /// <summary>The position of a value along the scale, in viewport units of its orientation.</summary>
        internal double GetPositionForValue(double value)
        {
            var vp = this.Viewport;
            double min = this.ActualMinimumValue, max = this.ActualMaximumValue;
            double share = max == min ? 0 : (value - min) / (max - min);
            if (this.IsScaleInverted)
                share = 1 - share;
            double fraction = this.Start + share * (this.End - this.Start);
            return this.Orientation == LinearScaleOrientation.Vertical ? vp.Bottom - fraction * vp.Height : vp.Left + fraction * vp.Width;
        }

        /// <summary>Lets the handlers format and place each label, then hands the frame to the view.</summary>
        internal void ArrangeGauge()
        {
            foreach (var value in this.GetLabelValues())
            {
                var args = new AlignLinearGraphLabelEventArgs { ActualMinimumValue = this.ActualMinimumValue, ActualMaximumValue = this.ActualMaximumValue, Value = value, Label = value.ToString() };
                this.FormatLabel?.Invoke(this, args);
                this.AlignLabel?.Invoke(this, args);
            }
            this.ArrangeComplete();
        }

        protected abstract void ArrangeComplete();
    }

    internal partial class XamLinearGauge : LinearGraphBase
    {
        public XamLinearGauge()
        {
            this.Ranges.CollectionChanged += (s, e) => this.View.ScheduleArrange();
            this.View = new XamLinearGaugeView(this);
            this.View.OnInit();
        }

        internal XamLinearGaugeView View { get; private set; }
        public string NeedleName { get { return this.Get<string>(null); } set { this.Set(value); } }
        public Brush NeedleBrush { get { return this.Get<Brush>(null); } set { this.Set(value); } }
        public Brush NeedleOutline { get { return this.Get<Brush>(null); } set { this.Set(value); } }
        public Brush ScaleBrush { get { return this.Get<Brush>(null); } set { this.Set(value); } }
        public Brush ScaleOutline { get { return this.Get<Brush>(null); } set { this.Set(value); } }
        public double NeedleStrokeThickness { get { return this.Get(1.0); } set { this.Set(value, 1.0); } }
        public double ScaleStrokeThickness { get { return this.Get(1.0); } set { this.Set(value, 1.0); } }
        public double NeedleBreadth { get { return this.Get(double.NaN); } set { this.Set(value, double.NaN); } }
        internal LinearGraphNeedleShape NeedleShape { get { return this.Get(LinearGraphNeedleShape.Needle); } set { this.Set(value, LinearGraphNeedleShape.Needle); } }
        public double NeedleInnerExtent { get { return this.Get(double.NaN); } set { this.Set(value, double.NaN); } }
        public double NeedleOuterExtent { get { return this.Get(double.NaN); } set { this.Set(value, double.NaN); } }
        public double NeedleInnerBaseWidth { get { return this.Get(0.0); } set { this.Set(value); } }
        public double NeedleOuterBaseWidth { get { return this.Get(0.0); } set { this.Set(value); } }
        public double NeedleInnerPointWidth { get { return this.Get(0.0); } set { this.Set(value); } }
        public double NeedleOuterPointWidth { get { return this.Get(0.0); } set { this.Set(value); } }
        public double NeedleInnerPointExtent { get { return this.Get(0.0); } set { this.Set(value); } }
        public double NeedleOuterPointExtent { get { return this.Get(0.0); } set { this.Set(value); } }
        public double ScaleInnerExtent { get { return this.Get(double.NaN); } set { this.Set(value, double.NaN); } }
        public double ScaleOuterExtent { get { return this.Get(double.NaN); } set { this.Set(value, double.NaN); } }
        public bool IsNeedleDraggingEnabled { get { return this.Get(false); } set { this.Set(value); } }

        protected override void OnPropertyUpdated(string name, object oldValue, object newValue)
        {
            if (this.View == null)
                return;
            if (name.EndsWith("Brush") || name.EndsWith("Outline") && name != "RangeOutlines")
                this.View.OnBrushChanged(name, oldValue, newValue);
            else if (name == "RangeBrushes")
                this.View.OnRangeBrushesChanged((BrushCollection)oldValue, (BrushCollection)newValue);
            else if (name == "RangeOutlines")
                this.View.OnRangeOutlinesChanged((BrushCollection)oldValue, (BrushCollection)newValue);
            else if (name == "PixelScalingRatio")
                this.View.PixelScalingRatioChanged();
            this.View.ScheduleArrange();
        }

        /// <summary>Whether a point lies on the needle: near the value's position along the scale (within the needle's breadth).</summary>
        internal bool NeedleContainsPoint(Point point)
        {
            if (this.Viewport.IsEmpty)
                return false;
            double at = this.GetPositionForValue(this.Value);
            double reach = double.IsNaN(this.NeedleBreadth) ? 10 : Math.Max(5, this.NeedleBreadth * (this.Orientation == LinearScaleOrientation.Vertical ? this.Viewport.Height : this.Viewport.Width));
            return Math.Abs((this.Orientation == LinearScaleOrientation.Vertical ? point.Y : point.X) - at) <= reach;
        }

        public void OnMouseDown(Point point, bool isFinger)
        {
            if (this.IsNeedleDraggingEnabled && this.NeedleContainsPoint(point))
                this.IsDragging = true;
        }

        public void OnMouseMove(Point point, bool isFinger)
        {
            if (this.IsDragging)
                this.Value = Math.Max(this.ActualMinimumValue, Math.Min(this.ActualMaximumValue, this.GetValueForPoint(point)));
        }

        public void OnMouseUp(Point point) { this.IsDragging = false; }

        protected override void ArrangeComplete() { this.View.ArrangeComplete(); }

        public void ProvideContainer(object container)
        {
            this.Container = container;
            if (container != null)
                this.View.OnContainerProvided(container);
        }

        private object Container { get; set; }
        public void Flush() { if (this.Container != null) this.View.Flush(); }

        internal LinearGaugeVisualData ExportVisualData()
        {
            var data = new LinearGaugeVisualData();
            this.View.ExportViewShapes(data);
            return data;
        }

        protected override string SerializeVisualData() { return this.ExportVisualData().Serialize(); }
    }

    internal partial class XamBulletGraph : LinearGraphBase
    {
        public XamBulletGraph()
        {
            this.Ranges.CollectionChanged += (s, e) => this.View.ScheduleArrange();
            this.View = new XamBulletGraphView(this);
            this.View.OnInit();
        }

        internal XamBulletGraphView View { get; private set; }
        public double TargetValue { get { return this.Get(double.NaN); } set { this.Set(value, double.NaN); } }
        public string ValueName { get { return this.Get<string>(null); } set { this.Set(value); } }
        public string TargetValueName { get { return this.Get<string>(null); } set { this.Set(value); } }
        public Brush ValueBrush { get { return this.Get<Brush>(null); } set { this.Set(value); } }
        public Brush ValueOutline { get { return this.Get<Brush>(null); } set { this.Set(value); } }
        public Brush TargetValueBrush { get { return this.Get<Brush>(null); } set { this.Set(value); } }
        public Brush TargetValueOutline { get { return this.Get<Brush>(null); } set { this.Set(value); } }
        public Brush ScaleBackgroundBrush { get { return this.Get<Brush>(null); } set { this.Set(value); } }
        public Brush ScaleBackgroundOutline { get { return this.Get<Brush>(null); } set { this.Set(value); } }
        public double ScaleBackgroundThickness { get { return this.Get(0.0); } set { this.Set(value); } }
        public double ValueStrokeThickness { get { return this.Get(1.0); } set { this.Set(value, 1.0); } }
        public double TargetValueStrokeThickness { get { return this.Get(1.0); } set { this.Set(value, 1.0); } }
        public double TargetValueBreadth { get { return this.Get(double.NaN); } set { this.Set(value, double.NaN); } }
        public double ValueInnerExtent { get { return this.Get(double.NaN); } set { this.Set(value, double.NaN); } }
        public double ValueOuterExtent { get { return this.Get(double.NaN); } set { this.Set(value, double.NaN); } }
        public double TargetValueInnerExtent { get { return this.Get(double.NaN); } set { this.Set(value, double.NaN); } }
        public double TargetValueOuterExtent { get { return this.Get(double.NaN); } set { this.Set(value, double.NaN); } }

        protected override void OnPropertyUpdated(string name, object oldValue, object newValue)
        {
            if (this.View == null)
                return;
            if (name.EndsWith("Brush") || name.EndsWith("Outline") && name != "RangeOutlines")
                this.View.OnBrushChanged(name, oldValue, newValue);
            else if (name == "RangeBrushes")
                this.View.OnRangeBrushesChanged((BrushCollection)oldValue, (BrushCollection)newValue);
            else if (name == "RangeOutlines")
                this.View.OnRangeOutlinesChanged((BrushCollection)oldValue, (BrushCollection)newValue);
            this.View.ScheduleArrange();
        }

        protected override void ArrangeComplete() { this.View.ArrangeComplete(); }

        public void ProvideContainer(object container)
        {
            this.Container = container;
            if (container != null)
                this.View.OnContainerProvided(container);
        }

        private object Container { get; set; }
        public void Flush() { if (this.Container != null) this.View.Flush(); }

        internal BulletGraphVisualData ExportVisualData()
        {
            var data = new BulletGraphVisualData();
            this.View.ExportViewShapes(data);
            return data;
        }

        protected override string SerializeVisualData() { return this.ExportVisualData().Serialize(); }
    }
}
