using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Portable.Graphics.Shapes; using Infragistics.Portable.Graphics.Media; using Infragistics.Portable.Components; using Infragistics.Portable.Components.UI;

using Infragistics.Portable;

namespace Infragistics.Controls.Charts.Implementation
{
    /// <summary>
    /// Represents a view that renders a crosshair. The crosshair can then be applied to any number of series.
    /// </summary>
    internal class CrosshairLayer : AnnotationLayer
    {
        internal const string HorizontalLineStrokePropertyName = "HorizontalLineStroke";
        internal const string VerticalLineStrokePropertyName = "VerticalLineStroke";
        internal const string TargetSeriesPropertyName = "TargetSeries";
        internal const string UseInterpolationPropertyName = "UseInterpolation";
        internal const string IsAxisAnnotationEnabledPropertyName = "IsAxisAnnotationEnabled";
        internal const string XAxisAnnotationTextColorPropertyName = "XAxisAnnotationTextColor";
        internal const string XAxisAnnotationBackgroundPropertyName = "XAxisAnnotationBackground";
        internal const string XAxisAnnotationInterpolatedValuePrecisionPropertyName = "XAxisAnnotationInterpolatedValuePrecision";
        internal const string XAxisAnnotationOutlinePropertyName = "XAxisAnnotationOutline";
        internal const string XAxisAnnotationPaddingLeftPropertyName = "XAxisAnnotationPaddingLeft";
        internal const string XAxisAnnotationPaddingTopPropertyName = "XAxisAnnotationPaddingTop";
        internal const string XAxisAnnotationPaddingRightPropertyName = "XAxisAnnotationPaddingRight";
        internal const string XAxisAnnotationPaddingBottomPropertyName = "XAxisAnnotationPaddingBottom";
        internal const string YAxisAnnotationPaddingLeftPropertyName = "YAxisAnnotationPaddingLeft";
        internal const string YAxisAnnotationPaddingTopPropertyName = "YAxisAnnotationPaddingTop";
        internal const string YAxisAnnotationPaddingRightPropertyName = "YAxisAnnotationPaddingRight";
        internal const string YAxisAnnotationPaddingBottomPropertyName = "YAxisAnnotationPaddingBottom";
        internal const string XAxisAnnotationStrokeThicknessPropertyName = "XAxisAnnotationStrokeThickness";
        internal const string YAxisAnnotationTextColorPropertyName = "YAxisAnnotationTextColor";
        internal const string YAxisAnnotationBackgroundPropertyName = "YAxisAnnotationBackground";
        internal const string YAxisAnnotationInterpolatedValuePrecisionPropertyName = "YAxisAnnotationInterpolatedValuePrecision";
        internal const string YAxisAnnotationOutlinePropertyName = "YAxisAnnotationOutline";
        internal const string YAxisAnnotationStrokeThicknessPropertyName = "YAxisAnnotationStrokeThickness";
        internal const string VerticalLineVisibilityPropertyName = "VerticalLineVisibility";
        internal const string HorizontalLineVisibilityPropertyName = "HorizontalLineVisibility";
        internal const string SkipUnknownValuesPropertyName = "SkipUnknownValues";

        /// <summary>
        /// Identifies the HorizontalLineStroke dependency property.
        /// </summary>
        public static readonly DependencyProperty HorizontalLineStrokeProperty = DependencyProperty.Register("HorizontalLineStroke",
            typeof(Brush),
            typeof(CrosshairLayer),
            new PropertyMetadata(null, (sender, e) => { ((CrosshairLayer)sender).RaisePropertyChanged("HorizontalLineStroke", e.OldValue, e.NewValue); }));

        /// <summary>
        /// Identifies the VerticalLineStroke dependency property.
        /// </summary>
        public static readonly DependencyProperty VerticalLineStrokeProperty = DependencyProperty.Register("VerticalLineStroke",
            typeof(Brush),
            typeof(CrosshairLayer),
            new PropertyMetadata(null, (sender, e) => { ((CrosshairLayer)sender).RaisePropertyChanged("VerticalLineStroke", e.OldValue, e.NewValue); }));

        /// <summary>
        /// Identifies the TargetSeries dependency property.
        /// </summary>
        public static readonly DependencyProperty TargetSeriesProperty = DependencyProperty.Register("TargetSeries",
            typeof(Series),
            typeof(CrosshairLayer),
            new PropertyMetadata(null, (sender, e) => { ((CrosshairLayer)sender).RaisePropertyChanged("TargetSeries", e.OldValue, e.NewValue); }));

        /// <summary>
        /// Identifies the UseInterpolation dependency property.
        /// </summary>
        public static readonly DependencyProperty UseInterpolationProperty = DependencyProperty.Register
                                                                             ("UseInterpolation",
                                                                              typeof(bool),
                                                                              typeof(CrosshairLayer),
                                                                              new PropertyMetadata(true, (sender, e) => { ((CrosshairLayer)sender).RaisePropertyChanged("UseInterpolation", e.OldValue, e.NewValue); }));

        /// <summary>
        /// Identifies the IsAxisAnnotationEnabled dependency property.
        /// </summary>
        public static readonly DependencyProperty IsAxisAnnotationEnabledProperty = DependencyProperty.Register
                                                             ("IsAxisAnnotationEnabled",
                                                              typeof(bool),
                                                              typeof(CrosshairLayer),
                                                              new PropertyMetadata(false, (sender, e) => { ((CrosshairLayer)sender).RaisePropertyChanged("IsAxisAnnotationEnabled", e.OldValue, e.NewValue); }));
        /// <summary>
        /// Occurs before the x-axis annotation is rendered, enabling you to alter the text with a custom value.
        /// </summary>
        /// <remarks>
        /// <para>  
        /// This is similar to a tooltip in behavior.  
        /// </para> 
        /// </remarks> 
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
        [Infragistics.Portable.Runtime.JAVASuppressWidgetMemberAttribute]
        [Infragistics.Portable.Runtime.WFSuppressWidgetMemberAttribute]
        [Infragistics.Portable.Runtime.XamSuppressWidgetMemberAttribute]
        public event AxisFormatLabelEventHandler XAxisAnnotationFormatLabel;

