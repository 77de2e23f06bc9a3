namespace Infragistics.Controls.Gauges
{
    using System;
    using System.Text;
    using Android.App;
    using Android.Content;
    using Android.OS;
    using Android.Runtime;
    using Android.Views;
    using Android.Widget;
    using Android.Util;
    using Android.Graphics;
    /// <summary>
    /// A gauge component that represents measurements along a radius.
    /// </summary>
    [System.ComponentModel.Description(@"A gauge component that represents measurements along a radius.")]
    public class RadialGaugeView : Android.Views.View, Infragistics.Portable.Runtime.IWidgetExternalObject, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Readonly, yet written through CtorImpl's ref parameter. That write is legal only during
        /// construction, so the field never changes after the constructor returns.
        /// </summary>
        internal readonly Infragistics.Controls.Gauges.Implementation.XamRadialGauge _implementation;
        /// <summary>
        /// Public subscribers are held in these fields, apart from the implementation's own events.
        /// This lets the implementation be hooked only while this view has at least one subscriber
        /// to each event.
        /// </summary>
        private AlignRadialGaugeLabelHandler _alignLabel;
        private FormatRadialGaugeLabelHandler _formatLabel;
        private DoubleValueChangedEventHandler _valueChanged;
        /// <summary>
        /// The default value for the <see cref="P:Infragistics.Controls.Gauges.RadialGaugeView.BackingCornerRadius" /> property.
        /// </summary>
        public const double BackingCornerRadiusDefaultValue = 4d;
        /// <summary>
        /// The default value for the <see cref="P:Infragistics.Controls.Gauges.RadialGaugeView.BackingInnerExtent" /> property.
        /// </summary>
        public const double BackingInnerExtentDefaultValue = 0.12;
        /// <summary>
        /// The default value for the <see cref="P:Infragistics.Controls.Gauges.RadialGaugeView.BackingOuterExtent" /> property.
        /// </summary>
        public const double BackingOuterExtentDefaultValue = 0.82;
        /// <summary>
        /// The default value for the <see cref="P:Infragistics.Controls.Gauges.RadialGaugeView.LabelExtent" /> property.
        /// </summary>
        public const double LabelExtentDefaultValue = 0.65;
        /// <summary>
        /// The default value for the <see cref="P:Infragistics.Controls.Gauges.RadialGaugeView.MaximumValue" /> property.
        /// </summary>
        public const double MaximumValueDefaultValue = 100d;
        /// <summary>
        /// The default value for the <see cref="P:Infragistics.Controls.Gauges.RadialGaugeView.MinimumValue" /> property.
        /// </summary>
        public const double MinimumValueDefaultValue = 0d;
        /// <summary>
        /// The default value for the <see cref="P:Infragistics.Controls.Gauges.RadialGaugeView.MinorTickEndExtent" /> property.
        /// </summary>
        public const double MinorTickEndExtentDefaultValue = 0.57;
        /// <summary>
        /// The default value for the <see cref="P:Infragistics.Controls.Gauges.RadialGaugeView.MinorTickStartExtent" /> property.
        /// </summary>
        public const double MinorTickStartExtentDefaultValue = 0.54;
        /// <summary>
        /// The default value for the <see cref="P:Infragistics.Controls.Gauges.RadialGaugeView.ScaleEndExtent" /> property.
        /// </summary>
        public const double ScaleEndExtentDefaultValue = 0.57;
        /// <summary>
        /// The default value for the <see cref="P:Infragistics.Controls.Gauges.RadialGaugeView.ScaleStartExtent" /> property.
        /// </summary>
        public const double ScaleStartExtentDefaultValue = 0.5;
        /// <summary>
        /// The default value for the <see cref="P:Infragistics.Controls.Gauges.RadialGaugeView.TickEndExtent" /> property.
        /// </summary>
        public const double TickEndExtentDefaultValue = 0.57;
        /// <summary>
        /// The default value for the <see cref="P:Infragistics.Controls.Gauges.RadialGaugeView.TickStartExtent" /> property.
        /// </summary>
        public const double TickStartExtentDefaultValue = 0.5;
        public RadialGaugeView(Android.Content.Context context) 
                :        this(new Infragistics.Controls.Gauges.Implementation.XamRadialGauge(), context)
        {
        }
        public RadialGaugeView(Android.Content.Context context, Android.Util.IAttributeSet attrs) 
                :        base(context, attrs)
        {
            // CreateImplementationInstance is virtual and is called here, while the base part of a
            // subclass is still being built. An override runs before the subclass's own
            // constructor body, so it must not rely on anything that body sets up.
            this.CtorImpl(ref this._implementation, this.CreateImplementationInstance());
            // Must follow CtorImpl, because OnCreateImplementation hands the new implementation
            // its container and needs Implementation to be set.
            this.OnCreateImplementation();
        }
        public RadialGaugeView(Android.Content.Context context, Android.Util.IAttributeSet attrs, int defStyle) 
                :        base(context, attrs, defStyle)
        {
            this.CtorImpl(ref this._implementation, this.CreateImplementationInstance());
            this.OnCreateImplementation();
        }
        public RadialGaugeView(Android.Content.Context context, Android.Util.IAttributeSet attrs, int defStyleAttr, int defStyleRes) 
                :        base(context, attrs, defStyleAttr, defStyleRes)
        {
            this.CtorImpl(ref this._implementation, this.CreateImplementationInstance());
            this.OnCreateImplementation();
        }
        /// <summary>
        /// Lets a caller supply an implementation built elsewhere. CtorImpl makes this view that
        /// object's ExternalObject, so handing the same implementation to a second view overwrites
        /// the reference with the second view.
        /// </summary>
        internal RadialGaugeView(Infragistics.Controls.Gauges.Implementation.XamRadialGauge impl, Android.Content.Context context) 
                :        base(context)
        {
            this.CtorImpl(ref this._implementation, impl);
            this.OnCreateImplementation();
        }
        /// <summary>
        /// The Android runtime uses this constructor when it needs a managed peer for an existing
        /// Java object. A new implementation is created here, so no state from any earlier managed
        /// peer is carried over.
        /// </summary>
        protected RadialGaugeView(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)  : base (javaReference, transfer)
        {
            this.CtorImpl(ref this._implementation, this.CreateImplementationInstance());
            this.OnCreateImplementation();
        }
        /// <summary>
        /// Runs once, before the first instance is created or any static member is used.
        /// Registration is therefore in place before any constructor reaches CtorImpl.
        /// </summary>
        static RadialGaugeView()
        {
            GaugeExternalObjectRegistration.Init();
        }
        /// <summary>
        /// Gets the actual maximum value of the gauge if auto-scaling is enabled.  This will be equal to the 
        /// MaximumValue property if auto-scaling is not enabled.
        /// </summary>
        /// <remarks>
        /// <p class="body">When the gauge is data-driven and the MaximumValue property is not set, 
        /// the maximum value will be automatically calculated to initially add an extra 4%  of range when greater than
        /// the maximum data value. The scaling changes as the value is updated and increases to add 
        /// 16% of range for data values between 1% and 19% of the scale,
        ///  and for values greater than 19%, it adds 16% to the previous range of 100.</p>
        /// </remarks>
        [System.ComponentModel.Description(@"Gets the actual maximum value of the gauge if auto-scaling is enabled.  This will be equal to the 
MaximumValue property if auto-scaling is not enabled.")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerBrowsable(System.ComponentModel.DesignerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public double ActualMaximumValue
        {
            get
            {
                // Read-only mirror of the implementation. Set MaximumValue to fix the far end
                // instead of relying on the computed one.
                return this.Implementation.ActualMaximumValue;
            }
        }
        /// <summary>
        /// Gets the actual minimum value of the gauge if auto-scaling is enabled.  This will be equal to the 
        /// MinimumValue property if auto-scaling is not enabled.
        /// </summary>
        /// <remarks>
        /// <p class="body">When the gauge is data-driven and the MinimumValue property is not set, 
        /// the minimum value will be automatically calculated to initially add an extra 4%  of range when less than
        /// the minimum data value. The scaling changes as the value is updated and increases to add 
        /// 16% of range for data values between 1% and 19% of the scale,
        ///  and for values greater than 19%, it adds 16% to the previous range of 100.</p>
        /// </remarks>
        [System.ComponentModel.Description(@"Gets the actual minimum value of the gauge if auto-scaling is enabled.  This will be equal to the 
MinimumValue property if auto-scaling is not enabled.")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerBrowsable(System.ComponentModel.DesignerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public double ActualMinimumValue
        {
            get
            {
                // Read-only mirror of the implementation. Set MinimumValue to fix the near end
                // instead of relying on the computed one.
                return this.Implementation.ActualMinimumValue;
            }
        }
        /// <summary>
        /// Gets the scaling ratio of physical pixels to device-independent
        /// pixels resulting from the actual ScreenSize of the device
        /// and applying the PixelScalingRatio.
        /// </summary>
        [System.ComponentModel.Description(@"Gets the scaling ratio of physical pixels to device-independent
pixels resulting from the actual ScreenSize of the device
and applying the PixelScalingRatio.")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerBrowsable(System.ComponentModel.DesignerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public double ActualPixelScalingRatio
        {
            get
            {
                return this.Implementation.ActualPixelScalingRatio;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the gauge is animating the value changes.
        /// </summary>
        [System.ComponentModel.Description(@"Gets a value indicating whether the gauge is animating the value changes.")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerBrowsable(System.ComponentModel.DesignerBrowsableState.Advanced)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool Animating
        {
            get
            {
                return this.Implementation.Animating;
            }
        }
        /// <summary>
        /// Gets or sets the brush used for filling the backing shape.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the brush used for filling the backing shape.")]
        [System.ComponentModel.Category(@"Appearance")]
        public Infragistics.Core.Graphics.Brush BackingBrush
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert(this.Implementation.BackingBrush);
            }
            set
            {
                this.Implementation.BackingBrush = Infragistics.Core.APIConverter.Convert(value);
            }
        }
        /// <summary>
        /// Gets or sets the radius of corners when <see cref="P:Infragistics.Controls.Gauges.RadialGaugeView.BackingShape" /> is set
        /// to FullCircularRoundedUniform or OversweepCircularRoundedUniform. The default value is 4.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the radius of corners when BackingShape is set
to FullCircularRoundedUniform or OversweepCircularRoundedUniform. The default value is 4.")]
        [System.ComponentModel.Category(@"Appearance")]
        public double BackingCornerRadius
        {
            get
            {
                return this.Implementation.BackingCornerRadius;
            }
            set
            {
                this.Implementation.BackingCornerRadius = value;
            }
        }
        /// <summary>
        /// Gets or sets the distance from the center of the gauge to the backing's most 
        /// inner edge as a decimal ratio of the overall diameter.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the distance from the center of the gauge to the backing's most 
inner edge as a decimal ratio of the overall diameter.")]
        [System.ComponentModel.Category(@"Layout")]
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
        /// Gets or sets the distance from the center of the gauge to the backing's most 
        /// outer edge as a decimal ratio of the overall diameter.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the distance from the center of the gauge to the backing's most 
outer edge as a decimal ratio of the overall diameter.")]
        [System.ComponentModel.Category(@"Layout")]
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
        /// Gets or sets the brush used for stroking the backing shape.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the brush used for stroking the backing shape.")]
        [System.ComponentModel.Category(@"Appearance")]
        public Infragistics.Core.Graphics.Brush BackingOutline
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert(this.Implementation.BackingOutline);
            }
            set
            {
                this.Implementation.BackingOutline = Infragistics.Core.APIConverter.Convert(value);
            }
        }
        /// <summary>
        /// Gets or sets the value that controls by how much the backing outlines should
        /// be arcing in or out when BackingShape is set to any of the OverSweep shapes..
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the value that controls by how much the backing outlines should
be arcing in or out when BackingShape is set to any of the OverSweep shapes..")]
        [System.ComponentModel.Category(@"Appearance")]
        public double BackingOversweep
        {
            get
            {
                return this.Implementation.BackingOversweep;
            }
            set
            {
                this.Implementation.BackingOversweep = value;
            }
        }
        /// <summary>
        /// Gets or sets the shape used for the gauge's radial backing.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the shape used for the gauge's radial backing.")]
        [System.ComponentModel.Category(@"Appearance")]
        public Infragistics.Controls.Gauges.RadialGaugeBackingShape BackingShape
        {
            get
            {
                return (RadialGaugeBackingShape)this.Implementation.BackingShape;
            }
            set
            {
                this.Implementation.BackingShape = (Infragistics.Controls.Gauges.Implementation.RadialGaugeBackingShape)value;
            }
        }
        /// <summary>
        /// Gets or sets the thickness of the backing outline stroke.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the thickness of the backing outline stroke.")]
        [System.ComponentModel.Category(@"Appearance")]
        public double BackingStrokeThickness
        {
            get
            {
                // The implementation stores this thickness in pixels, and the property reads and
                // writes Dip. At a display density of 2, setting 1.5 stores 3 pixels and reading
                // gives back 1.5.
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.BackingStrokeThickness);
            }
            set
            {
                this.Implementation.BackingStrokeThickness = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
            }
        }
        /// <summary>
        /// Converts from the given unit instead of Dip, while the property getter still reports
        /// Dip. At density 2, setting 3 with the Px unit reads back as 1.5.
        /// </summary>
        public void SetBackingStrokeThickness(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.BackingStrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
        /// <summary>
        /// Gets or sets the X coordinate of the center of the gauge measured as 
        /// a percentage of the width of the control.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the X coordinate of the center of the gauge measured as 
a percentage of the width of the control.")]
        [System.ComponentModel.Category(@"Layout")]
        public double CenterX
        {
            get
            {
                return this.Implementation.CenterX;
            }
            set
            {
                this.Implementation.CenterX = value;
            }
        }
        /// <summary>
        /// Gets or sets the Y coordinate of the center of the gauge measured as 
        /// a percentage of the height of the control.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the Y coordinate of the center of the gauge measured as 
a percentage of the height of the control.")]
        [System.ComponentModel.Category(@"Layout")]
        public double CenterY
        {
            get
            {
                return this.Implementation.CenterY;
            }
            set
            {
                this.Implementation.CenterY = value;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether to omit duplicated labels when rendering the gauge.
        /// </summary>
        /// <remarks>
        /// <p class="body">When the gauge is rendering a scale, and the effect of rounding causes
        /// the text for two or more labels to be equal, the gauge can omit the duplicates so they are
        /// not rendered in the same spot.  This will typically occur when the scale's
        /// minimum or maximum values are too close together, or if the Interval property is too small.
        /// This will also occur if you call a Format Labels Provider and return non-unique
        /// strings. </p>
        /// </remarks>
        [System.ComponentModel.Description(@"Gets or sets a value indicating whether to omit duplicated labels when rendering the gauge.")]
        [System.ComponentModel.Category(@"Layout")]
        public Infragistics.Controls.Gauges.RadialGaugeDuplicateLabelOmissionStrategy DuplicateLabelOmissionStrategy
        {
            get
            {
                return (RadialGaugeDuplicateLabelOmissionStrategy)this.Implementation.DuplicateLabelOmissionStrategy;
            }
            set
            {
                this.Implementation.DuplicateLabelOmissionStrategy = (Infragistics.Controls.Gauges.Implementation.RadialGaugeDuplicateLabelOmissionStrategy)value;
            }
        }
        /// <summary>
        /// Gets or sets the default font brush used to fill the gauge labels.
        /// </summary>
        /// <p class="body">When the gauge is rendering a scale, the labels displayed along the
        /// scale use this brush.  <a>RadialGaugeRange</a> objects can also optionally
        /// have custom labels that use this brush by default.  This font brush is used as
        /// a default when the ranges choose to not use their own font brush.</p>
        [System.ComponentModel.Description(@"Gets or sets the default font brush used to fill the gauge labels.")]
        [System.ComponentModel.Category(@"Appearance")]
        public Infragistics.Core.Graphics.Brush FontBrush
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert(this.Implementation.FontBrush);
            }
            set
            {
                this.Implementation.FontBrush = Infragistics.Core.APIConverter.Convert(value);
            }
        }
        /// <summary>
        /// Gets or sets the font family to use to display text.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the font family to use to display text.")]
        [System.ComponentModel.Category(@"Appearance")]
        public string FontFamily
        {
            get
            {
                // "Verdana" is passed as the fallback name for the case where Font gives no
                // family.
                return AndroidAPIConverter.GetFontFamily(this.Implementation.Font, "Verdana");
            }
            set
            {
                // Replaces the whole Font object, passing 11 and Normal as the values for the
                // parts not being set. The implementation then raises Font, which reaches
                // listeners as FontFamily, FontSize and FontStyle changes.
                this.Implementation.Font = AndroidAPIConverter.SetFontFamily(this.Implementation.Font, value, 11d, Android.Graphics.TypefaceStyle.Normal);
            }
        }
        /// <summary>
        /// Gets or sets the font size to use to display text.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the font size to use to display text.")]
        [System.ComponentModel.Category(@"Appearance")]
        public double FontSize
        {
            get
            {
                // The size in Font is held in pixels and reported here in Sp, with 11 passed as
                // the fallback size. Sp also follows the user's font scale, so at density 2 and
                // font scale 1.3 a size of 10 Sp is 26 pixels.
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.Font, 11d));
            }
            set
            {
                // Converts from Sp to pixels before storing, and passes "Verdana" and Normal for
                // the other font parts. The whole Font object is replaced, so all three font
                // notifications follow.
                this.Implementation.Font = AndroidAPIConverter.SetFontSize(this.Implementation.Font, AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Sp, value), "Verdana", Android.Graphics.TypefaceStyle.Normal);
            }
        }
        /// <summary>
        /// Same as setting FontSize, but converting from the given unit; FontSize still reads back
        /// in Sp.
        /// </summary>
        public void SetFontSize(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.Font = AndroidAPIConverter.SetFontSize(this.Implementation.Font, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", Android.Graphics.TypefaceStyle.Normal);
        }
        /// <summary>
        /// Gets or sets the font style to use to display text.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the font style to use to display text.")]
        [System.ComponentModel.Category(@"Appearance")]
        public Android.Graphics.TypefaceStyle FontStyle
        {
            get
            {
                return AndroidAPIConverter.GetFontStyle(this.Implementation.Font, Android.Graphics.TypefaceStyle.Normal);
            }
            set
            {
                // Replaces the whole Font object, passing "Verdana" and 11 for the other font
                // parts.
                this.Implementation.Font = AndroidAPIConverter.SetFontStyle(this.Implementation.Font, value, "Verdana", 11d);
            }
        }
        internal Infragistics.Controls.Gauges.Implementation.XamRadialGauge Implementation
        {
            get
            {
                return this._implementation;
            }
        }
        /// <summary>
        /// Gets or sets a non-zero numeric value used to specify the value difference between any two ticks shown along the scale. 
        /// This value is ignored if the MinorTickCount is alo specified.
        /// </summary>
        /// <remarks>
        /// <p class="body">If mixing value and percent based ranges in the same gauge, then this value
        /// is used for value based ranges and is ignored for percent based ranges.</p>
        /// </remarks>
        [System.ComponentModel.Description(@"Gets or sets a non-zero numeric value used to specify the value difference between any two ticks shown along the scale. 
This value is ignored if the MinorTickCount is alo specified.")]
        [System.ComponentModel.Category(@"Behavior")]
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
        /// Gets or sets a value indicating whether the gauge's needle can be dragged
        /// within a locked region of range.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets a value indicating whether the gauge's needle can be dragged
within a locked region of range.")]
        [System.ComponentModel.Category(@"Behavior")]
        public bool IsNeedleDraggingConstrained
        {
            get
            {
                return this.Implementation.IsNeedleDraggingConstrained;
            }
            set
            {
                this.Implementation.IsNeedleDraggingConstrained = value;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether the gauge's needle can be dragged
        /// to accommodate user interaction.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets a value indicating whether the gauge's needle can be dragged
to accommodate user interaction.")]
        [System.ComponentModel.Category(@"Behavior")]
        public bool IsNeedleDraggingEnabled
        {
            get
            {
                return this.Implementation.IsNeedleDraggingEnabled;
            }
            set
            {
                this.Implementation.IsNeedleDraggingEnabled = value;
            }
        }
        /// <summary>
        /// Gets the internal implementation object associated with this external class.
        /// </summary>
        object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
        {
            get
            {
                // Explicit interface member, used by WidgetUtilities to get from this public view
                // to the implementation it wraps.
                return this.Implementation;
            }
        }
        /// <summary>
        /// Gets or sets the distance from the center of the gauge to the most 
        /// outer edge of both minor and major labels as a decimal ratio of the overall diameter.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the distance from the center of the gauge to the most 
outer edge of both minor and major labels as a decimal ratio of the overall diameter.")]
        [System.ComponentModel.Category(@"Layout")]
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
        /// Gets or sets a non-zero unscaled numeric value used to specify
        /// the value difference between any two labels shown along the scale.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets a non-zero unscaled numeric value used to specify
the value difference between any two labels shown along the scale.")]
        [System.ComponentModel.Category(@"Behavior")]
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
        /// Gets or sets the value that indicates the far end of the gauge.
        /// </summary>
        /// <remarks>
        /// <p class="body">If this property is not set, then the gauge automatically calculates a value based on the maximum
        /// value of its connected data if present and the MaximumValue property of any ranges.</p>
        /// </remarks>
        [System.ComponentModel.Description(@"Gets or sets the value that indicates the far end of the gauge.")]
        [System.ComponentModel.Category(@"Layout")]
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
        /// Gets or sets the value that indicates the near end of the gauge.
        /// </summary>
        /// <value>The default value is 0.</value>
        /// <remarks>
        /// <p class="body">If this property is not set, then the gauge automatically calculates a value based on the minimum
        /// value of its connected data if present and the MinimumValue property of any ranges.</p>
        /// </remarks>
        [System.ComponentModel.Description(@"Gets or sets the value that indicates the near end of the gauge.")]
        [System.ComponentModel.Category(@"Layout")]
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
        /// Gets or sets the brush used for filling the minor ticks of the scale.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the brush used for filling the minor ticks of the scale.")]
        [System.ComponentModel.Category(@"Appearance")]
        public Infragistics.Core.Graphics.Brush MinorTickBrush
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert(this.Implementation.MinorTickBrush);
            }
            set
            {
                this.Implementation.MinorTickBrush = Infragistics.Core.APIConverter.Convert(value);
            }
        }
        /// <summary>
        /// Gets or sets the number of minor ticks shown between each pair of major ticks. This value
        /// is ignored if the Interval is also specified.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the number of minor ticks shown between each pair of major ticks. This value
is ignored if the Interval is also specified.")]
        [System.ComponentModel.Category(@"Layout")]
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
        /// Gets or sets the distance from the center of the gauge to the ending edge of minor tick ranges as a decimal ratio.
        /// </summary>
        /// <value>The default value is 0.57.</value>
        [System.ComponentModel.Description(@"Gets or sets the distance from the center of the gauge to the ending edge of minor tick ranges as a decimal ratio.")]
        [System.ComponentModel.Category(@"Layout")]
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
        /// Gets or sets the value indicating the starting location of minor tick ranges as a decimal ratio.
        /// </summary>
        /// <value>The default value is 0.54.</value>
        [System.ComponentModel.Description(@"Gets or sets the value indicating the starting location of minor tick ranges as a decimal ratio.")]
        [System.ComponentModel.Category(@"Layout")]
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
        /// Gets or sets the thickness of the stroke used for minor ticks of the scale.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the thickness of the stroke used for minor ticks of the scale.")]
        [System.ComponentModel.Category(@"Appearance")]
        public double MinorTickStrokeThickness
        {
            get
            {
                // Same pixel storage and Dip reporting as BackingStrokeThickness.
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.MinorTickStrokeThickness);
            }
            set
            {
                this.Implementation.MinorTickStrokeThickness = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
            }
        }
        /// <summary>
        /// Converts from the given unit; MinorTickStrokeThickness still reads back in Dip.
        /// </summary>
        public void SetMinorTickStrokeThickness(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.MinorTickStrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
        /// <summary>
        /// Gets or sets the radial extent at the base of the needle.
        /// </summary>
        /// <value>Can vary from 0 to 1.</value>
        [System.ComponentModel.Description(@"Gets or sets the radial extent at the base of the needle.")]
        [System.ComponentModel.Category(@"Layout")]
        public double NeedleBaseFeatureExtent
        {
            get
            {
                return this.Implementation.NeedleBaseFeatureExtent;
            }
            set
            {
                this.Implementation.NeedleBaseFeatureExtent = value;
            }
        }
        /// <summary>
        /// Gets or sets a value that specifies the width at the base feature of the needle.
        /// </summary>
        /// <remarks>
        /// <p class="body">Use this property in conjunction with <strong>NeedleBaseFeatureExtent</strong> 
        /// to create a vertical cone or vertical trapazoid cross section at the base of the needle.</p>
        /// </remarks>
        [System.ComponentModel.Description(@"Gets or sets a value that specifies the width at the base feature of the needle.")]
        [System.ComponentModel.Category(@"Layout")]
        public double NeedleBaseFeatureWidthRatio
        {
            get
            {
                return this.Implementation.NeedleBaseFeatureWidthRatio;
            }
            set
            {
                this.Implementation.NeedleBaseFeatureWidthRatio = value;
            }
        }
        /// <summary>
        /// Gets or sets the brush used to fill the needle.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the brush used to fill the needle.")]
        [System.ComponentModel.Category(@"Appearance")]
        public Infragistics.Core.Graphics.Brush NeedleBrush
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert(this.Implementation.NeedleBrush);
            }
            set
            {
                this.Implementation.NeedleBrush = Infragistics.Core.APIConverter.Convert(value);
            }
        }
        /// <summary>
        /// Gets or sets a value that indicates how far the end of the needle is from the center of the gauge.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets a value that indicates how far the end of the needle is from the center of the gauge.")]
        [System.ComponentModel.Category(@"Layout")]
        public double NeedleEndExtent
        {
            get
            {
                return this.Implementation.NeedleEndExtent;
            }
            set
            {
                this.Implementation.NeedleEndExtent = value;
            }
        }
        /// <summary>
        /// Gets or sets a value that defines the width at the end of the needle.
        /// </summary>
        /// <remarks>
        /// <p class="body">Use this property in conjunction with <strong>NeedleEndExtent</strong> 
        /// to create a vertical cone or vertical trapazoid cross section at the end of the needle.</p>
        /// </remarks>
        [System.ComponentModel.Description(@"Gets or sets a value that defines the width at the end of the needle.")]
        [System.ComponentModel.Category(@"Layout")]
        public double NeedleEndWidthRatio
        {
            get
            {
                return this.Implementation.NeedleEndWidthRatio;
            }
            set
            {
                this.Implementation.NeedleEndWidthRatio = value;
            }
        }
        /// <summary>
        /// Gets or sets the brush used to stroke the needle.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the brush used to stroke the needle.")]
        [System.ComponentModel.Category(@"Appearance")]
        public Infragistics.Core.Graphics.Brush NeedleOutline
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert(this.Implementation.NeedleOutline);
            }
            set
            {
                this.Implementation.NeedleOutline = Infragistics.Core.APIConverter.Convert(value);
            }
        }
        /// <summary>
        /// Gets or sets the brush used to fill the needle pivot.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the brush used to fill the needle pivot.")]
        [System.ComponentModel.Category(@"Appearance")]
        public Infragistics.Core.Graphics.Brush NeedlePivotBrush
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert(this.Implementation.NeedlePivotBrush);
            }
            set
            {
                this.Implementation.NeedlePivotBrush = Infragistics.Core.APIConverter.Convert(value);
            }
        }
        /// <summary>
        /// Gets or sets the inner width of the needle pivot as a ratio of the
        /// <strong>NeedlePivotWidthRatio</strong>.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the inner width of the needle pivot as a ratio of the
NeedlePivotWidthRatio.")]
        [System.ComponentModel.Category(@"Layout")]
        public double NeedlePivotInnerWidthRatio
        {
            get
            {
                return this.Implementation.NeedlePivotInnerWidthRatio;
            }
            set
            {
                this.Implementation.NeedlePivotInnerWidthRatio = value;
            }
        }
        /// <summary>
        /// Gets or sets the brush used to stroke the needle pivot.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the brush used to stroke the needle pivot.")]
        [System.ComponentModel.Category(@"Appearance")]
        public Infragistics.Core.Graphics.Brush NeedlePivotOutline
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert(this.Implementation.NeedlePivotOutline);
            }
            set
            {
                this.Implementation.NeedlePivotOutline = Infragistics.Core.APIConverter.Convert(value);
            }
        }
        /// <summary>
        /// Gets or sets the shape of the needle pivot.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the shape of the needle pivot.")]
        [System.ComponentModel.Category(@"Appearance")]
        public Infragistics.Controls.Gauges.RadialGaugePivotShape NeedlePivotShape
        {
            get
            {
                return (RadialGaugePivotShape)this.Implementation.NeedlePivotShape;
            }
            set
            {
                this.Implementation.NeedlePivotShape = (Infragistics.Controls.Gauges.Implementation.RadialGaugePivotShape)value;
            }
        }
        /// <summary>
        /// Gets or sets the thickness of the stroke used to stroke the needle pivot.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the thickness of the stroke used to stroke the needle pivot.")]
        [System.ComponentModel.Category(@"Appearance")]
        public double NeedlePivotStrokeThickness
        {
            get
            {
                // Same pixel storage and Dip reporting as BackingStrokeThickness.
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.NeedlePivotStrokeThickness);
            }
            set
            {
                this.Implementation.NeedlePivotStrokeThickness = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
            }
        }
        /// <summary>
        /// Converts from the given unit; NeedlePivotStrokeThickness still reads back in Dip.
        /// </summary>
        public void SetNeedlePivotStrokeThickness(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.NeedlePivotStrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
        /// <summary>
        /// Gets or sets the width of the needle pivot as a ratio of the 
        /// needle's overall width.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the width of the needle pivot as a ratio of the 
needle's overall width.")]
        [System.ComponentModel.Category(@"Layout")]
        public double NeedlePivotWidthRatio
        {
            get
            {
                return this.Implementation.NeedlePivotWidthRatio;
            }
            set
            {
                this.Implementation.NeedlePivotWidthRatio = value;
            }
        }
        /// <summary>
        /// Gets or sets the radial extent at the needle point.
        /// </summary>
        /// <value>Can vary from 0 to 1.</value>
        [System.ComponentModel.Description(@"Gets or sets the radial extent at the needle point.")]
        [System.ComponentModel.Category(@"Layout")]
        public double NeedlePointFeatureExtent
        {
            get
            {
                return this.Implementation.NeedlePointFeatureExtent;
            }
            set
            {
                this.Implementation.NeedlePointFeatureExtent = value;
            }
        }
        /// <summary>
        /// Gets or sets a value that specifies the width at the point feature of the needle.
        /// </summary>
        /// <remarks>
        /// <p class="body">Use this property in conjunction with <strong>NeedlePointFeatureExtent</strong> 
        /// to create a vertical cone or vertical trapazoid cross section at the point of the needle.</p>
        /// </remarks>
        [System.ComponentModel.Description(@"Gets or sets a value that specifies the width at the point feature of the needle.")]
        [System.ComponentModel.Category(@"Layout")]
        public double NeedlePointFeatureWidthRatio
        {
            get
            {
                return this.Implementation.NeedlePointFeatureWidthRatio;
            }
            set
            {
                this.Implementation.NeedlePointFeatureWidthRatio = value;
            }
        }
        /// <summary>
        /// Gets or sets the shape of the gauge's needle.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the shape of the gauge's needle.")]
        [System.ComponentModel.Category(@"Appearance")]
        public Infragistics.Controls.Gauges.RadialGaugeNeedleShape NeedleShape
        {
            get
            {
                return (RadialGaugeNeedleShape)this.Implementation.NeedleShape;
            }
            set
            {
                this.Implementation.NeedleShape = (Infragistics.Controls.Gauges.Implementation.RadialGaugeNeedleShape)value;
            }
        }
        /// <summary>
        /// Gets or sets the radial extent at the start of the needle.
        /// </summary>
        /// <value>Can vary from 0 to 1.</value>
        [System.ComponentModel.Description(@"Gets or sets the radial extent at the start of the needle.")]
        [System.ComponentModel.Category(@"Layout")]
        public double NeedleStartExtent
        {
            get
            {
                return this.Implementation.NeedleStartExtent;
            }
            set
            {
                this.Implementation.NeedleStartExtent = value;
            }
        }
        /// <summary>
        /// Gets or sets a value that specifies the width at the start of the needle.
        /// </summary>
        /// <remarks>
        /// <p class="body">Use this property in conjunction with <strong>NeedleStartExtent</strong> 
        /// to create a vertical cone or vertical trapazoid cross section at the start of the needle.</p>
        /// </remarks>
        [System.ComponentModel.Description(@"Gets or sets a value that specifies the width at the start of the needle.")]
        [System.ComponentModel.Category(@"Layout")]
        public double NeedleStartWidthRatio
        {
            get
            {
                return this.Implementation.NeedleStartWidthRatio;
            }
            set
            {
                this.Implementation.NeedleStartWidthRatio = value;
            }
        }
        /// <summary>
        /// Gets or sets the thickness of the needle outline's stroke.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the thickness of the needle outline's stroke.")]
        [System.ComponentModel.Category(@"Appearance")]
        public double NeedleStrokeThickness
        {
            get
            {
                // Same pixel storage and Dip reporting as BackingStrokeThickness.
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.NeedleStrokeThickness);
            }
            set
            {
                this.Implementation.NeedleStrokeThickness = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
            }
        }
        /// <summary>
        /// Converts from the given unit; NeedleStrokeThickness still reads back in Dip.
        /// </summary>
        public void SetNeedleStrokeThickness(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.NeedleStrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
        /// <summary>
        /// Gets or sets the scaling ratio of physical pixel to device-independent
        /// pixel used when rendering the gauge.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the scaling ratio of physical pixel to device-independent
pixel used when rendering the gauge.")]
        [System.ComponentModel.Category(@"Behavior")]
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
        /// Gets or sets a multiplier used to scale the non-position related measurements
        /// (E.g. heights, widths, border thicknesses, fonts, ...) of a radial gauge.  <a>Centimeters</a> and Inches which results 
        /// in a default multiplier of 1.15.
        ///  When this property is set, it will override <a>RadialGaugeView.ScaleRelativeToScreenSize</a> which has a 0.67 effect
        ///  on scaling.  In order to go back to the default scaling, set this property to <a title="https://msdn.microsoft.com/en-us/library/system.double.nan(v=vs.110).aspx">Double.NaN</a>
        ///  (which is the default value).</p>
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets a multiplier used to scale the non-position related measurements
(E.g. heights, widths, border thicknesses, fonts, ...) of a radial gauge.  Centimeters and Inches which results 
in a default multiplier of 1.15.
 When this property is set, it will override RadialGaugeView.ScaleRelativeToScreenSize which has a 0.67 effect
 on scaling.  In order to go back to the default scaling, set this property to Double.NaN
 (which is the default value).")]
        [System.ComponentModel.Category(@"Behavior")]
        public double RadiusMultiplier
        {
            get
            {
                return this.Implementation.RadiusMultiplier;
            }
            set
            {
                this.Implementation.RadiusMultiplier = value;
            }
        }
        /// <summary>
        /// Gets or sets a collection of brushes, each of which is
        /// used to fill the corresponding RadialGaugeRange.
        /// </summary>
        /// <remarks>
        /// <p class="body">If there are more ranges in Ranges than in this collection, then
        /// this collection is used in a recycled fashion.</p>
        /// </remarks>
        [System.ComponentModel.Description(@"Gets or sets a collection of brushes, each of which is
used to fill the corresponding RadialGaugeRange.")]
        [System.ComponentModel.Category(@"Appearance")]
        public Infragistics.Controls.BrushCollection RangeBrushes
        {
            get
            {
                // Each get maps the implementation collection to its public wrapper through
                // WidgetUtilities. The setter maps back and casts, so a value whose mapped object
                // is not a Portable BrushCollection throws InvalidCastException.
                return ((Infragistics.Controls.BrushCollection)(global::Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.RangeBrushes)));
            }
            set
            {
                // Per the remarks above, when Ranges holds more items than this collection, the
                // brushes are reused in turn.
                this.Implementation.RangeBrushes = (Infragistics.Portable.BrushCollection)(Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value));
            }
        }
        /// <summary>
        /// Gets or sets a collection of brushes, each of which is
        /// used to stroke the corresponding RadialGaugeRange.
        /// </summary>
        /// <remarks>
        /// <p class="body">If there are more ranges in Ranges than in this collection, then
        /// this collection is used in a recycled fashion.</p>
        /// </remarks>
        [System.ComponentModel.Description(@"Gets or sets a collection of brushes, each of which is
used to stroke the corresponding RadialGaugeRange.")]
        [System.ComponentModel.Category(@"Appearance")]
        public Infragistics.Controls.BrushCollection RangeOutlines
        {
            get
            {
                // Same mapping and cast rule as RangeBrushes, applied to the outline brushes.
                return ((Infragistics.Controls.BrushCollection)(global::Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.RangeOutlines)));
            }
            set
            {
                this.Implementation.RangeOutlines = (Infragistics.Portable.BrushCollection)(Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value));
            }
        }
        /// <summary>
        /// Gets or sets the collection of visible Ranges that are
        /// rendered to highlight portions of the gauge.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the collection of visible Ranges that are
rendered to highlight portions of the gauge.")]
        [System.ComponentModel.Category(@"Behavior")]
        [global::Android.Runtime.Preserve]
        public Infragistics.Controls.Gauges.RadialGaugeRangeCollection Ranges
        {
            // Ranges and Value carry Preserve, so the Xamarin linker keeps them even when they are
            // reached only through bindings or reflection.
            get
            {
                return ((Infragistics.Controls.Gauges.RadialGaugeRangeCollection)(global::Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.Ranges)));
            }
            set
            {
                // The setter casts the mapped object to the implementation's
                // RadialGaugeRangeCollection; a value that maps to any other type throws
                // InvalidCastException.
                this.Implementation.Ranges = (Infragistics.Controls.Gauges.Implementation.RadialGaugeRangeCollection)(Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value));
            }
        }
        /// <summary>
        /// Gets or sets the brush used for filling the major ticks of the scale.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the brush used for filling the major ticks of the scale.")]
        [System.ComponentModel.Category(@"Appearance")]
        public Infragistics.Core.Graphics.Brush ScaleBrush
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert(this.Implementation.ScaleBrush);
            }
            set
            {
                this.Implementation.ScaleBrush = Infragistics.Core.APIConverter.Convert(value);
            }
        }
        /// <summary>
        /// Gets or sets a value specifying the angle at the end of the scale measured 
        /// clockwise from the vertical.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets a value specifying the angle at the end of the scale measured 