        /// <summary>
        /// This lets callers check whether a handler is attached without exposing the event's
        /// delegate.
        /// </summary>
        internal bool HasXAxisAnnotationFormatLabel() { return XAxisAnnotationFormatLabel != null; }

        /// <summary>
        /// Occurs before the y-axis annotation is rendered, enabling you to alter the text with a custom value.
        /// </summary>
        /// <remarks>
        /// <para>  
        /// This is similar to a tooltip in behavior.  
        /// </para> 
        /// </remarks> 
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
        [Infragistics.Portable.Runtime.JAVASuppressWidgetMemberAttribute]
        [Infragistics.Portable.Runtime.WFSuppressWidgetMemberAttribute]
        [Infragistics.Portable.Runtime.XamSuppressWidgetMemberAttribute]
        public event AxisFormatLabelEventHandler YAxisAnnotationFormatLabel;

        /// <summary>
        /// This lets callers check for a y-axis label handler without exposing the delegate.
        /// </summary>
        internal bool HasYAxisAnnotationFormatLabel() { return YAxisAnnotationFormatLabel != null; }

        /// <summary>
        /// Identifies the XAxisAnnotationTextColor dependency property.
        /// </summary>
        public static readonly DependencyProperty XAxisAnnotationTextColorProperty = DependencyProperty.Register
                                                                                   ("XAxisAnnotationTextColor",
                                                                                    typeof(Brush),
                                                                                    typeof(CrosshairLayer),
                                                                                    new PropertyMetadata(null, (sender, e) => { ((CrosshairLayer)sender).RaisePropertyChanged("XAxisAnnotationTextColor", e.OldValue, e.NewValue); }));


        /// <summary>
        /// Identifies the XAxisAnnotationBackground dependency property.
        /// </summary>
        public static readonly DependencyProperty XAxisAnnotationBackgroundProperty = DependencyProperty.Register
                                                                                   ("XAxisAnnotationBackground",
                                                                                    typeof(Brush),
                                                                                    typeof(CrosshairLayer),
                                                                                    new PropertyMetadata(null, (sender, e) => { ((CrosshairLayer)sender).RaisePropertyChanged("XAxisAnnotationBackground", e.OldValue, e.NewValue); }));

        /// <summary>
        /// Identifies the XAxisAnnotationInterpolatedValuePrecision dependency property.
        /// </summary>
        public static readonly DependencyProperty XAxisAnnotationInterpolatedValuePrecisionProperty = DependencyProperty.Register
                                                                                  ("XAxisAnnotationInterpolatedValuePrecision",
                                                                                   typeof(int),
                                                                                   typeof(CrosshairLayer),
                                                                                   new PropertyMetadata(-1, (sender, e) => { ((CrosshairLayer)sender).RaisePropertyChanged("XAxisAnnotationInterpolatedValuePrecision", e.OldValue, e.NewValue); }));

        /// <summary>
        /// Identifies the XAxisAnnotationOutline dependency property.
        /// </summary>
        public static readonly DependencyProperty XAxisAnnotationOutlineProperty = DependencyProperty.Register
                                                                                  ("XAxisAnnotationOutline",
                                                                                   typeof(Brush),
                                                                                   typeof(CrosshairLayer),
                                                                                   new PropertyMetadata(null, (sender, e) => { ((CrosshairLayer)sender).RaisePropertyChanged("XAxisAnnotationOutline", e.OldValue, e.NewValue); }));

        /// <summary>
        /// Gets the padding for the x-axis annotations.
        /// </summary>
        [Infragistics.Portable.Runtime.SuppressWidgetMemberAttribute] 
        public Thickness XAxisAnnotationPadding
        {
            // A new Thickness is built on every read from the four padding properties. Their
            // default is NaN, so the padding is NaN on every side unless each value is set.
            get { return new Thickness(XAxisAnnotationPaddingLeft, XAxisAnnotationPaddingTop, XAxisAnnotationPaddingRight, XAxisAnnotationPaddingBottom); }
        }

        /// <summary>
        /// Identifies the XAxisAnnotationPaddingLeft dependency property.
        /// </summary>
        public static readonly DependencyProperty XAxisAnnotationPaddingLeftProperty = DependencyProperty.Register
                                                      ("XAxisAnnotationPaddingLeft",
                                                       typeof(double),
                                                       typeof(CrosshairLayer),
                                                       new PropertyMetadata(double.NaN, (sender, e) => { (sender as CrosshairLayer).RaisePropertyChanged("XAxisAnnotationPaddingLeft", e.OldValue, e.NewValue); }));

        /// <summary>
        /// Identifies the XAxisAnnotationPaddingTop dependency property.
        /// </summary>
        public static readonly DependencyProperty XAxisAnnotationPaddingTopProperty = DependencyProperty.Register
                                                      ("XAxisAnnotationPaddingTop",
                                                       typeof(double),
                                                       typeof(CrosshairLayer),
                                                       new PropertyMetadata(double.NaN, (sender, e) => { (sender as CrosshairLayer).RaisePropertyChanged("XAxisAnnotationPaddingTop", e.OldValue, e.NewValue); }));

        /// <summary>
        /// Identifies the XAxisAnnotationPaddingRight dependency property.
        /// </summary>
        public static readonly DependencyProperty XAxisAnnotationPaddingRightProperty = DependencyProperty.Register
                                                      ("XAxisAnnotationPaddingRight",
                                                       typeof(double),
                                                       typeof(CrosshairLayer),
                                                       new PropertyMetadata(double.NaN, (sender, e) => { (sender as CrosshairLayer).RaisePropertyChanged("XAxisAnnotationPaddingRight", e.OldValue, e.NewValue); }));