clockwise from the vertical.")]
        [System.ComponentModel.Category(@"Layout")]
        public double ScaleEndAngle
        {
            get
            {
                return this.Implementation.ScaleEndAngle;
            }
            set
            {
                this.Implementation.ScaleEndAngle = value;
            }
        }
        /// <summary>
        /// Gets or sets the distance from the center of the gauge to the ending edge of the scale as a decimal ratio.
        /// </summary>
        /// <value>The default value is 0.57.</value>
        [System.ComponentModel.Description(@"Gets or sets the distance from the center of the gauge to the ending edge of the scale as a decimal ratio.")]
        [System.ComponentModel.Category(@"Layout")]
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
        /// Gets or sets the value that controls by how much the scale outlines should
        /// be arcing in or out when ScaleOversweepShape is set to OversweepNormal .
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the value that controls by how much the scale outlines should
be arcing in or out when ScaleOversweepShape is set to OversweepNormal .")]
        [System.ComponentModel.Category(@"Appearance")]
        public double ScaleOversweep
        {
            get
            {
                return this.Implementation.ScaleOversweep;
            }
            set
            {
                this.Implementation.ScaleOversweep = value;
            }
        }
        /// <summary>
        /// Gets or sets the shape used for the gauge's scale.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the shape used for the gauge's scale.")]
        [System.ComponentModel.Category(@"Appearance")]
        public Infragistics.Controls.Gauges.RadialGaugeScaleOversweepShape ScaleOversweepShape
        {
            get
            {
                return (RadialGaugeScaleOversweepShape)this.Implementation.ScaleOversweepShape;
            }
            set
            {
                this.Implementation.ScaleOversweepShape = (Infragistics.Controls.Gauges.Implementation.RadialGaugeScaleOversweepShape)value;
            }
        }
        /// <summary>
        /// Gets or sets a value specifying the angle at the start of the scale measured
        /// clockwise from the vertical.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets a value specifying the angle at the start of the scale measured
clockwise from the vertical.")]
        [System.ComponentModel.Category(@"Layout")]
        public double ScaleStartAngle
        {
            get
            {
                return this.Implementation.ScaleStartAngle;
            }
            set
            {
                this.Implementation.ScaleStartAngle = value;
            }
        }
        /// <summary>
        /// Gets or sets the value indicating the starting location of the scale as a decimal ratio.
        /// </summary>
        /// <value>The default value is 0.5.</value>
        [System.ComponentModel.Description(@"Gets or sets the value indicating the starting location of the scale as a decimal ratio.")]
        [System.ComponentModel.Category(@"Layout")]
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
        /// Gets or sets a value that specifies the sweep direction of the scale on
        /// the gauge.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets a value that specifies the sweep direction of the scale on
the gauge.")]
        [System.ComponentModel.Category(@"Behavior")]
        public Infragistics.Core.Graphics.Media.SweepDirection ScaleSweepDirection
        {
            get
            {
                return this.Implementation.ScaleSweepDirection;
            }
            set
            {
                this.Implementation.ScaleSweepDirection = value;
            }
        }
        /// <summary>
        /// Gets or sets the brush used to fill the major ticks of the scale.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the brush used to fill the major ticks of the scale.")]
        [System.ComponentModel.Category(@"Appearance")]
        public Infragistics.Core.Graphics.Brush TickBrush
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert(this.Implementation.TickBrush);
            }
            set
            {
                this.Implementation.TickBrush = Infragistics.Core.APIConverter.Convert(value);
            }
        }
        /// <summary>
        /// Gets or sets the distance from the center of the gauge to the ending edge of tick ranges as a decimal ratio.
        /// </summary>
        /// <value>The default value is 0.57.</value>
        [System.ComponentModel.Description(@"Gets or sets the distance from the center of the gauge to the ending edge of tick ranges as a decimal ratio.")]
        [System.ComponentModel.Category(@"Layout")]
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
        /// Gets or sets the value indicating the starting location of tick ranges as a decimal ratio.
        /// </summary>
        /// <value>The default value is 0.5.</value>
        [System.ComponentModel.Description(@"Gets or sets the value indicating the starting location of tick ranges as a decimal ratio.")]
        [System.ComponentModel.Category(@"Layout")]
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
        /// Gets or sets the thickness of the stroke used for major ticks of the scale.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the thickness of the stroke used for major ticks of the scale.")]
        [System.ComponentModel.Category(@"Appearance")]
        public double TickStrokeThickness
        {
            get
            {
                // Same pixel storage and Dip reporting as BackingStrokeThickness.
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.TickStrokeThickness);
            }
            set
            {
                this.Implementation.TickStrokeThickness = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
            }
        }
        /// <summary>
        /// Converts from the given unit; TickStrokeThickness still reads back in Dip.
        /// </summary>
        public void SetTickStrokeThickness(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.TickStrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
        /// <summary>
        /// Specifies the duration in milliseconds for a single transition.
        /// </summary>
        [System.ComponentModel.Description(@"Specifies the duration in milliseconds for a single transition.")]
        [System.ComponentModel.Category(@"Behavior")]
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
        /// Gets or sets the easing function to use during transitions.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the easing function to use during transitions.")]
        [System.ComponentModel.Category(@"Behavior")]
        public Infragistics.Core.EasingFunctionHandler TransitionEasingFunction
        {
            get
            {
                return this.Implementation.TransitionEasingFunction;
            }
            set
            {
                this.Implementation.TransitionEasingFunction = value;
            }
        }
        /// <summary>
        /// Gets or sets the progress of the value transition
        /// from the former value to the actual value.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the progress of the value transition
from the former value to the actual value.")]
        [System.ComponentModel.Category(@"Behavior")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerBrowsable(System.ComponentModel.DesignerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public double TransitionProgress
        {
            get
            {
                return this.Implementation.TransitionProgress;
            }
            set
            {
                this.Implementation.TransitionProgress = value;
            }
        }
        /// <summary>
        /// Gets or sets the value of the needle indicator along the axis of the gauge.
        /// </summary>
        [System.ComponentModel.Description(@"Gets or sets the value of the needle indicator along the axis of the gauge.")]
        [System.ComponentModel.Category(@"Behavior")]
        [Android.Runtime.Preserve]
        public double Value
        {
            get
            {
                return this.Implementation.Value;
            }
            set
            {
                // Goes straight to the implementation. Per the Flush remarks, the change is
                // animated unless Flush is called afterwards.
                this.Implementation.Value = value;
            }
        }
        internal virtual Infragistics.Controls.Gauges.Implementation.XamRadialGauge CreateImplementationInstance()
        {
            return new Infragistics.Controls.Gauges.Implementation.XamRadialGauge();
        }
        /// <summary>
        /// Stores the implementation through a ref to the readonly field. The language allows that
        /// only while a constructor is running, so call this method only from constructors and
        /// always pass ref this._implementation. The check below reads _implementation rather than
        /// implMember. It sees the new value only because the ref parameter aliases that same
        /// field.
        /// </summary>
        private void CtorImpl(ref Infragistics.Controls.Gauges.Implementation.XamRadialGauge implMember, Infragistics.Controls.Gauges.Implementation.XamRadialGauge implValue)
        {
            implMember = implValue;
            // The back-reference is set before the property-changed subscription. Any change
            // notification the implementation raises from here on can therefore already find this
            // view as its external object.
            implMember.ExternalObject = this;
            System.ComponentModel.INotifyPropertyChanged inpc = _implementation;
            if (null != inpc)
            {
                // From here on, every implementation property change goes through
                // OnImplementation_PropertyChangedImpl. That method filters and renames before
                // this view raises its own PropertyChanged. Without this subscription,
                // PropertyChanged on this view would never fire.
                inpc.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.OnImplementation_PropertyChangedImpl);
            }
        }
        /// <summary>
        /// Gets the serialized equivalent of an exported GaugeVisualData.
        /// ExportVisualData is called to obtain the serializable, externally exportable
        /// visual data of the gauge. Then this method is called to get the serialized form
        /// of that visual data, which can then be turned back into that exported visual
        /// data via the DataVisualizationTools.DeserializeVisualData method. You can
        /// 
        /// 
        /// specify that text be large or small to make it more
        /// accessible. You can specify that the graphics be colorized for people with color-blindness
        /// by providing your own color set. You can use the visibility setting to indicate
        /// which graphics to draw.
        /// You can use this capability to allow customization by your users.
        /// You can provide display sets that contain graphic layers that you just want to turn
        /// off, or perhaps you can include graphic backings around specific graphics.
        /// </summary>
        /// <returns>A serialized equivalent of an exported GaugeVisualData.</returns>
        [System.ComponentModel.Description(@"Gets the serialized equivalent of an exported GaugeVisualData.
ExportVisualData is called to obtain the serializable, externally exportable
visual data of the gauge. Then this method is called to get the serialized form
of that visual data, which can then be turned back into that exported visual
data via the DataVisualizationTools.DeserializeVisualData method. You can
 
 
specify that text be large or small to make it more
accessible. You can specify that the graphics be colorized for people with color-blindness
by providing your own color set. You can use the visibility setting to indicate
which graphics to draw.
You can use this capability to allow customization by your users.
You can provide display sets that contain graphic layers that you just want to turn
off, or perhaps you can include graphic backings around specific graphics.")]
        public string ExportSerializedVisualData()
        {
            return this.Implementation.ExportSerializedVisualData();
        }
        /// <summary>
        /// Gets an externally exportable representation of the visual data backing the gauge. You
        /// can use this method to obtain a structure that contains simple types describing
        /// the gauge's rendered graphics. This structure can be XAML-serialized into a
        /// simple XML-based format that you can use in another application with the help
        /// of the ModuleGauges tools library. With this capability, you can design
        /// instances of this gauge inside development tools that you may not control -
        /// such as tools from Microsoft® through which you can export an XML-based description
        /// of the graphics, which you can then assign to the gauge. If you aren't using a
        /// third-party design tool to produce the visual data for the gauge, you can still
        /// implement transformations to the exported visual data. For example, you can 
        /// specify that text be large or small to make it more accessible.
        /// You can specify that the graphics be colorized for people with color-blindness
        /// by providing your own color set. You can use the visibility setting to indicate
        /// which graphics to draw.
        /// You can use this capability to allow customization by your users. You can provide
        /// display sets that contain graphic layers that you just want to turn off, or perhaps
        /// you can include graphic backings around specific graphics.
        /// </summary>
        /// <returns>The visual data backing the gauge.</returns>
        [System.ComponentModel.Description(@"Gets an externally exportable representation of the visual data backing the gauge. You
can use this method to obtain a structure that contains simple types describing
the gauge's rendered graphics. This structure can be XAML-serialized into a
simple XML-based format that you can use in another application with the help
of the ModuleGauges tools library. With this capability, you can design
instances of this gauge inside development tools that you may not control -
such as tools from Microsoft® through which you can export an XML-based description
of the graphics, which you can then assign to the gauge. If you aren't using a
third-party design tool to produce the visual data for the gauge, you can still
implement transformations to the exported visual data. For example, you can 
specify that text be large or small to make it more accessible.
You can specify that the graphics be colorized for people with color-blindness
by providing your own color set. You can use the visibility setting to indicate
which graphics to draw.
You can use this capability to allow customization by your users. You can provide
display sets that contain graphic layers that you just want to turn off, or perhaps
you can include graphic backings around specific graphics.")]
        public Infragistics.Portable.Gauges.VisualData.GaugeVisualData ExportVisualData()
        {
            return this.Implementation.ExportVisualData();
        }
        /// <summary>
        /// Causes the gauge to immediately apply any changes without using any transition.
        /// This method is typically called at startup to immediately apply any number
        /// of changes to the gauge without showing any animation; otherwise, the gauge would
        /// animate such changes.
        /// </summary>
        [System.ComponentModel.Description(@"Causes the gauge to immediately apply any changes without using any transition.
This method is typically called at startup to immediately apply any number
of changes to the gauge without showing any animation; otherwise, the gauge would
animate such changes.")]
        public void Flush()
        {
            // Applies pending changes at once, without any transition, which is useful after
            // setting many properties at startup.
            this.Implementation.Flush();
        }
        /// <summary>
        /// Gets the position in the given coordinate system for a point at a given value with a given extent.
        /// </summary>
        /// <param name = "value">The value to obtain the point.</param>
        /// <param name = "extent">The extent to  obtain the point.</param>
        /// <returns>The point associated with the given value and extent.</returns>
        [System.ComponentModel.Description(@"Gets the position in the given coordinate system for a point at a given value with a given extent.")]
        public Infragistics.Core.Point GetPointForValue(double value, double extent)
        {
            // The implementation's point is converted to the public Infragistics.Core.Point on the
            // way out.
            return Infragistics.Core.APIConverter.Convert(this.Implementation.GetPointForValue(value, extent));
        }
        /// <summary>
        /// Obtains the value at the specified location according to the current gauge settings.
        /// </summary>
        /// <param name = "point">The location to test.</param>
        /// <returns>The value associated with the given point.</returns>
        [System.ComponentModel.Description(@"Obtains the value at the specified location according to the current gauge settings.")]
        public double GetValueForPoint(Infragistics.Core.Point point)
        {
            // The public point is converted to the implementation's point type before the lookup.
            return this.Implementation.GetValueForPoint(Infragistics.Core.APIConverter.Convert(point));
        }
        /// <summary>
        /// Gets true if the specified point lies within the bounds of the visual needle.
        /// </summary>
        /// <param name = "point">The point to test.</param>
        /// <returns>True if the specified point lies within the bounds of the visual needle.</returns>
        [System.ComponentModel.Description(@"Gets true if the specified point lies within the bounds of the visual needle.")]
        public bool NeedleContainsPoint(Infragistics.Core.Point point)
        {
            return this.Implementation.NeedleContainsPoint(Infragistics.Core.APIConverter.Convert(point));
        }
        /// <summary>
        /// Gets true if the specified point lies within the bounds of the visual needle.
        /// </summary>
        /// <param name = "point">The point to test.</param>
        /// <param name = "isFinger">True if the point is the result of a human finger; otherwise, false.</param>
        /// <returns>True if the specified point lies within the bounds of the visual needle.</returns>
        [System.ComponentModel.Description(@"Gets true if the specified point lies within the bounds of the visual needle.")]
        public bool NeedleContainsPoint(Infragistics.Core.Point point, bool isFinger)
        {
            // isFinger is passed through unchanged to the implementation's hit test.
            return this.Implementation.NeedleContainsPoint(Infragistics.Core.APIConverter.Convert(point), isFinger);
        }
        /// <summary>
        /// Runs after CtorImpl in every constructor. It calls Implementation.ProvideContainer,
        /// which would throw a NullReferenceException on an unset implementation.
        /// </summary>
        private void OnCreateImplementation()
        {
            // Created first because the component proxy below takes the event proxy in its
            // constructor. OnTouchEvent also sends input through this object.
            this.EventProxy = new Infragistics.Controls.AndroidEventProxy(this);
            Infragistics.Portable.NoTrialComponentSettings settings = new Infragistics.Portable.NoTrialComponentSettings();
            // The proxy must exist before ProvideContainer, which is handed this instance. OnDraw
            // and OnSizeChanged also reach the gauge through it.
            this.Proxy = new Infragistics.Controls.SkiaSharpAndroidComponentProxy(this.EventProxy, this, settings);
            // This runs after the base constructor has applied layout attributes, so it replaces
            // any android:background given in XML. To use another background, set it after
            // construction.
            this.SetBackgroundColor(Android.Graphics.Color.White);
            this.Implementation.ProvideContainer(this.Proxy);
        }
        private void OnImplementation_PropertyChangedImpl(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.OnImplementation_PropertyChanged(e.PropertyName);
        }
        /// <summary>
        /// Only the names listed below are forwarded, and any other name is dropped. A new public
        /// property must be added to this list, or bindings on this view will never see it change.
        /// </summary>
        internal virtual void OnImplementation_PropertyChanged(string propertyName)
        {
            // A null or empty name means every property may have changed. It is forwarded as the
            // empty string, so listeners of this view receive "" and never null.
            if (string.IsNullOrEmpty(propertyName))
            {
                this.OnPropertyChanged("");
                return;
            }
            switch (propertyName)
            {
                case "ActualMaximumValue":
                case "ActualMinimumValue":
                case "ActualPixelScalingRatio":
                case "Animating":
                case "BackingBrush":
                case "BackingCornerRadius":
                case "BackingInnerExtent":
                case "BackingOuterExtent":
                case "BackingOutline":
                case "BackingOversweep":
                case "BackingShape":
                case "BackingStrokeThickness":
                case "CenterX":
                case "CenterY":
                case "DuplicateLabelOmissionStrategy":
                case "FontBrush":
                case "Interval":
                case "IsNeedleDraggingConstrained":
                case "IsNeedleDraggingEnabled":
                case "LabelExtent":
                case "LabelInterval":
                case "MaximumValue":
                case "MinimumValue":
                case "MinorTickBrush":
                case "MinorTickCount":
                case "MinorTickEndExtent":
                case "MinorTickStartExtent":
                case "MinorTickStrokeThickness":
                case "NeedleBaseFeatureExtent":
                case "NeedleBaseFeatureWidthRatio":
                case "NeedleBrush":
                case "NeedleEndExtent":
                case "NeedleEndWidthRatio":
                case "NeedleOutline":
                case "NeedlePivotBrush":
                case "NeedlePivotInnerWidthRatio":
                case "NeedlePivotOutline":
                case "NeedlePivotShape":
                case "NeedlePivotStrokeThickness":
                case "NeedlePivotWidthRatio":
                case "NeedlePointFeatureExtent":
                case "NeedlePointFeatureWidthRatio":
                case "NeedleShape":
                case "NeedleStartExtent":
                case "NeedleStartWidthRatio":
                case "NeedleStrokeThickness":
                case "PixelScalingRatio":
                case "RadiusMultiplier":
                case "RangeBrushes":
                case "RangeOutlines":
                case "Ranges":
                case "ScaleBrush":
                case "ScaleEndAngle":
                case "ScaleEndExtent":
                case "ScaleOversweep":
                case "ScaleOversweepShape":
                case "ScaleStartAngle":
                case "ScaleStartExtent":
                case "ScaleSweepDirection":
                case "TickBrush":
                case "TickEndExtent":
                case "TickStartExtent":
                case "TickStrokeThickness":
                case "TransitionDuration":
                case "TransitionEasingFunction":
                case "TransitionProgress":
                case "Value":
                    // Each name in this group is also a public property of this view, so it is
                    // passed on unchanged.
                    this.OnPropertyChanged(propertyName);
                    break;
                // The implementation keeps one Font object, while this view exposes FontFamily,
                // FontSize and FontStyle. One Font change is reported as three changes, one per
                // public property, since any of them may have moved.
                case "Font":
                    this.OnPropertyChanged("FontFamily");
                    this.OnPropertyChanged("FontSize");
                    this.OnPropertyChanged("FontStyle");
                    break;
            }
        }
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The delegate is copied first so that a handler removed between the null check and
            // the call cannot turn the call into a NullReferenceException.
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (null != handler)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Gets a scaled value corresponding to the the given value used to specify a point along the gauge.
        /// Call this method to know the scaling value that the gauge applies to given nominal values for some application related purpose.
        /// For example, in order to draw a graph which shows these scaled values.
        /// </summary>
        /// <remarks>
        /// <p class="body">ScaleValue is a function that converts the given unscaled value to a scaled value as
        /// determined by the potentially non-linear scaling when ranges are defined on the gauge. Without any ranges
        /// defined, the function that calculates ScaleValue is an inverse function of UnscaleValue.</p>
        /// </remarks>
        /// <param name = "value">The given unscaled value.</param>
        /// <returns>The scaled value calculated for the given value.</returns>
        [System.ComponentModel.Description(@"Gets a scaled value corresponding to the the given value used to specify a point along the gauge.
Call this method to know the scaling value that the gauge applies to given nominal values for some application related purpose.
For example, in order to draw a graph which shows these scaled values.")]
        public double ScaleValue(double value)
        {
            // Without ranges defined, ScaleValue and UnscaleValue are inverses of each other, as
            // the remarks state.
            return this.Implementation.ScaleValue(value);
        }
        /// <summary>
        /// Gets an unscaled value corresponding to the angle used to specify a point along the gauge
        /// Call this method to know the value that the gauge uses as its settings to obtain a final, scaled value.
        /// </summary>
        /// <remarks>
        /// <p class="body">The gauge will maintain an internal, unscaled value, which is the true value that the gauge is presenting.
        /// UnscaleValue is a function that converts the given value to an unscaled value as 
        /// determined by the potentially non-linear scaling when ranges are defined on the gauge. Without any ranges
        /// defined, the function that calculates UnscaleValue is an inverse function of ScaleValue.</p>
        /// </remarks>
        /// <param name = "angle">The angle for which to obtain an unscaled value.</param>
        /// <returns>The unscaled value for the given angle.</returns>
        [System.ComponentModel.Description(@"Gets an unscaled value corresponding to the angle used to specify a point along the gauge
Call this method to know the value that the gauge uses as its settings to obtain a final, scaled value.")]
        public double UnscaleValue(double angle)
        {
            return this.Implementation.UnscaleValue(angle);
        }
        private void OnAlignLabel(object sender, Infragistics.Controls.Gauges.Implementation.AlignRadialGaugeLabelEventArgs args)
        {
            // The implementation's argument object is mapped to its public counterpart through
            // WidgetUtilities before handlers see it. Subscribers of this view receive the public
            // AlignRadialGaugeLabelEventArgs type and never the implementation type.
            this.OnAlignLabel(((Infragistics.Controls.Gauges.AlignRadialGaugeLabelEventArgs)(global::Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(args))));
        }
        /// <summary>
        /// Raises the AlignLabel event.
        /// </summary>
        /// <param name = "e">The event arguments.</param>
        protected virtual void OnAlignLabel(Infragistics.Controls.Gauges.AlignRadialGaugeLabelEventArgs e)
        {
            Infragistics.Controls.Gauges.AlignRadialGaugeLabelHandler handler = this._alignLabel;
            if (null != handler)
            {
                handler(this, e);
            }
        }
        /// <summary>
        /// This event is raised to allow any external component to
        /// help align labels that would otherwise have been rendered off of the radial gauge.
        /// </summary>
        [System.ComponentModel.Description(@"This event is raised to allow any external component to
help align labels that would otherwise have been rendered off of the radial gauge.")]
        [System.ComponentModel.Category(@"Action")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public event Infragistics.Controls.Gauges.AlignRadialGaugeLabelHandler AlignLabel
        {
            add
            {
                // The implementation event is hooked only when the first subscriber arrives and
                // unhooked only when the last one leaves. The implementation therefore carries at
                // most one forwarding handler, however many subscribers this view has. Adding null
                // leaves _alignLabel null, so no hook is made.
                Infragistics.Controls.Gauges.AlignRadialGaugeLabelHandler onFirstAdd = this._alignLabel;
                this._alignLabel += value;
                if ((null != this._alignLabel) && (null == onFirstAdd))
                {
                    this.Implementation.AlignLabel += new Infragistics.Controls.Gauges.Implementation.AlignRadialGaugeLabelHandler(this.OnAlignLabel);
                }
                // Called on every add and every remove, including one that changed nothing. The
                // implementation is told each time that the AlignLabel subscription may have
                // changed.
                this.Implementation.OnEventChanged("AlignLabel");
            }
            remove
            {
                Infragistics.Controls.Gauges.AlignRadialGaugeLabelHandler onLastRemove = this._alignLabel;
                this._alignLabel -= value;
                // Removing a handler that was never added leaves the list as it was. If there was
                // no subscriber before, both values are null and nothing is unhooked.
                if ((null == this._alignLabel) && (null != onLastRemove))
                {
                    // A newly created delegate still removes the one added earlier, because
                    // delegates compare equal when their target and method match.
                    this.Implementation.AlignLabel -= new Infragistics.Controls.Gauges.Implementation.AlignRadialGaugeLabelHandler(this.OnAlignLabel);
                }
                this.Implementation.OnEventChanged("AlignLabel");
            }
        }
        private void OnFormatLabel(object sender, Infragistics.Controls.Gauges.Implementation.FormatRadialGaugeLabelEventArgs args)
        {
            // Maps the implementation's arguments to the public FormatRadialGaugeLabelEventArgs
            // before handlers see them.
            this.OnFormatLabel(((Infragistics.Controls.Gauges.FormatRadialGaugeLabelEventArgs)(global::Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(args))));
        }
        /// <summary>
        /// Raises the FormatLabel event.
        /// </summary>
        /// <param name = "e">The event arguments.</param>
        protected virtual void OnFormatLabel(Infragistics.Controls.Gauges.FormatRadialGaugeLabelEventArgs e)
        {
            Infragistics.Controls.Gauges.FormatRadialGaugeLabelHandler handler = this._formatLabel;
            if (null != handler)
            {
                handler(this, e);
            }
        }
        /// <summary>
        /// This event is raised to allow any external component to
        /// provide formatting for the labels that will be rendered along the gauge's ranges.
        /// </summary>
        [System.ComponentModel.Description(@"This event is raised to allow any external component to
provide formatting for the labels that will be rendered along the gauge's ranges.")]
        [System.ComponentModel.Category(@"Behavior")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public event Infragistics.Controls.Gauges.FormatRadialGaugeLabelHandler FormatLabel
        {
            add
            {
                // Same first-add and last-remove rule as AlignLabel: the implementation's
                // FormatLabel is hooked once, when this view gets its first subscriber.
                Infragistics.Controls.Gauges.FormatRadialGaugeLabelHandler onFirstAdd = this._formatLabel;
                this._formatLabel += value;
                if ((null != this._formatLabel) && (null == onFirstAdd))
                {
                    this.Implementation.FormatLabel += new Infragistics.Controls.Gauges.Implementation.FormatRadialGaugeLabelHandler(this.OnFormatLabel);
                }
                // Runs on every add and remove so the implementation is told that FormatLabel
                // subscriptions changed.
                this.Implementation.OnEventChanged("FormatLabel");
            }
            remove
            {
                // Unhooks only when the last subscriber leaves; removing an unknown handler
                // changes nothing.
                Infragistics.Controls.Gauges.FormatRadialGaugeLabelHandler onLastRemove = this._formatLabel;
                this._formatLabel -= value;
                if ((null == this._formatLabel) && (null != onLastRemove))
                {
                    this.Implementation.FormatLabel -= new Infragistics.Controls.Gauges.Implementation.FormatRadialGaugeLabelHandler(this.OnFormatLabel);
                }
                this.Implementation.OnEventChanged("FormatLabel");
            }
        }
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [System.ComponentModel.Description(@"Occurs when a property value changes.")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        private void OnValueChanged(object sender, Infragistics.Portable.DoubleValueChangedEventArgs e)
        {
            // Maps the Portable argument type to the public DoubleValueChangedEventArgs before
            // handlers see it.
            this.OnValueChanged(((Infragistics.Controls.DoubleValueChangedEventArgs)(global::Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(e))));
        }
        /// <summary>
        /// Raises the ValueChanged event.
        /// </summary>
        /// <param name = "e">The event arguments.</param>
        protected virtual void OnValueChanged(Infragistics.Controls.DoubleValueChangedEventArgs e)
        {
            Infragistics.Controls.DoubleValueChangedEventHandler handler = this._valueChanged;
            if (null != handler)
            {
                handler(this, e);
            }
        }
        /// <summary>
        /// This event is raised when the <strong>RadialGauge.Value</strong>
        /// property is changed and also any time when the
        /// RadialGaugeView needle has been dragged to a new location.
        /// </summary>
        [System.ComponentModel.Description(@"This event is raised when the RadialGauge.Value
property is changed and also any time when the
RadialGaugeView needle has been dragged to a new location.")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public event Infragistics.Controls.DoubleValueChangedEventHandler ValueChanged
        {
            add
            {
                // Same first-add and last-remove rule as AlignLabel, applied to the
                // implementation's ValueChanged.
                Infragistics.Controls.DoubleValueChangedEventHandler onFirstAdd = this._valueChanged;
                this._valueChanged += value;
                if ((null != this._valueChanged) && (null == onFirstAdd))
                {
                    this.Implementation.ValueChanged += new Infragistics.Portable.DoubleValueChangedEventHandler(this.OnValueChanged);
                }
                // Runs on every add and remove so the implementation is told that ValueChanged
                // subscriptions changed.
                this.Implementation.OnEventChanged("ValueChanged");
            }
            remove
            {
                // Unhooks only when the last subscriber leaves; removing an unknown handler
                // changes nothing.
                Infragistics.Controls.DoubleValueChangedEventHandler onLastRemove = this._valueChanged;
                this._valueChanged -= value;
                if ((null == this._valueChanged) && (null != onLastRemove))
                {
                    this.Implementation.ValueChanged -= new Infragistics.Portable.DoubleValueChangedEventHandler(this.OnValueChanged);
                }
                this.Implementation.OnEventChanged("ValueChanged");
            }
        }
        /// <summary>
        /// The base View sees the event first. Android's View.onTouchEvent reports true for a
        /// clickable or long-clickable view, and then the event proxy is skipped. Needle dragging
        /// gets no input from such an event.
        /// </summary>
        public override bool OnTouchEvent(Android.Views.MotionEvent e)
        {
            if (base.OnTouchEvent(e))
            {
                return true;
            }
            // Only events the base View did not consume reach the gauge, which is where needle
            // hit-testing and dragging happen.
            return this.EventProxy.OnTouchEvent(e);
        }
        internal Infragistics.Controls.AndroidEventProxy EventProxy { get; private set; }
        private Infragistics.Controls.SkiaSharpAndroidComponentProxy Proxy { get; set; }
        /// <summary>
        /// Called when drawing.
        /// </summary>
        /// <param name = "canvas">Canvas.</param>
        protected override void OnDraw(Android.Graphics.Canvas canvas)
        {
            // The base View is given its turn first; the gauge itself is painted by the proxy
            // below.
            base.OnDraw(canvas);
            // The proxy paints the whole gauge onto the canvas Android supplies for this pass, on
            // top of the view's background.
            this.Proxy.OnRender(canvas);
        }
        /// <summary>
        /// Called when there is a size change.
        /// </summary>
        /// <param name = "w">The current width of this view.</param>
        /// <param name = "h">The current height of this view.</param>
        /// <param name = "oldw">The old width of this view.</param>
        /// <param name = "oldh">The old height of this view.</param>
        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
            // The proxy receives only the new width and height in pixels; the old size is not
            // passed on.
            this.Proxy.OnResize(w, h);
        }
        /// <summary>
        /// Called when is being disposed.
        /// </summary>
        /// <param name = "disposing">True indicates that the method is invoked directly. 
        /// This causes the disposal of all managed and native resources; otherwise, false;</param>
        protected override void Dispose(bool disposing)
        {
            // Base disposal runs first. The null check and reset mean a second Dispose call skips
            // the proxy instead of disposing it again.
            base.Dispose(disposing);
            if (null != this.Proxy)
            {
                this.Proxy.Dispose();
                this.Proxy = null;
            }
        }
        protected override int SuggestedMinimumHeight
        {
            get
            {
                // 200 goes through DeviceUtils.ToPixelUnits, and the cast truncates the result
                // toward zero, so a result of 262.5 becomes 262. Width and height use the same
                // minimum, so an unconstrained gauge measures square.
                return (int)global::Infragistics.Portable.DeviceUtils.ToPixelUnits(200);
            }
        }
        protected override int SuggestedMinimumWidth
        {
            get
            {
                return (int)global::Infragistics.Portable.DeviceUtils.ToPixelUnits(200);
            }
        }
        /// <summary>
        /// Measure this view and its content, determining the measured width and the measured height.
        /// </summary>
        /// <param name = "widthMeasureSpec">Width of the measure spec.</param>
        /// <param name = "heightMeasureSpec">Height of the measure spec.</param>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // The size the base sets here is replaced below; only the final SetMeasuredDimension
            // counts.
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
            // ResolveSize takes the spec size under EXACTLY, the smaller of the suggested minimum
            // and the spec size under AT_MOST, and the suggested minimum under UNSPECIFIED. With a
            // suggested minimum of 525, an AT_MOST spec of 400 gives 400, an EXACTLY spec of 600
            // gives 600 and UNSPECIFIED gives 525.
            int measureWidth = Android.Views.View.ResolveSize(this.SuggestedMinimumWidth, widthMeasureSpec);
            int measureHeight = Android.Views.View.ResolveSize(this.SuggestedMinimumHeight, heightMeasureSpec);
            // An OnMeasure override has to end by calling SetMeasuredDimension, or Android raises
            // an IllegalStateException.
            this.SetMeasuredDimension(measureWidth, measureHeight);
        }
    }
}