        /// <summary>
        /// Identifies the XAxisAnnotationPaddingBottom dependency property.
        /// </summary>
        public static readonly DependencyProperty XAxisAnnotationPaddingBottomProperty = DependencyProperty.Register
                                                      ("XAxisAnnotationPaddingBottom",
                                                       typeof(double),
                                                       typeof(CrosshairLayer),
                                                       new PropertyMetadata(double.NaN, (sender, e) => { (sender as CrosshairLayer).RaisePropertyChanged("XAxisAnnotationPaddingBottom", e.OldValue, e.NewValue); }));

        /// <summary>
        /// Gets the padding for the y-axis annotations.
        /// </summary>
        [Infragistics.Portable.Runtime.SuppressWidgetMemberAttribute]
        public Thickness YAxisAnnotationPadding
        {
            // This works like XAxisAnnotationPadding. Each side is read separately and defaults to
            // NaN.
            get { return new Thickness(YAxisAnnotationPaddingLeft, YAxisAnnotationPaddingTop, YAxisAnnotationPaddingRight, YAxisAnnotationPaddingBottom); }
        }

        /// <summary>
        /// Identifies the YAxisAnnotationPaddingLeft dependency property.
        /// </summary>
        public static readonly DependencyProperty YAxisAnnotationPaddingLeftProperty = DependencyProperty.Register
                                                      ("YAxisAnnotationPaddingLeft",
                                                       typeof(double),
                                                       typeof(CrosshairLayer),
                                                       new PropertyMetadata(double.NaN, (sender, e) => { (sender as CrosshairLayer).RaisePropertyChanged("YAxisAnnotationPaddingLeft", e.OldValue, e.NewValue); }));

        /// <summary>
        /// Identifies the YAxisAnnotationPaddingTop dependency property.
        /// </summary>
        public static readonly DependencyProperty YAxisAnnotationPaddingTopProperty = DependencyProperty.Register
                                                      ("YAxisAnnotationPaddingTop",
                                                       typeof(double),
                                                       typeof(CrosshairLayer),
                                                       new PropertyMetadata(double.NaN, (sender, e) => { (sender as CrosshairLayer).RaisePropertyChanged("YAxisAnnotationPaddingTop", e.OldValue, e.NewValue); }));

        /// <summary>
        /// Identifies the YAxisAnnotationPaddingRight dependency property.
        /// </summary>
        public static readonly DependencyProperty YAxisAnnotationPaddingRightProperty = DependencyProperty.Register
                                                      ("YAxisAnnotationPaddingRight",
                                                       typeof(double),
                                                       typeof(CrosshairLayer),
                                                       new PropertyMetadata(double.NaN, (sender, e) => { (sender as CrosshairLayer).RaisePropertyChanged("YAxisAnnotationPaddingRight", e.OldValue, e.NewValue); }));

        /// <summary>
        /// Identifies the YAxisAnnotationPaddingBottom dependency property.
        /// </summary>
        public static readonly DependencyProperty YAxisAnnotationPaddingBottomProperty = DependencyProperty.Register
                                                      ("YAxisAnnotationPaddingBottom",
                                                       typeof(double),
                                                       typeof(CrosshairLayer),
                                                       new PropertyMetadata(double.NaN, (sender, e) => { (sender as CrosshairLayer).RaisePropertyChanged("YAxisAnnotationPaddingBottom", e.OldValue, e.NewValue); }));

        /// <summary>
        /// Identifies the XAxisAnnotationStrokeThickness dependency property.
        /// </summary>
        public static readonly DependencyProperty XAxisAnnotationStrokeThicknessProperty = DependencyProperty.Register
                                                                                  ("XAxisAnnotationStrokeThickness",
                                                                                   typeof(double),
                                                                                   typeof(CrosshairLayer),
                                                                                   new PropertyMetadata(double.NaN, (sender, e) => { ((CrosshairLayer)sender).RaisePropertyChanged("XAxisAnnotationStrokeThickness", e.OldValue, e.NewValue); }));

        /// <summary>
        /// Identifies the YAxisAnnotationTextColor dependency property.
        /// </summary>
        public static readonly DependencyProperty YAxisAnnotationTextColorProperty = DependencyProperty.Register
                                                                                   ("YAxisAnnotationTextColor",
                                                                                    typeof(Brush),
                                                                                    typeof(CrosshairLayer),
                                                                                    new PropertyMetadata(null, (sender, e) => { ((CrosshairLayer)sender).RaisePropertyChanged("YAxisAnnotationTextColor", e.OldValue, e.NewValue); }));

        /// <summary>
        /// Identifies the YAxisAnnotationBackground dependency property.
        /// </summary>
        public static readonly DependencyProperty YAxisAnnotationBackgroundProperty = DependencyProperty.Register
                                                                                   ("YAxisAnnotationBackground",
                                                                                    typeof(Brush),
                                                                                    typeof(CrosshairLayer),
                                                                                    new PropertyMetadata(null, (sender, e) => { ((CrosshairLayer)sender).RaisePropertyChanged("YAxisAnnotationBackground", e.OldValue, e.NewValue); }));

        /// <summary>
        /// Identifies the YAxisAnnotationInterpolatedValuePrecision dependency property.
        /// </summary>
        public static readonly DependencyProperty YAxisAnnotationInterpolatedValuePrecisionProperty = DependencyProperty.Register
                                                                                  ("YAxisAnnotationInterpolatedValuePrecision",
                                                                                   typeof(int),
                                                                                   typeof(CrosshairLayer),
                                                                                   new PropertyMetadata(-1, (sender, e) => { ((CrosshairLayer)sender).RaisePropertyChanged("YAxisAnnotationInterpolatedValuePrecision", e.OldValue, e.NewValue); }));

        /// <summary>
        /// Identifies the YAxisAnnotationOutline dependency property.
        /// </summary>
        public static readonly DependencyProperty YAxisAnnotationOutlineProperty = DependencyProperty.Register
                                                                                  ("YAxisAnnotationOutline",
                                                                                   typeof(Brush),
                                                                                   typeof(CrosshairLayer),
                                                                                   new PropertyMetadata(null, (sender, e) => { ((CrosshairLayer)sender).RaisePropertyChanged("YAxisAnnotationOutline", e.OldValue, e.NewValue); }));

        /// <summary>
        /// Identifies the YAxisAnnotationStrokeThickness dependency property.
        /// </summary>
        public static readonly DependencyProperty YAxisAnnotationStrokeThicknessProperty = DependencyProperty.Register
                                                                                  ("YAxisAnnotationStrokeThickness",
                                                                                   typeof(double),
                                                                                   typeof(CrosshairLayer),
                                                                                   new PropertyMetadata(double.NaN, (sender, e) => { ((CrosshairLayer)sender).RaisePropertyChanged("YAxisAnnotationStrokeThickness", e.OldValue, e.NewValue); }));

        /// <summary>
        /// Both fields stay null until the first UpdateAnnotations call creates them together. The
        /// null check there tests only _annotations.
        /// </summary>
        List<Axis> _annotatedAxes;
        Dictionary<Axis, Pool<AxisAnnotation>> _annotations;

        /// <summary>
        /// Initializes a new instance of the <see cref="CrosshairLayer"/> class.
        /// </summary>
        public CrosshairLayer()
        {
            // Three separate frames are needed because preparation and rendering work on the
            // previous, current and transition frames independently. Sharing one instance would
            // let the lists of one frame overwrite another.
            CrosshairLayerFrame f = new CrosshairLayerFrame();
            CrosshairLayerFrame f1 = new CrosshairLayerFrame();
            CrosshairLayerFrame f2 = new CrosshairLayerFrame();

            PreviousFrame = f;
            CurrentFrame = f1;
            this.TransitionFrame = f2;

            // DefaultStyleKey points at this type so that the style defined for CrosshairLayer is
            // applied.
            this.DefaultStyleKey = typeof(CrosshairLayer);
        }

        /// <summary>
        /// Creates the associated view and returns it. 
        /// The returned type could differ for two series in the same grid, 
        /// especially if a specific view cannot render a specific series type.
        /// </summary>
        protected override SeriesView CreateView()
        {
            return new CrosshairLayerView(this);
        }

        /// <summary>
        /// Called after the view has been created, to give the series an opportunity to 
        /// obtain visuals from the view or to do any other initialization. This is 
        /// especially needed when there are lags between when a series is associated to a grid
        /// and when the view can be created.
        /// </summary>
        /// <param name="view">The view that was created.</param>
        protected internal override void OnViewCreated(SeriesView view)
        {
            base.OnViewCreated(view);
            // The view is kept as its concrete type because PrepareSeries and RenderFrame need
            // GetLightenedBrush and LinePool from it. This assumes CreateView always returns a
            // CrosshairLayerView.
            this.CrosshairView = (CrosshairLayerView)view;
        }

        [Infragistics.Portable.Runtime.TSSuppressSynthesizedInitializer]
        /// <summary>
        /// Gets at run-time the view as its appropriate subtype.
        /// </summary>
        protected CrosshairLayerView CrosshairView
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the stroke to use for the line, that indicates the actual value of the y-axis along its horizontal track.
        /// </summary>
        public Brush HorizontalLineStroke
        {
            get { return (Brush)GetValue(HorizontalLineStrokeProperty); }
            set { SetValue(HorizontalLineStrokeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the stroke to use for the line, that indicates the actual value of the x-axis along its vertical track.
        /// </summary>
        public Brush VerticalLineStroke
        {
            get { return (Brush)GetValue(VerticalLineStrokeProperty); }
            set { SetValue(VerticalLineStrokeProperty, value); }
        }
        /// <summary>
        /// Gets or sets the target series to follow.  If not set, the crosshair will follow along all series where possible.
        /// </summary>
        [Infragistics.Portable.Runtime.JAVASuppressWidgetMemberAttribute]
        [Infragistics.Portable.Runtime.WFSuppressWidgetMemberAttribute]
        [Infragistics.Portable.Runtime.JsonAPITreatAsRefAttribute]
        public Series TargetSeries
        {
            get { return (Series)GetValue(TargetSeriesProperty); }
            set { SetValue(TargetSeriesProperty, value); }
        }

        /// <summary>
        /// Gets or sets a boolean value indicating whether to use the interpolated value.  
        /// </summary>
        /// <remarks>
        /// A value of true indicates that the interpolated value will be used.   If false the true value
        /// will be used.  
        /// </remarks>
        [Infragistics.Portable.Runtime.WidgetDefaultBoolean(true)]
        public bool UseInterpolation
        {
            get { return (bool)GetValue(UseInterpolationProperty); }
            set { SetValue(UseInterpolationProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show annotation.
        /// </summary>
        [Infragistics.Portable.Runtime.WidgetDefaultBoolean(false)]
        public bool IsAxisAnnotationEnabled
        {
            get { return (bool)GetValue(IsAxisAnnotationEnabledProperty); }
            set { SetValue(IsAxisAnnotationEnabledProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the text for the x-axis annotation.
        /// </summary>
        public Brush XAxisAnnotationTextColor
        {
            get { return (Brush)GetValue(XAxisAnnotationTextColorProperty); }
            set { SetValue(XAxisAnnotationTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets a Brush representing the background goes behind the x-axis annotation.
        /// </summary>
        public Brush XAxisAnnotationBackground
        {
            get { return (Brush)GetValue(XAxisAnnotationBackgroundProperty); }
            set { SetValue(XAxisAnnotationBackgroundProperty, value); }
        }

        /// <summary>
        /// Gets or sets the number of decimal places to display for the value of the x-axis annotation when the value is interpolated.
        /// </summary>
        public int XAxisAnnotationInterpolatedValuePrecision
        {
            get { return (int)GetValue(XAxisAnnotationInterpolatedValuePrecisionProperty); }
            set { SetValue(XAxisAnnotationInterpolatedValuePrecisionProperty, value); }
        }

        /// <summary>
        /// Gets or sets the outline brush for the x-axis annotation.
        /// </summary>
        public Brush XAxisAnnotationOutline
        {
            get { return (Brush)GetValue(XAxisAnnotationOutlineProperty); }
            set { SetValue(XAxisAnnotationOutlineProperty, value); }
        }

        /// <summary>
        /// Gets or sets the padding for the left of the x-axis annotation.
        /// </summary>
        [Infragistics.Portable.Runtime.WidgetDefaultNumber(double.NaN)]
        public double XAxisAnnotationPaddingLeft
        {
            get { return (double)GetValue(XAxisAnnotationPaddingLeftProperty); }
            set { SetValue(XAxisAnnotationPaddingLeftProperty, value); }
        }

        /// <summary>
        /// Gets or sets the padding for the top of the x-axis annotation.
        /// </summary>
        [Infragistics.Portable.Runtime.WidgetDefaultNumber(double.NaN)]
        public double XAxisAnnotationPaddingTop
        {
            get { return (double)GetValue(XAxisAnnotationPaddingTopProperty); }
            set { SetValue(XAxisAnnotationPaddingTopProperty, value); }
        }

        /// <summary>
        /// Gets or sets the padding for the right of the x-axis annotation.
        /// </summary>
        [Infragistics.Portable.Runtime.WidgetDefaultNumber(double.NaN)]
        public double XAxisAnnotationPaddingRight
        {
            get { return (double)GetValue(XAxisAnnotationPaddingRightProperty); }
            set { SetValue(XAxisAnnotationPaddingRightProperty, value); }
        }

        /// <summary>
        /// Gets or sets the padding for the bottom of the x-axis annotation.
        /// </summary>
        [Infragistics.Portable.Runtime.WidgetDefaultNumber(double.NaN)]
        public double XAxisAnnotationPaddingBottom
        {
            get { return (double)GetValue(XAxisAnnotationPaddingBottomProperty); }
            set { SetValue(XAxisAnnotationPaddingBottomProperty, value); }
        }

        /// <summary>
        /// Gets or sets the y-axis annotation padding left.
        /// </summary>
        [Infragistics.Portable.Runtime.WidgetDefaultNumber(double.NaN)]
        public double YAxisAnnotationPaddingLeft
        {
            get { return (double)GetValue(YAxisAnnotationPaddingLeftProperty); }
            set { SetValue(YAxisAnnotationPaddingLeftProperty, value); }
        }

        /// <summary>
        /// Gets or sets the y-axis annotation padding top.
        /// </summary>
        [Infragistics.Portable.Runtime.WidgetDefaultNumber(double.NaN)]
        public double YAxisAnnotationPaddingTop
        {
            get { return (double)GetValue(YAxisAnnotationPaddingTopProperty); }
            set { SetValue(YAxisAnnotationPaddingTopProperty, value); }
        }

        /// <summary>
        /// Gets or sets the y-axis annotation padding right.
        /// </summary>
        [Infragistics.Portable.Runtime.WidgetDefaultNumber(double.NaN)]
        public double YAxisAnnotationPaddingRight
        {
            get { return (double)GetValue(YAxisAnnotationPaddingRightProperty); }
            set { SetValue(YAxisAnnotationPaddingRightProperty, value); }
        }

        /// <summary>
        /// Gets or sets the y-axis annotation padding bottom.
        /// </summary>
        [Infragistics.Portable.Runtime.WidgetDefaultNumber(double.NaN)]
        public double YAxisAnnotationPaddingBottom
        {
            get { return (double)GetValue(YAxisAnnotationPaddingBottomProperty); }
            set { SetValue(YAxisAnnotationPaddingBottomProperty, value); }
        }

        /// <summary>
        /// Gets or sets the x-axis annotation stroke thickness.
        /// </summary>
        public double XAxisAnnotationStrokeThickness
        {
            get { return (double)GetValue(XAxisAnnotationStrokeThicknessProperty); }
            set { SetValue(XAxisAnnotationStrokeThicknessProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color of the text for the y-axis annotation.
        /// </summary>
        public Brush YAxisAnnotationTextColor
        {
            get { return (Brush)GetValue(YAxisAnnotationTextColorProperty); }
            set { SetValue(YAxisAnnotationTextColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets a Brush representing the background goes behind the y-axis annotation.
        /// </summary>
        public Brush YAxisAnnotationBackground
        {
            get { return (Brush)GetValue(YAxisAnnotationBackgroundProperty); }
            set { SetValue(YAxisAnnotationBackgroundProperty, value); }
        }

        /// <summary>
        /// Gets or sets the number of decimal places to display for the value of the y-axis annotation when the value is interpolated.
        /// </summary>
        public int YAxisAnnotationInterpolatedValuePrecision
        {
            get { return (int)GetValue(YAxisAnnotationInterpolatedValuePrecisionProperty); }
            set { SetValue(YAxisAnnotationInterpolatedValuePrecisionProperty, value); }
        }

        /// <summary>
        /// Gets or sets the outline brush for the y-axis annotation.
        /// </summary>
        public Brush YAxisAnnotationOutline
        {
            get { return (Brush)GetValue(YAxisAnnotationOutlineProperty); }
            set { SetValue(YAxisAnnotationOutlineProperty, value); }
        }

        /// <summary>
        /// Gets or sets the y-axis annotation's stroke thickness.
        /// </summary>
        public double YAxisAnnotationStrokeThickness
        {
            get { return (double)GetValue(YAxisAnnotationStrokeThicknessProperty); }
            set { SetValue(YAxisAnnotationStrokeThicknessProperty, value); }
        }


        /// <summary>
        /// Identifies the VerticalLineVisibility dependency property.
        /// </summary>
        public static readonly DependencyProperty VerticalLineVisibilityProperty = DependencyProperty.Register("VerticalLineVisibility",
            typeof(Visibility),
            typeof(CrosshairLayer),
            new PropertyMetadata(Visibility.Visible, (sender, e) => { ((CrosshairLayer)sender).RaisePropertyChanged("VerticalLineVisibility", e.OldValue, e.NewValue); }));

        /// <summary>
        /// Identifies the HorizontalLineVisibility dependency property.
        /// </summary>
        public static readonly DependencyProperty HorizontalLineVisibilityProperty = DependencyProperty.Register("HorizontalLineVisibility",
            typeof(Visibility),
            typeof(CrosshairLayer),
            new PropertyMetadata(Visibility.Visible, (sender, e) => { ((CrosshairLayer)sender).RaisePropertyChanged("HorizontalLineVisibility", e.OldValue, e.NewValue); }));

        /// <summary>
        /// Gets or sets the visibility of the vertical line.
        /// </summary>
        [Infragistics.Portable.Runtime.JAVASuppressWidgetMemberAttribute]
        [Infragistics.Portable.Runtime.WidgetDefaultString("visible")]
        public Visibility VerticalLineVisibility
        {
            get { return (Visibility)GetValue(VerticalLineVisibilityProperty); }
            set { SetValue(VerticalLineVisibilityProperty, value); }
        }

        /// <summary>
        /// Gets or sets the visibility of the horizontal line.
        /// </summary>
        [Infragistics.Portable.Runtime.JAVASuppressWidgetMemberAttribute]
        [Infragistics.Portable.Runtime.WidgetDefaultString("visible")]
        public Visibility HorizontalLineVisibility
        {
            get { return (Visibility)GetValue(HorizontalLineVisibilityProperty); }
            set { SetValue(HorizontalLineVisibilityProperty, value); }
        }

        /// <summary>
        /// Identifies the SkipUnknownValues dependency property.
        /// </summary>
        public static readonly DependencyProperty SkipUnknownValuesProperty = DependencyProperty.Register("SkipUnknownValues",
            typeof(bool),
            typeof(CrosshairLayer),
            new PropertyMetadata(true, (sender, e) => { ((CrosshairLayer)sender).RaisePropertyChanged("SkipUnknownValues", e.OldValue, e.NewValue); }));

        /// <summary>
        /// Gets or sets a value indicating whether to skip unknown values in the data source, when determining the minimum and maximum data values 
        /// reachable by the series, among other purposes.
        /// </summary> 
        [Infragistics.Portable.Runtime.WidgetDefaultBoolean(true)]
        public bool SkipUnknownValues
        {
            get { return (bool)GetValue(SkipUnknownValuesProperty); }
            set { SetValue(SkipUnknownValuesProperty, value); }
        }

        /// <summary>
        /// Called when the render is being performed on our target series or on ourselves.
        /// </summary>
        /// <param name="series">The series that was rendered.</param>
        /// <param name="animate">A value indicating whether the series has animated or not.</param>
        protected override void OnDependentSeriesRender(Series series, bool animate)
        {
            // A null TargetSeries means the layer follows every series, so a render of any
            // dependent series re-renders the crosshair. Otherwise only the chosen series triggers
            // it.
            if (this.TargetSeries == null || this.TargetSeries == series)
            {
                
                // When the content is already marked dirty, a full refresh is pending, so the
                // layer does not render again here.
                if (!this.ContentInfo.IsDirty)
                {
                    this.RenderSeries(animate);
                }
            }
        }

        /// <summary>
        /// Prepares the given frame for use.  Sets values on the frame needed during the render process.  
        /// This method is called twice.  Once for the current frame and then again for the transition frame 
        /// if this series supports animation and animations are enabled.
        /// </summary>
        /// <param name="frame">The frame to prepare.</param>
        /// <param name="view">The view where the preparation takes place.</param>
        protected override void PrepareFrame(Frame frame, SeriesView view)
        {
            base.PrepareFrame(frame, view);

            // The cast relies on the frames set in the constructor all being CrosshairLayerFrame.
            var f = (CrosshairLayerFrame)frame;

            bool useInterpolation = this.UseInterpolation;
            bool skipUnknowns = this.SkipUnknownValues;

            //do cleanup
            f.LineHeights.Clear();
            f.LineWidths.Clear();
            f.HorizontalLineBrushes.Clear();
            f.VerticalLineBrushes.Clear();
            // Annotation data from the last preparation is cleared as well. Otherwise annotations
            // for series that are no longer valid would remain.
            AxisAnnotationFrameManager.Clear(f);

            // A valid TargetSeries restricts the crosshair to that one series. An unset or invalid
            // target falls back to every valid series in the viewer, so an invalid target never
            // leaves the layer empty as long as other series qualify.
            if (IsSeriesValid(this.TargetSeries))
            {
                PrepareSeries(this.TargetSeries, f, useInterpolation, skipUnknowns);
            }
            else
            {
                foreach (Series ser in this.SeriesViewer.Series)
                {
                    if (IsSeriesValid(ser))
                    {
                        PrepareSeries(ser, f, useInterpolation, skipUnknowns);
                    }
                }
            }
        }

        /// <summary>
        /// Checks if the given series is valid for the its supposed behavior.
        /// </summary>
        /// <param name="series">The series to check for.</param>
        /// <returns>Returns whether the series is valid.</returns>
        protected override bool IsSeriesValid(Series series)
        {
            if (!base.IsSeriesValid(series))
            {
                return false;
            }
            // A series also has to report a category position under the pointer. Item1 false means
            // no position is available, and such a series is left out.
            if (!this.GetCategoryPosition(series).Item1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Before a content refresh, annotations are updated only when the content is dirty or an
        /// animation is running. During an animation the transition frame is used, otherwise the
        /// current frame. No forced axis update is requested here.
        /// </summary>
        internal protected override void OnBeforeContentRefresh()
        {
            base.OnBeforeContentRefresh();

            // AnimationActive is checked again inside to pick the frame. The outer test only
            // decides whether any update happens.
            if (this.ContentInfo.IsDirty || this.AnimationActive())
            {
                if (this.AnimationActive())
                {
                    UpdateAnnotations((CrosshairLayerFrame)TransitionFrame, false);
                }
                else
                {
                    UpdateAnnotations((CrosshairLayerFrame)CurrentFrame, false);
                }
            }
        }

        void PrepareSeries(Series series, CrosshairLayerFrame f, bool useInterpolation, bool skipUnknowns)
        {
            // The position is looked up again here because PrepareSeries can be called directly. A
            // false flag adds nothing, which keeps the frame lists the same length as one another.
            var tuple = this.GetCategoryPosition(series);
            if (false == tuple.Item1)
            {
                return;
            }

            var pt = tuple.Item2;
            // The pointer position is mapped to a position on the series' data. Interpolation and
            // skipping unknown values are decided by the two flags read once in PrepareFrame.
            pt = series.GetSeriesValuePosition(pt, useInterpolation, skipUnknowns);

            // The brush is chosen in this order: the layer's ActualBrush, then its Brush, then a
            // lightened copy of the series' ActualBrush. If all of these are null, defaultColor
            // stays null.
            var defaultColor = this.ActualBrush;
            if(defaultColor == null) {defaultColor = this.Brush;}
            if (defaultColor == null)
            {
                defaultColor = series.ActualBrush;
                if (defaultColor != null) defaultColor = CrosshairView.GetLightenedBrush(defaultColor);
            }

            Brush horizontalColor = defaultColor;
            Brush verticalColor = defaultColor;
            // A line stroke set explicitly overrides the default for that direction only. The
            // other direction keeps defaultColor.
            if (this.HorizontalLineStroke != null) horizontalColor = this.HorizontalLineStroke;
            if (this.VerticalLineStroke != null) verticalColor = this.VerticalLineStroke;

            // One brush pair, one height and one width are added per series in the same order.
            // Index i in RenderFrame refers to the same series across all four lists.
            f.HorizontalLineBrushes.Add(horizontalColor);
            f.VerticalLineBrushes.Add(verticalColor);
            // The Y of the mapped point becomes the horizontal line's height and the X becomes the
            // vertical line's position. A NaN here makes RenderFrame skip the line.
            f.LineHeights.Add(pt.Y);
            f.LineWidths.Add(pt.X);

            //prepare axis annotations
            if (this.IsAxisAnnotationEnabled)
            {
                // Annotations are prepared only when enabled. They use the same mapped point and
                // default brush as the lines, and the line visibility flags decide which axes get
                // a label.
                AxisAnnotationFrameManager.Prepare(f,
                    pt,
                    series,
                    this.SeriesViewer,
                    this.GetEffectiveViewport(),
                    defaultColor,

                    XAxisAnnotationBackground,
                    XAxisAnnotationTextColor,
                    XAxisAnnotationOutline,
                    XAxisAnnotationPadding,
                    XAxisAnnotationStrokeThickness,

                    YAxisAnnotationBackground,
                    YAxisAnnotationTextColor,
                    YAxisAnnotationOutline,
                    YAxisAnnotationPadding,
                    YAxisAnnotationStrokeThickness,

                    this.VerticalLineVisibility == Visibility.Visible,
                    this.HorizontalLineVisibility == Visibility.Visible);
            }
        }

        /// <summary>
        /// Creates and removes axis annotations as necessary.
        /// During animations, they are updated to follow the axes.
        /// </summary>
        /// <param name="frame">The frame to reference.</param>
        /// <param name="forceAxisUpdate">Indicates whether the annotations during animation should be updated until the frame ends</param>
        protected void UpdateAnnotations(CrosshairLayerFrame frame, bool forceAxisUpdate)
        {
            // The pools and the axis list are created lazily on the first update. The flag tells
            // the manager that setup is needed that one time.
            bool needsAnnotationSetup = false;
            

            //create axis annotation pools if need to            
            if (this._annotations == null)
            {
                needsAnnotationSetup = true;
                _annotatedAxes = new List<Axis>();
                _annotations = new Dictionary<Axis, Pool<AxisAnnotation>>();
            }

            // The precision values and the format-label handlers are read at each update, so
            // changes to them apply on the next annotation refresh.
            AxisAnnotationFrameManager.UpdateAnnoations(this,
                frame, 
                needsAnnotationSetup, 
                this._annotations,
                this._annotatedAxes,
                forceAxisUpdate, 
                XAxisAnnotationInterpolatedValuePrecision,
                YAxisAnnotationInterpolatedValuePrecision,                
                XAxisAnnotationFormatLabel,
                YAxisAnnotationFormatLabel);
        }

        /// <summary>
        /// Takes the pool entry at index lineCount and returns it with the count moved on by one.
        /// The caller must store the returned count, because the int is passed by value. Index i
        /// picks the brush list entry for crosshair i. That entry was added in PrepareSeries in the
        /// same order as LineHeights and LineWidths.
        /// </summary>
        private Tuple<Path, int> FetchPath(Pool<Path> linePool, int lineCount, int i, CrosshairLayerFrame f, bool isVertical)
        {
            // The pool is indexed by lineCount, so any two calls in one render pass must use
            // different counts or they would overwrite the same path.
            Path l = linePool[lineCount];
            lineCount++;

            if (isVertical)
            {
                l.Stroke = f.VerticalLineBrushes[i];
                // Stroke and Fill use the same brush, so the path has one uniform colour whatever
                // the line geometry.
                l.Fill = f.VerticalLineBrushes[i];
            }
            else
            {
                l.Stroke = f.HorizontalLineBrushes[i];
                l.Fill = f.HorizontalLineBrushes[i];
            }

            // Thickness, dash array and dash cap come from the layer, not the series, so every
            // crosshair line shares them.
            l.StrokeThickness = this.Thickness;
            l.StrokeDashArray = this.DashArray;
            l.StrokeDashCap = (int)this.DashCap;

            return new Tuple<Path, int>(l, lineCount);
        }

        /// <summary>
        /// Renders the given frame onto the grid.  This method is called twice. Once for the current frame
        /// and then again for the transition frame if this series supports animation and animations are enabled.
        /// </summary>
        /// <param name="frame">The frame to render.</param>
        /// <param name="view">The view that will render the frame.</param>
        protected override void RenderFrame(Frame frame, SeriesView view)
        {
            base.RenderFrame(frame, view);
            Pool<Path> linePool = this.CrosshairView.LinePool;

            var f = (CrosshairLayerFrame)frame;
            int crosshairCount = f.LineHeights.Count;
            int lineCount = 0;
            // The viewport edges set the line extents. Vertical lines run from top to bottom and
            // horizontal lines from left to right, across the whole plot area.
            double left = view.Viewport.Left;
            double right = view.Viewport.Right;
            double top = view.Viewport.Top;
            double bottom = view.Viewport.Bottom;
                   
            bool verticalVisible = VerticalLineVisibility == Visibility.Visible;
            bool horizontalVisible = HorizontalLineVisibility == Visibility.Visible;
           
            for (int i = 0; i < crosshairCount; i++)
            {
                // Both coordinates are floored to whole pixels, so a crosshair at 120.7 is drawn
                // at 120. A NaN coordinate stays NaN after flooring, and the checks below test for
                // that.
                double newHeight = Math.Floor(f.LineHeights[i]);
                double newWidth = Math.Floor(f.LineWidths[i]);
                Path l = null;

                if (verticalVisible)
                {
                    // With the vertical line visible, a NaN height skips this crosshair entirely
                    // through continue. Neither line is drawn for it, even though the vertical
                    // line only uses the width, and no pool slot is used.
                    if (double.IsNaN(newHeight))
                    {
                        continue;
                    }

                    // Slots are handed out in order from the pool, so lineCount equals the number
                    // of paths used so far. With three crosshairs and both lines visible it ends
                    // at 6.
                    var tuple = FetchPath(linePool, lineCount, i, f, true);
                    l = tuple.Item1;
                    lineCount = tuple.Item2;

                    PathFigure figure = new PathFigure { StartPoint = new Point(newWidth, top) };
                    LineSegment segment = new LineSegment { Point = new Point(newWidth, bottom) };
                    figure.Segments.Add(segment);
                    PathGeometry geometry = new PathGeometry();
                    geometry.Figures.Add(figure);

                    l.Data = geometry;
                }

                // The horizontal line has its own NaN check because the vertical branch above does
                // not run, and so cannot skip, when the vertical line is hidden.
                if (horizontalVisible && false == double.IsNaN(newHeight))
                {
                    var tuple = FetchPath(linePool, lineCount, i, f, false);
                    l = tuple.Item1;
                    lineCount = tuple.Item2;

                    PathFigure figure = new PathFigure { StartPoint = new Point(left, newHeight) };
                    LineSegment segment = new LineSegment { Point = new Point(right, newHeight) };
                    figure.Segments.Add(segment);
                    PathGeometry geometry = new PathGeometry();
                    geometry.Figures.Add(figure);

                    l.Data = geometry;
                }
            }

            //clear stale lines
            linePool.Count = lineCount;            

            //update axis annotations
            if (this.AnimationActive())
            {
                UpdateAnnotations((CrosshairLayerFrame)TransitionFrame, true);
            }
            else
            {
                UpdateAnnotations((CrosshairLayerFrame)CurrentFrame, false);
            }
        }

        /// <summary>
        /// Specifies if the series requires preparation.
        /// </summary>
        protected override bool RequiresPrepare()
        {
            // Preparation is always required, because the crosshair position depends on the
            // pointer and must be recomputed on every render.
            return true;
        }

        /// <summary>
        /// Called when a property is updated.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="propertyName">The name of the property.</param>
        /// <param name="oldValue">The older value.</param>
        /// <param name="newValue">The newer value.</param>
        protected override void PropertyUpdatedOverride(object sender, string propertyName, object oldValue, object newValue)
        {
            base.PropertyUpdatedOverride(sender, propertyName, oldValue, newValue);
            // Each listed property triggers an animated re-render, so the frames are prepared
            // again with the new value.
            switch (propertyName)
            {
                case HorizontalLineVisibilityPropertyName:
                case VerticalLineVisibilityPropertyName:

                case TargetSeriesPropertyName:
                case IsAxisAnnotationEnabledPropertyName:
                case XAxisAnnotationBackgroundPropertyName:
                case XAxisAnnotationOutlinePropertyName:
                case XAxisAnnotationPaddingLeftPropertyName:
                case XAxisAnnotationPaddingTopPropertyName:
                case XAxisAnnotationPaddingRightPropertyName:
                case XAxisAnnotationPaddingBottomPropertyName:
                case XAxisAnnotationStrokeThicknessPropertyName:
                case XAxisAnnotationTextColorPropertyName:
                case YAxisAnnotationBackgroundPropertyName:
                case YAxisAnnotationOutlinePropertyName:
                case YAxisAnnotationPaddingLeftPropertyName:
                case YAxisAnnotationPaddingTopPropertyName:
                case YAxisAnnotationPaddingRightPropertyName:
                case YAxisAnnotationPaddingBottomPropertyName:
                case YAxisAnnotationStrokeThicknessPropertyName:
                case YAxisAnnotationTextColorPropertyName:
                case HorizontalLineStrokePropertyName:
                case VerticalLineStrokePropertyName:
                case UseInterpolationPropertyName:
                    this.RenderSeries(true);
                    break;
            }
        }
    }
}
