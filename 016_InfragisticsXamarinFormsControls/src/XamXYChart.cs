namespace Infragistics.XamarinForms.Controls.Charts
{
    using Infragistics.Core;
    using Xamarin.Forms;

    /// <summary>
    /// Represents an abstract class from which all XY charts should derive from.
    /// </summary>
    public abstract class XamXYChart : XamDomainChart
    {
        public static readonly BindableProperty XAxisExtentProperty;
        public static readonly BindableProperty XAxisInvertedProperty;
        public static readonly BindableProperty XAxisLabelProperty;
        public static readonly BindableProperty XAxisLabelAngleProperty;
        public static readonly BindableProperty XAxisLabelBottomMarginProperty;
        public static readonly BindableProperty XAxisLabelFontAttributesProperty;
        public static readonly BindableProperty XAxisLabelFontFamilyProperty;
        public static readonly BindableProperty XAxisLabelFontSizeProperty;
        public static readonly BindableProperty XAxisLabelHorizontalAlignmentProperty;
        public static readonly BindableProperty XAxisLabelLeftMarginProperty;
        public static readonly BindableProperty XAxisLabelRightMarginProperty;
        public static readonly BindableProperty XAxisLabelTextColorProperty;
        public static readonly BindableProperty XAxisLabelTopMarginProperty;
        public static readonly BindableProperty XAxisLabelVerticalAlignmentProperty;
        public static readonly BindableProperty XAxisLabelVisibilityProperty;
        public static readonly BindableProperty XAxisMajorStrokeProperty;
        public static readonly BindableProperty XAxisMajorStrokeThicknessProperty;
        public static readonly BindableProperty XAxisMinorStrokeProperty;
        public static readonly BindableProperty XAxisMinorStrokeThicknessProperty;
        public static readonly BindableProperty XAxisStripProperty;
        public static readonly BindableProperty XAxisStrokeProperty;
        public static readonly BindableProperty XAxisStrokeThicknessProperty;
        public static readonly BindableProperty XAxisTickLengthProperty;
        public static readonly BindableProperty XAxisTickStrokeProperty;
        public static readonly BindableProperty XAxisTickStrokeThicknessProperty;
        public static readonly BindableProperty XAxisTitleProperty;
        public static readonly BindableProperty XAxisTitleAlignmentProperty;
        public static readonly BindableProperty XAxisTitleAngleProperty;
        public static readonly BindableProperty XAxisTitleBottomMarginProperty;
        public static readonly BindableProperty XAxisTitleFontAttributesProperty;
        public static readonly BindableProperty XAxisTitleFontFamilyProperty;
        public static readonly BindableProperty XAxisTitleFontSizeProperty;
        public static readonly BindableProperty XAxisTitleLeftMarginProperty;
        public static readonly BindableProperty XAxisTitleMarginProperty;
        public static readonly BindableProperty XAxisTitleRightMarginProperty;
        public static readonly BindableProperty XAxisTitleTextColorProperty;
        public static readonly BindableProperty XAxisTitleTopMarginProperty;
        public static readonly BindableProperty YAxisExtentProperty;
        public static readonly BindableProperty YAxisInvertedProperty;
        public static readonly BindableProperty YAxisLabelProperty;
        public static readonly BindableProperty YAxisLabelAngleProperty;
        public static readonly BindableProperty YAxisLabelBottomMarginProperty;
        public static readonly BindableProperty YAxisLabelFontAttributesProperty;
        public static readonly BindableProperty YAxisLabelFontFamilyProperty;
        public static readonly BindableProperty YAxisLabelFontSizeProperty;
        public static readonly BindableProperty YAxisLabelHorizontalAlignmentProperty;
        public static readonly BindableProperty YAxisLabelLeftMarginProperty;
        public static readonly BindableProperty YAxisLabelLocationProperty;
        public static readonly BindableProperty YAxisLabelRightMarginProperty;
        public static readonly BindableProperty YAxisLabelTextColorProperty;
        public static readonly BindableProperty YAxisLabelTopMarginProperty;
        public static readonly BindableProperty YAxisLabelVerticalAlignmentProperty;
        public static readonly BindableProperty YAxisLabelVisibilityProperty;
        public static readonly BindableProperty YAxisMajorStrokeProperty;
        public static readonly BindableProperty YAxisMajorStrokeThicknessProperty;
        public static readonly BindableProperty YAxisMinorStrokeProperty;
        public static readonly BindableProperty YAxisMinorStrokeThicknessProperty;
        public static readonly BindableProperty YAxisStripProperty;
        public static readonly BindableProperty YAxisStrokeProperty;
        public static readonly BindableProperty YAxisStrokeThicknessProperty;
        public static readonly BindableProperty YAxisTickLengthProperty;
        public static readonly BindableProperty YAxisTickStrokeProperty;
        public static readonly BindableProperty YAxisTickStrokeThicknessProperty;
        public static readonly BindableProperty YAxisTitleProperty;
        public static readonly BindableProperty YAxisTitleAlignmentProperty;
        public static readonly BindableProperty YAxisTitleAngleProperty;
        public static readonly BindableProperty YAxisTitleBottomMarginProperty;
        public static readonly BindableProperty YAxisTitleFontAttributesProperty;
        public static readonly BindableProperty YAxisTitleFontFamilyProperty;
        public static readonly BindableProperty YAxisTitleFontSizeProperty;
        public static readonly BindableProperty YAxisTitleLeftMarginProperty;
        public static readonly BindableProperty YAxisTitleMarginProperty;
        public static readonly BindableProperty YAxisTitleRightMarginProperty;
        public static readonly BindableProperty YAxisTitleTextColorProperty;
        public static readonly BindableProperty YAxisTitleTopMarginProperty;

        /// <summary>
        /// These fields hold only the app's own handlers. The implementation is subscribed once, to
        /// OnXAxisFormatLabel or OnYAxisFormatLabel, and never to these delegates directly. That
        /// way the subscription can move to a new implementation without the app subscribing again.
        /// </summary>
        private AxisFormatLabelEventHandler _xAxisFormatLabel;
        private AxisFormatLabelEventHandler _yAxisFormatLabel;

        /// <summary>
        /// Runs once, before the type is first used. Every property is created with
        /// BindingMode.TwoWay, so a plain binding in XAML will also write values back to the
        /// source.
        /// </summary>
        static XamXYChart()
        {
            // Each validation callback in this constructor always returns true, so no value is
            // ever rejected. Its only job is the MarkHasValue side effect, which records that the
            // named property was set on this instance. That happens even when the new value equals
            // the default. The name string must match the property name exactly.
            XAxisExtentProperty = BindableProperty.Create("XAxisExtent", typeof(double), typeof(XamXYChart), double.NaN, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisExtent");
                    return true;
                });
            XAxisInvertedProperty = BindableProperty.Create("XAxisInverted", typeof(bool), typeof(XamXYChart), false, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisInverted");
                    return true;
                });
            XAxisLabelProperty = BindableProperty.Create("XAxisLabel", typeof(object), typeof(XamXYChart), null, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisLabel");
                    return true;
                });
            XAxisLabelAngleProperty = BindableProperty.Create("XAxisLabelAngle", typeof(double), typeof(XamXYChart), 0.0, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisLabelAngle");
                    return true;
                });
            XAxisLabelBottomMarginProperty = BindableProperty.Create("XAxisLabelBottomMargin", typeof(double), typeof(XamXYChart), 5.0, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisLabelBottomMargin");
                    return true;
                });
            XAxisLabelFontAttributesProperty = BindableProperty.Create("XAxisLabelFontAttributes", typeof(FontAttributes), typeof(XamXYChart), FontAttributes.None, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisLabelFontAttributes");
                    return true;
                });
            XAxisLabelFontFamilyProperty = BindableProperty.Create("XAxisLabelFontFamily", typeof(string), typeof(XamXYChart), "Verdana", BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisLabelFontFamily");
                    return true;
                });
            XAxisLabelFontSizeProperty = BindableProperty.Create("XAxisLabelFontSize", typeof(double), typeof(XamXYChart), 11.0, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisLabelFontSize");
                    return true;
                });
            XAxisLabelHorizontalAlignmentProperty = BindableProperty.Create("XAxisLabelHorizontalAlignment", typeof(Infragistics.Core.HorizontalAlignment), typeof(XamXYChart), Infragistics.Core.HorizontalAlignment.Center, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisLabelHorizontalAlignment");
                    return true;
                });
            XAxisLabelLeftMarginProperty = BindableProperty.Create("XAxisLabelLeftMargin", typeof(double), typeof(XamXYChart), 0.0, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisLabelLeftMargin");
                    return true;
                });
            XAxisLabelRightMarginProperty = BindableProperty.Create("XAxisLabelRightMargin", typeof(double), typeof(XamXYChart), 0.0, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisLabelRightMargin");
                    return true;
                });
            XAxisLabelTextColorProperty = BindableProperty.Create("XAxisLabelTextColor", typeof(Infragistics.XamarinForms.Brush), typeof(XamXYChart), null, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisLabelTextColor");
                    return true;
                });
            XAxisLabelTopMarginProperty = BindableProperty.Create("XAxisLabelTopMargin", typeof(double), typeof(XamXYChart), 5.0, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisLabelTopMargin");
                    return true;
                });
            XAxisLabelVerticalAlignmentProperty = BindableProperty.Create("XAxisLabelVerticalAlignment", typeof(Infragistics.Core.VerticalAlignment), typeof(XamXYChart), Infragistics.Core.VerticalAlignment.Top, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisLabelVerticalAlignment");
                    return true;
                });
            XAxisLabelVisibilityProperty = BindableProperty.Create("XAxisLabelVisibility", typeof(Infragistics.Core.Visibility), typeof(XamXYChart), Infragistics.Core.Visibility.Visible, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisLabelVisibility");
                    return true;
                });
            XAxisMajorStrokeProperty = BindableProperty.Create("XAxisMajorStroke", typeof(Infragistics.XamarinForms.Brush), typeof(XamXYChart), null, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisMajorStroke");
                    return true;
                });
            XAxisMajorStrokeThicknessProperty = BindableProperty.Create("XAxisMajorStrokeThickness", typeof(double), typeof(XamXYChart), 1.0, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisMajorStrokeThickness");
                    return true;
                });
            XAxisMinorStrokeProperty = BindableProperty.Create("XAxisMinorStroke", typeof(Infragistics.XamarinForms.Brush), typeof(XamXYChart), null, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisMinorStroke");
                    return true;
                });
            XAxisMinorStrokeThicknessProperty = BindableProperty.Create("XAxisMinorStrokeThickness", typeof(double), typeof(XamXYChart), 1.0, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisMinorStrokeThickness");
                    return true;
                });
            XAxisStripProperty = BindableProperty.Create("XAxisStrip", typeof(Infragistics.XamarinForms.Brush), typeof(XamXYChart), null, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisStrip");
                    return true;
                });
            XAxisStrokeProperty = BindableProperty.Create("XAxisStroke", typeof(Infragistics.XamarinForms.Brush), typeof(XamXYChart), null, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisStroke");
                    return true;
                });
            XAxisStrokeThicknessProperty = BindableProperty.Create("XAxisStrokeThickness", typeof(double), typeof(XamXYChart), 1.0, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisStrokeThickness");
                    return true;
                });
            XAxisTickLengthProperty = BindableProperty.Create("XAxisTickLength", typeof(double), typeof(XamXYChart), 5.0, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisTickLength");
                    return true;
                });
            XAxisTickStrokeProperty = BindableProperty.Create("XAxisTickStroke", typeof(Infragistics.XamarinForms.Brush), typeof(XamXYChart), null, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisTickStroke");
                    return true;
                });
            XAxisTickStrokeThicknessProperty = BindableProperty.Create("XAxisTickStrokeThickness", typeof(double), typeof(XamXYChart), 2.0, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisTickStrokeThickness");
                    return true;
                });
            XAxisTitleProperty = BindableProperty.Create("XAxisTitle", typeof(string), typeof(XamXYChart), null, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisTitle");
                    return true;
                });
            XAxisTitleAlignmentProperty = BindableProperty.Create("XAxisTitleAlignment", typeof(Infragistics.Core.HorizontalAlignment), typeof(XamXYChart), Infragistics.Core.HorizontalAlignment.Center, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisTitleAlignment");
                    return true;
                });
            XAxisTitleAngleProperty = BindableProperty.Create("XAxisTitleAngle", typeof(double), typeof(XamXYChart), 0.0, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisTitleAngle");
                    return true;
                });
            // NaN is the default for the four title side margins. Consumers must test with
            // double.IsNaN, because NaN never compares equal to anything, including itself.
            XAxisTitleBottomMarginProperty = BindableProperty.Create("XAxisTitleBottomMargin", typeof(double), typeof(XamXYChart), double.NaN, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisTitleBottomMargin");
                    return true;
                });
            XAxisTitleFontAttributesProperty = BindableProperty.Create("XAxisTitleFontAttributes", typeof(FontAttributes), typeof(XamXYChart), FontAttributes.None, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisTitleFontAttributes");
                    return true;
                });
            XAxisTitleFontFamilyProperty = BindableProperty.Create("XAxisTitleFontFamily", typeof(string), typeof(XamXYChart), "Verdana", BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisTitleFontFamily");
                    return true;
                });
            XAxisTitleFontSizeProperty = BindableProperty.Create("XAxisTitleFontSize", typeof(double), typeof(XamXYChart), 11.0, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisTitleFontSize");
                    return true;
                });
            XAxisTitleLeftMarginProperty = BindableProperty.Create("XAxisTitleLeftMargin", typeof(double), typeof(XamXYChart), double.NaN, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisTitleLeftMargin");
                    return true;
                });
            XAxisTitleMarginProperty = BindableProperty.Create("XAxisTitleMargin", typeof(double), typeof(XamXYChart), 0.0, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisTitleMargin");
                    return true;
                });
            XAxisTitleRightMarginProperty = BindableProperty.Create("XAxisTitleRightMargin", typeof(double), typeof(XamXYChart), double.NaN, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisTitleRightMargin");
                    return true;
                });
            XAxisTitleTextColorProperty = BindableProperty.Create("XAxisTitleTextColor", typeof(Infragistics.XamarinForms.Brush), typeof(XamXYChart), null, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisTitleTextColor");
                    return true;
                });
            XAxisTitleTopMarginProperty = BindableProperty.Create("XAxisTitleTopMargin", typeof(double), typeof(XamXYChart), double.NaN, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("XAxisTitleTopMargin");
                    return true;
                });
            // YAxisExtent also defaults to NaN, like XAxisExtent, so an unset extent is told apart
            // with double.IsNaN, not with == or 0.
            YAxisExtentProperty = BindableProperty.Create("YAxisExtent", typeof(double), typeof(XamXYChart), double.NaN, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisExtent");
                    return true;
                });
            YAxisInvertedProperty = BindableProperty.Create("YAxisInverted", typeof(bool), typeof(XamXYChart), false, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisInverted");
                    return true;
                });
            YAxisLabelProperty = BindableProperty.Create("YAxisLabel", typeof(object), typeof(XamXYChart), null, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisLabel");
                    return true;
                });
            YAxisLabelAngleProperty = BindableProperty.Create("YAxisLabelAngle", typeof(double), typeof(XamXYChart), 0.0, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisLabelAngle");
                    return true;
                });
            // The Y label defaults put the 5-unit gaps on the left and right (0 above and below).
            // The X label puts them on top and bottom. Keep each pair in step with its axis
            // orientation.
            YAxisLabelBottomMarginProperty = BindableProperty.Create("YAxisLabelBottomMargin", typeof(double), typeof(XamXYChart), 0.0, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisLabelBottomMargin");
                    return true;
                });
            YAxisLabelFontAttributesProperty = BindableProperty.Create("YAxisLabelFontAttributes", typeof(FontAttributes), typeof(XamXYChart), FontAttributes.None, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisLabelFontAttributes");
                    return true;
                });
            YAxisLabelFontFamilyProperty = BindableProperty.Create("YAxisLabelFontFamily", typeof(string), typeof(XamXYChart), "Verdana", BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisLabelFontFamily");
                    return true;
                });
            YAxisLabelFontSizeProperty = BindableProperty.Create("YAxisLabelFontSize", typeof(double), typeof(XamXYChart), 11.0, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisLabelFontSize");
                    return true;
                });
            YAxisLabelHorizontalAlignmentProperty = BindableProperty.Create("YAxisLabelHorizontalAlignment", typeof(Infragistics.Core.HorizontalAlignment), typeof(XamXYChart), Infragistics.Core.HorizontalAlignment.Right, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisLabelHorizontalAlignment");
                    return true;
                });
            YAxisLabelLeftMarginProperty = BindableProperty.Create("YAxisLabelLeftMargin", typeof(double), typeof(XamXYChart), 5.0, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisLabelLeftMargin");
                    return true;
                });
            YAxisLabelLocationProperty = BindableProperty.Create("YAxisLabelLocation", typeof(AxisLabelsLocation), typeof(XamXYChart), AxisLabelsLocation.OutsideLeft, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisLabelLocation");
                    return true;
                });
            YAxisLabelRightMarginProperty = BindableProperty.Create("YAxisLabelRightMargin", typeof(double), typeof(XamXYChart), 5.0, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisLabelRightMargin");
                    return true;
                });
            YAxisLabelTextColorProperty = BindableProperty.Create("YAxisLabelTextColor", typeof(Infragistics.XamarinForms.Brush), typeof(XamXYChart), null, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisLabelTextColor");
                    return true;
                });
            YAxisLabelTopMarginProperty = BindableProperty.Create("YAxisLabelTopMargin", typeof(double), typeof(XamXYChart), 0.0, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisLabelTopMargin");
                    return true;
                });
            YAxisLabelVerticalAlignmentProperty = BindableProperty.Create("YAxisLabelVerticalAlignment", typeof(Infragistics.Core.VerticalAlignment), typeof(XamXYChart), Infragistics.Core.VerticalAlignment.Center, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisLabelVerticalAlignment");
                    return true;
                });
            YAxisLabelVisibilityProperty = BindableProperty.Create("YAxisLabelVisibility", typeof(Infragistics.Core.Visibility), typeof(XamXYChart), Infragistics.Core.Visibility.Visible, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisLabelVisibility");
                    return true;
                });
            YAxisMajorStrokeProperty = BindableProperty.Create("YAxisMajorStroke", typeof(Infragistics.XamarinForms.Brush), typeof(XamXYChart), null, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisMajorStroke");
                    return true;
                });
            YAxisMajorStrokeThicknessProperty = BindableProperty.Create("YAxisMajorStrokeThickness", typeof(double), typeof(XamXYChart), 1.0, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisMajorStrokeThickness");
                    return true;
                });
            YAxisMinorStrokeProperty = BindableProperty.Create("YAxisMinorStroke", typeof(Infragistics.XamarinForms.Brush), typeof(XamXYChart), null, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisMinorStroke");
                    return true;
                });
            // Defaults to 0, unlike XAxisMinorStrokeThickness, which defaults to 1. The doc
            // comment on the property says the same.
            YAxisMinorStrokeThicknessProperty = BindableProperty.Create("YAxisMinorStrokeThickness", typeof(double), typeof(XamXYChart), 0.0, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisMinorStrokeThickness");
                    return true;
                });
            YAxisStripProperty = BindableProperty.Create("YAxisStrip", typeof(Infragistics.XamarinForms.Brush), typeof(XamXYChart), null, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisStrip");
                    return true;
                });
            YAxisStrokeProperty = BindableProperty.Create("YAxisStroke", typeof(Infragistics.XamarinForms.Brush), typeof(XamXYChart), null, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisStroke");
                    return true;
                });
            YAxisStrokeThicknessProperty = BindableProperty.Create("YAxisStrokeThickness", typeof(double), typeof(XamXYChart), 1.0, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisStrokeThickness");
                    return true;
                });
            // Defaults to 0, while XAxisTickLength defaults to 5.
            YAxisTickLengthProperty = BindableProperty.Create("YAxisTickLength", typeof(double), typeof(XamXYChart), 0.0, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisTickLength");
                    return true;
                });
            YAxisTickStrokeProperty = BindableProperty.Create("YAxisTickStroke", typeof(Infragistics.XamarinForms.Brush), typeof(XamXYChart), null, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisTickStroke");
                    return true;
                });
            YAxisTickStrokeThicknessProperty = BindableProperty.Create("YAxisTickStrokeThickness", typeof(double), typeof(XamXYChart), 2.0, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisTickStrokeThickness");
                    return true;
                });
            YAxisTitleProperty = BindableProperty.Create("YAxisTitle", typeof(string), typeof(XamXYChart), null, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisTitle");
                    return true;
                });
            // Typed as VerticalAlignment, while XAxisTitleAlignment is HorizontalAlignment.
            // Bindings and setters must supply the matching enum type.
            YAxisTitleAlignmentProperty = BindableProperty.Create("YAxisTitleAlignment", typeof(Infragistics.Core.VerticalAlignment), typeof(XamXYChart), Infragistics.Core.VerticalAlignment.Center, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisTitleAlignment");
                    return true;
                });
            // -90 is the only non-zero angle default. It turns the Y title a quarter turn from
            // horizontal.
            YAxisTitleAngleProperty = BindableProperty.Create("YAxisTitleAngle", typeof(double), typeof(XamXYChart), -90.0, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisTitleAngle");
                    return true;
                });
            YAxisTitleBottomMarginProperty = BindableProperty.Create("YAxisTitleBottomMargin", typeof(double), typeof(XamXYChart), double.NaN, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisTitleBottomMargin");
                    return true;
                });
            YAxisTitleFontAttributesProperty = BindableProperty.Create("YAxisTitleFontAttributes", typeof(FontAttributes), typeof(XamXYChart), FontAttributes.None, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisTitleFontAttributes");
                    return true;
                });
            YAxisTitleFontFamilyProperty = BindableProperty.Create("YAxisTitleFontFamily", typeof(string), typeof(XamXYChart), "Verdana", BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisTitleFontFamily");
                    return true;
                });
            YAxisTitleFontSizeProperty = BindableProperty.Create("YAxisTitleFontSize", typeof(double), typeof(XamXYChart), 11.0, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisTitleFontSize");
                    return true;
                });
            YAxisTitleLeftMarginProperty = BindableProperty.Create("YAxisTitleLeftMargin", typeof(double), typeof(XamXYChart), double.NaN, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisTitleLeftMargin");
                    return true;
                });
            YAxisTitleMarginProperty = BindableProperty.Create("YAxisTitleMargin", typeof(double), typeof(XamXYChart), 0.0, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisTitleMargin");
                    return true;
                });
            YAxisTitleRightMarginProperty = BindableProperty.Create("YAxisTitleRightMargin", typeof(double), typeof(XamXYChart), double.NaN, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisTitleRightMargin");
                    return true;
                });
            YAxisTitleTextColorProperty = BindableProperty.Create("YAxisTitleTextColor", typeof(Infragistics.XamarinForms.Brush), typeof(XamXYChart), null, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisTitleTextColor");
                    return true;
                });
            YAxisTitleTopMarginProperty = BindableProperty.Create("YAxisTitleTopMargin", typeof(double), typeof(XamXYChart), double.NaN, BindingMode.TwoWay,
                (o, v) => {
                    ((XamXYChart)o).MarkHasValue("YAxisTitleTopMargin");
                    return true;
                });
            // This is the last statement, so it runs after every BindableProperty field above is
            // assigned.
            Infragistics.XamarinForms.Controls.Charts.DataChartXfRendererExternalObjectRegistration.Init();
        }
        /// <summary>
        /// Hides the base property with a narrower type. The cast throws InvalidCastException if
        /// the base holds an implementation that is not an IXamXYChartImplementation. A null passes
        /// through as null.
        /// </summary>
        internal IXamXYChartImplementation Implementation
        {
            get
            {
                return (IXamXYChartImplementation)base.Implementation;
            }
        }
        /// <summary>
        /// Used to specify a fixed height for the major axis.
        /// </summary>
        public double XAxisExtent
        {
            get { 
                return (double)(object)base.GetValue(XAxisExtentProperty);
            }
            set { 
                base.SetValue(XAxisExtentProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets whether the X-axis should be flipped.
        /// </summary>
        public bool XAxisInverted
        {
            get { 
                return (bool)(object)base.GetValue(XAxisInvertedProperty);
            }
            set { 
                base.SetValue(XAxisInvertedProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the label for the x-axis.
        /// </summary>
        public object XAxisLabel
        {
            get { 
                return base.GetValue(XAxisLabelProperty);
            }
            set { 
                base.SetValue(XAxisLabelProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the angle at which the label is drawn. Defaults to 0.
        /// </summary>
        public double XAxisLabelAngle
        {
            get { 
                return (double)(object)base.GetValue(XAxisLabelAngleProperty);
            }
            set { 
                base.SetValue(XAxisLabelAngleProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the extent of the white space below the label to prevent it from touching/overlapping other elements.
        /// </summary>
        public double XAxisLabelBottomMargin
        {
            get { 
                return (double)(object)base.GetValue(XAxisLabelBottomMarginProperty);
            }
            set { 
                base.SetValue(XAxisLabelBottomMarginProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the FontAttributes to use for the label text.
        /// </summary>
        public Xamarin.Forms.FontAttributes XAxisLabelFontAttributes
        {
            get { 
                return (Xamarin.Forms.FontAttributes)(object)base.GetValue(XAxisLabelFontAttributesProperty);
            }
            set { 
                base.SetValue(XAxisLabelFontAttributesProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the FontFamily to use for the label text.
        /// </summary>
        public string XAxisLabelFontFamily
        {
            get { 
                return (string)(object)base.GetValue(XAxisLabelFontFamilyProperty);
            }
            set { 
                base.SetValue(XAxisLabelFontFamilyProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the FontSize to use for the label text.
        /// </summary>
        [TypeConverter(typeof(FontSizeConverter))]
        public double XAxisLabelFontSize
        {
            get { 
                return (double)(object)base.GetValue(XAxisLabelFontSizeProperty);
            }
            set { 
                base.SetValue(XAxisLabelFontSizeProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets how the label should be horizontally aligned. Defaults to Center.
        /// </summary>
        public Infragistics.Core.HorizontalAlignment XAxisLabelHorizontalAlignment
        {
            get { 
                return (Infragistics.Core.HorizontalAlignment)(object)base.GetValue(XAxisLabelHorizontalAlignmentProperty);
            }
            set { 
                base.SetValue(XAxisLabelHorizontalAlignmentProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the extent of the white space to the left of the label to prevent it from touching/overlapping other elements.
        /// </summary>
        public double XAxisLabelLeftMargin
        {
            get { 
                return (double)(object)base.GetValue(XAxisLabelLeftMarginProperty);
            }
            set { 
                base.SetValue(XAxisLabelLeftMarginProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the extent of the white space to the right of the label to prevent it from touching/overlapping other elements.
        /// </summary>
        public double XAxisLabelRightMargin
        {
            get { 
                return (double)(object)base.GetValue(XAxisLabelRightMarginProperty);
            }
            set { 
                base.SetValue(XAxisLabelRightMarginProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Brush to use to fill the text of the label.
        /// </summary>
        public Infragistics.XamarinForms.Brush XAxisLabelTextColor
        {
            get { 
                return (Infragistics.XamarinForms.Brush)(object)base.GetValue(XAxisLabelTextColorProperty);
            }
            set { 
                base.SetValue(XAxisLabelTextColorProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the extent of the white space above the label to prevent it from touching/overlapping other elements.
        /// </summary>
        public double XAxisLabelTopMargin
        {
            get { 
                return (double)(object)base.GetValue(XAxisLabelTopMarginProperty);
            }
            set { 
                base.SetValue(XAxisLabelTopMarginProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets how the label should be vertically aligned. Defaults to Top.
        /// </summary>
        public Infragistics.Core.VerticalAlignment XAxisLabelVerticalAlignment
        {
            get { 
                return (Infragistics.Core.VerticalAlignment)(object)base.GetValue(XAxisLabelVerticalAlignmentProperty);
            }
            set { 
                base.SetValue(XAxisLabelVerticalAlignmentProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets whether the labels are shown. Defaults to Visible.
        /// </summary>
        public Infragistics.Core.Visibility XAxisLabelVisibility
        {
            get { 
                return (Infragistics.Core.Visibility)(object)base.GetValue(XAxisLabelVisibilityProperty);
            }
            set { 
                base.SetValue(XAxisLabelVisibilityProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Brush used to stroke each line for a major gridline.
        /// </summary>
        public Infragistics.XamarinForms.Brush XAxisMajorStroke
        {
            get { 
                return (Infragistics.XamarinForms.Brush)(object)base.GetValue(XAxisMajorStrokeProperty);
            }
            set { 
                base.SetValue(XAxisMajorStrokeProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets a value that specifies the Thickness of the line for a major gridline. Defaults to 1.
        /// </summary>
        public double XAxisMajorStrokeThickness
        {
            get { 
                return (double)(object)base.GetValue(XAxisMajorStrokeThicknessProperty);
            }
            set { 
                base.SetValue(XAxisMajorStrokeThicknessProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Brush used to stroke each line for a minor gridline.
        /// </summary>
        public Infragistics.XamarinForms.Brush XAxisMinorStroke
        {
            get { 
                return (Infragistics.XamarinForms.Brush)(object)base.GetValue(XAxisMinorStrokeProperty);
            }
            set { 
                base.SetValue(XAxisMinorStrokeProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets a value that specifies the Thickness of the line for a minor gridline. Defaults to 1.
        /// </summary>
        public double XAxisMinorStrokeThickness
        {
            get { 
                return (double)(object)base.GetValue(XAxisMinorStrokeThicknessProperty);
            }
            set { 
                base.SetValue(XAxisMinorStrokeThicknessProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Brush used to fill the plot area where the x gridlines are drawn.
        /// </summary>
        public Infragistics.XamarinForms.Brush XAxisStrip
        {
            get { 
                return (Infragistics.XamarinForms.Brush)(object)base.GetValue(XAxisStripProperty);
            }
            set { 
                base.SetValue(XAxisStripProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets a brush used to paint the X-axis.
        /// </summary>
        public Infragistics.XamarinForms.Brush XAxisStroke
        {
            get { 
                return (Infragistics.XamarinForms.Brush)(object)base.GetValue(XAxisStrokeProperty);
            }
            set { 
                base.SetValue(XAxisStrokeProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the thickness of the X-axis.
        /// </summary>
        public double XAxisStrokeThickness
        {
            get { 
                return (double)(object)base.GetValue(XAxisStrokeThicknessProperty);
            }
            set { 
                base.SetValue(XAxisStrokeThicknessProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the distance between the end of a major tick and the opposite end of a minor tick.
        /// </summary>
        public double XAxisTickLength
        {
            get { 
                return (double)(object)base.GetValue(XAxisTickLengthProperty);
            }
            set { 
                base.SetValue(XAxisTickLengthProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Brush used to stroke each line of tick marks along the axis.
        /// </summary>
        public Infragistics.XamarinForms.Brush XAxisTickStroke
        {
            get { 
                return (Infragistics.XamarinForms.Brush)(object)base.GetValue(XAxisTickStrokeProperty);
            }
            set { 
                base.SetValue(XAxisTickStrokeProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets a value that specifies the Thickness of the lines of tick marks along the axis. Defaults to 2.
        /// </summary>
        public double XAxisTickStrokeThickness
        {
            get { 
                return (double)(object)base.GetValue(XAxisTickStrokeThicknessProperty);
            }
            set { 
                base.SetValue(XAxisTickStrokeThicknessProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the title for the x-axis.
        /// </summary>
        public string XAxisTitle
        {
            get { 
                return (string)(object)base.GetValue(XAxisTitleProperty);
            }
            set { 
                base.SetValue(XAxisTitleProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets how the title should be horizontally aligned. Defaults to Center.
        /// </summary>
        public Infragistics.Core.HorizontalAlignment XAxisTitleAlignment
        {
            get { 
                return (Infragistics.Core.HorizontalAlignment)(object)base.GetValue(XAxisTitleAlignmentProperty);
            }
            set { 
                base.SetValue(XAxisTitleAlignmentProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the angle at which the title is drawn. Defaults to 0.
        /// </summary>
        public double XAxisTitleAngle
        {
            get { 
                return (double)(object)base.GetValue(XAxisTitleAngleProperty);
            }
            set { 
                base.SetValue(XAxisTitleAngleProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the extent of the white space below the title to prevent it from touching/overlapping other elements.
        /// </summary>
        public double XAxisTitleBottomMargin
        {
            get { 
                return (double)(object)base.GetValue(XAxisTitleBottomMarginProperty);
            }
            set { 
                base.SetValue(XAxisTitleBottomMarginProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the FontAttributes to use for the title text.
        /// </summary>
        public Xamarin.Forms.FontAttributes XAxisTitleFontAttributes
        {
            get { 
                return (Xamarin.Forms.FontAttributes)(object)base.GetValue(XAxisTitleFontAttributesProperty);
            }
            set { 
                base.SetValue(XAxisTitleFontAttributesProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the FontFamily to use for the title text.
        /// </summary>
        public string XAxisTitleFontFamily
        {
            get { 
                return (string)(object)base.GetValue(XAxisTitleFontFamilyProperty);
            }
            set { 
                base.SetValue(XAxisTitleFontFamilyProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the FontSize to use for the title text.
        /// </summary>
        [TypeConverter(typeof(FontSizeConverter))]
        public double XAxisTitleFontSize
        {
            get { 
                return (double)(object)base.GetValue(XAxisTitleFontSizeProperty);
            }
            set { 
                base.SetValue(XAxisTitleFontSizeProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the extent of the white space to the left of the title to prevent it from touching/overlapping other elements.
        /// </summary>
        public double XAxisTitleLeftMargin
        {
            get { 
                return (double)(object)base.GetValue(XAxisTitleLeftMarginProperty);
            }
            set { 
                base.SetValue(XAxisTitleLeftMarginProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the extent of the white space between the plot area and the title.
        /// </summary>
        public double XAxisTitleMargin
        {
            get { 
                return (double)(object)base.GetValue(XAxisTitleMarginProperty);
            }
            set { 
                base.SetValue(XAxisTitleMarginProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the extent of the white space to the right of the title to prevent it from touching/overlapping other elements.
        /// </summary>
        public double XAxisTitleRightMargin
        {
            get { 
                return (double)(object)base.GetValue(XAxisTitleRightMarginProperty);
            }
            set { 
                base.SetValue(XAxisTitleRightMarginProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Brush to use to fill the text of the title.
        /// </summary>
        public Infragistics.XamarinForms.Brush XAxisTitleTextColor
        {
            get { 
                return (Infragistics.XamarinForms.Brush)(object)base.GetValue(XAxisTitleTextColorProperty);
            }
            set { 
                base.SetValue(XAxisTitleTextColorProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the extent of the white space above the title to prevent it from touching/overlapping other elements.
        /// </summary>
        public double XAxisTitleTopMargin
        {
            get { 
                return (double)(object)base.GetValue(XAxisTitleTopMarginProperty);
            }
            set { 
                base.SetValue(XAxisTitleTopMarginProperty, value);
            }
        }
        /// <summary>
        /// Used to specify a fixed height for the minor axis.
        /// </summary>
        public double YAxisExtent
        {
            get { 
                return (double)(object)base.GetValue(YAxisExtentProperty);
            }
            set { 
                base.SetValue(YAxisExtentProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets whether the Y-axis should be flipped.
        /// </summary>
        public bool YAxisInverted
        {
            get { 
                return (bool)(object)base.GetValue(YAxisInvertedProperty);
            }
            set { 
                base.SetValue(YAxisInvertedProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the label for the y-axis.
        /// </summary>
        public object YAxisLabel
        {
            get { 
                return base.GetValue(YAxisLabelProperty);
            }
            set { 
                base.SetValue(YAxisLabelProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the angle at which the label is drawn. Defaults to 0.
        /// </summary>
        public double YAxisLabelAngle
        {
            get { 
                return (double)(object)base.GetValue(YAxisLabelAngleProperty);
            }
            set { 
                base.SetValue(YAxisLabelAngleProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the extent of the white space below the label to prevent it from touching/overlapping other elements.
        /// </summary>
        public double YAxisLabelBottomMargin
        {
            get { 
                return (double)(object)base.GetValue(YAxisLabelBottomMarginProperty);
            }
            set { 
                base.SetValue(YAxisLabelBottomMarginProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the FontAttributes to use for the label text.
        /// </summary>
        public Xamarin.Forms.FontAttributes YAxisLabelFontAttributes
        {
            get { 
                return (Xamarin.Forms.FontAttributes)(object)base.GetValue(YAxisLabelFontAttributesProperty);
            }
            set { 
                base.SetValue(YAxisLabelFontAttributesProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the FontFamily to use for the label text.
        /// </summary>
        public string YAxisLabelFontFamily
        {
            get { 
                return (string)(object)base.GetValue(YAxisLabelFontFamilyProperty);
            }
            set { 
                base.SetValue(YAxisLabelFontFamilyProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the FontSize to use for the label text.
        /// </summary>
        [TypeConverter(typeof(FontSizeConverter))]
        public double YAxisLabelFontSize
        {
            get { 
                return (double)(object)base.GetValue(YAxisLabelFontSizeProperty);
            }
            set { 
                base.SetValue(YAxisLabelFontSizeProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets how the label should be horizontally aligned. Defaults to Right.
        /// </summary>
        public Infragistics.Core.HorizontalAlignment YAxisLabelHorizontalAlignment
        {
            get { 
                return (Infragistics.Core.HorizontalAlignment)(object)base.GetValue(YAxisLabelHorizontalAlignmentProperty);
            }
            set { 
                base.SetValue(YAxisLabelHorizontalAlignmentProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the extent of the white space to the left of the label to prevent it from touching/overlapping other elements.
        /// </summary>
        public double YAxisLabelLeftMargin
        {
            get { 
                return (double)(object)base.GetValue(YAxisLabelLeftMarginProperty);
            }
            set { 
                base.SetValue(YAxisLabelLeftMarginProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the location of the labels in relation to the tick marks.
        /// </summary>
        public Infragistics.XamarinForms.Controls.Charts.AxisLabelsLocation YAxisLabelLocation
        {
            get { 
                return (Infragistics.XamarinForms.Controls.Charts.AxisLabelsLocation)(object)base.GetValue(YAxisLabelLocationProperty);
            }
            set { 
                base.SetValue(YAxisLabelLocationProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the extent of the white space to the right of the label to prevent it from touching/overlapping other elements.
        /// </summary>
        public double YAxisLabelRightMargin
        {
            get { 
                return (double)(object)base.GetValue(YAxisLabelRightMarginProperty);
            }
            set { 
                base.SetValue(YAxisLabelRightMarginProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Brush to use to fill the text of the label.
        /// </summary>
        public Infragistics.XamarinForms.Brush YAxisLabelTextColor
        {
            get { 
                return (Infragistics.XamarinForms.Brush)(object)base.GetValue(YAxisLabelTextColorProperty);
            }
            set { 
                base.SetValue(YAxisLabelTextColorProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the extent of the white space above the label to prevent it from touching/overlapping other elements.
        /// </summary>
        public double YAxisLabelTopMargin
        {
            get { 
                return (double)(object)base.GetValue(YAxisLabelTopMarginProperty);
            }
            set { 
                base.SetValue(YAxisLabelTopMarginProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets how the label should be vertically aligned. Defaults to Center.
        /// </summary>
        public Infragistics.Core.VerticalAlignment YAxisLabelVerticalAlignment
        {
            get { 
                return (Infragistics.Core.VerticalAlignment)(object)base.GetValue(YAxisLabelVerticalAlignmentProperty);
            }
            set { 
                base.SetValue(YAxisLabelVerticalAlignmentProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets whether the labels are shown. Defaults to Visible.
        /// </summary>
        public Infragistics.Core.Visibility YAxisLabelVisibility
        {
            get { 
                return (Infragistics.Core.Visibility)(object)base.GetValue(YAxisLabelVisibilityProperty);
            }
            set { 
                base.SetValue(YAxisLabelVisibilityProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Brush used to stroke each line for a major gridline.
        /// </summary>
        public Infragistics.XamarinForms.Brush YAxisMajorStroke
        {
            get { 
                return (Infragistics.XamarinForms.Brush)(object)base.GetValue(YAxisMajorStrokeProperty);
            }
            set { 
                base.SetValue(YAxisMajorStrokeProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets a value that specifies the Thickness of the line for a major gridline. Defaults to 1.
        /// </summary>
        public double YAxisMajorStrokeThickness
        {
            get { 
                return (double)(object)base.GetValue(YAxisMajorStrokeThicknessProperty);
            }
            set { 
                base.SetValue(YAxisMajorStrokeThicknessProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Brush used to stroke each line for a minor gridline.
        /// </summary>
        public Infragistics.XamarinForms.Brush YAxisMinorStroke
        {
            get { 
                return (Infragistics.XamarinForms.Brush)(object)base.GetValue(YAxisMinorStrokeProperty);
            }
            set { 
                base.SetValue(YAxisMinorStrokeProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets a value that specifies the Thickness of the line for a minor gridline. Defaults to 0.
        /// </summary>
        public double YAxisMinorStrokeThickness
        {
            get { 
                return (double)(object)base.GetValue(YAxisMinorStrokeThicknessProperty);
            }
            set { 
                base.SetValue(YAxisMinorStrokeThicknessProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Brush used to fill the plot area where the y gridlines are drawn.
        /// </summary>
        public Infragistics.XamarinForms.Brush YAxisStrip
        {
            get { 
                return (Infragistics.XamarinForms.Brush)(object)base.GetValue(YAxisStripProperty);
            }
            set { 
                base.SetValue(YAxisStripProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets a brush used to paint the Y-axis.
        /// </summary>
        public Infragistics.XamarinForms.Brush YAxisStroke
        {
            get { 
                return (Infragistics.XamarinForms.Brush)(object)base.GetValue(YAxisStrokeProperty);
            }
            set { 
                base.SetValue(YAxisStrokeProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the thickness of the Y-axis.
        /// </summary>
        public double YAxisStrokeThickness
        {
            get { 
                return (double)(object)base.GetValue(YAxisStrokeThicknessProperty);
            }
            set { 
                base.SetValue(YAxisStrokeThicknessProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the distance between the end of a major tick and the opposite end of a minor tick. Defaults to 0.
        /// </summary>
        public double YAxisTickLength
        {
            get { 
                return (double)(object)base.GetValue(YAxisTickLengthProperty);
            }
            set { 
                base.SetValue(YAxisTickLengthProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Brush used to stroke each line of tick marks along the axis.
        /// </summary>
        public Infragistics.XamarinForms.Brush YAxisTickStroke
        {
            get { 
                return (Infragistics.XamarinForms.Brush)(object)base.GetValue(YAxisTickStrokeProperty);
            }
            set { 
                base.SetValue(YAxisTickStrokeProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets a value that specifies the Thickness of the lines of tick marks along the axis. Defaults to 2.
        /// </summary>
        public double YAxisTickStrokeThickness
        {
            get { 
                return (double)(object)base.GetValue(YAxisTickStrokeThicknessProperty);
            }
            set { 
                base.SetValue(YAxisTickStrokeThicknessProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the title for the y-axis.
        /// </summary>
        public string YAxisTitle
        {
            get { 
                return (string)(object)base.GetValue(YAxisTitleProperty);
            }
            set { 
                base.SetValue(YAxisTitleProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets how the title should be vertically aligned. Defaults to Center.
        /// </summary>
        public Infragistics.Core.VerticalAlignment YAxisTitleAlignment
        {
            get { 
                return (Infragistics.Core.VerticalAlignment)(object)base.GetValue(YAxisTitleAlignmentProperty);
            }
            set { 
                base.SetValue(YAxisTitleAlignmentProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the angle at which the title is drawn. Defaults to -90.
        /// </summary>
        public double YAxisTitleAngle
        {
            get { 
                return (double)(object)base.GetValue(YAxisTitleAngleProperty);
            }
            set { 
                base.SetValue(YAxisTitleAngleProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the extent of the white space below the title to prevent it from touching/overlapping other elements.
        /// </summary>
        public double YAxisTitleBottomMargin
        {
            get { 
                return (double)(object)base.GetValue(YAxisTitleBottomMarginProperty);
            }
            set { 
                base.SetValue(YAxisTitleBottomMarginProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the FontAttributes to use for the title text.
        /// </summary>
        public Xamarin.Forms.FontAttributes YAxisTitleFontAttributes
        {
            get { 
                return (Xamarin.Forms.FontAttributes)(object)base.GetValue(YAxisTitleFontAttributesProperty);
            }
            set { 
                base.SetValue(YAxisTitleFontAttributesProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the FontFamily to use for the title text.
        /// </summary>
        public string YAxisTitleFontFamily
        {
            get { 
                return (string)(object)base.GetValue(YAxisTitleFontFamilyProperty);
            }
            set { 
                base.SetValue(YAxisTitleFontFamilyProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the FontSize to use for the title text.
        /// </summary>
        [TypeConverter(typeof(FontSizeConverter))]
        public double YAxisTitleFontSize
        {
            get { 
                return (double)(object)base.GetValue(YAxisTitleFontSizeProperty);
            }
            set { 
                base.SetValue(YAxisTitleFontSizeProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the extent of the white space to the left of the title to prevent it from touching/overlapping other elements.
        /// </summary>
        public double YAxisTitleLeftMargin
        {
            get { 
                return (double)(object)base.GetValue(YAxisTitleLeftMarginProperty);
            }
            set { 
                base.SetValue(YAxisTitleLeftMarginProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the extent of the white space between the plot area and the title.
        /// </summary>
        public double YAxisTitleMargin
        {
            get { 
                return (double)(object)base.GetValue(YAxisTitleMarginProperty);
            }
            set { 
                base.SetValue(YAxisTitleMarginProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the extent of the white space to the right of the title to prevent it from touching/overlapping other elements.
        /// </summary>
        public double YAxisTitleRightMargin
        {
            get { 
                return (double)(object)base.GetValue(YAxisTitleRightMarginProperty);
            }
            set { 
                base.SetValue(YAxisTitleRightMarginProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Brush to use to fill the text of the title.
        /// </summary>
        public Infragistics.XamarinForms.Brush YAxisTitleTextColor
        {
            get { 
                return (Infragistics.XamarinForms.Brush)(object)base.GetValue(YAxisTitleTextColorProperty);
            }
            set { 
                base.SetValue(YAxisTitleTextColorProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the extent of the white space above the title to prevent it from touching/overlapping other elements.
        /// </summary>
        public double YAxisTitleTopMargin
        {
            get { 
                return (double)(object)base.GetValue(YAxisTitleTopMarginProperty);
            }
            set { 
                base.SetValue(YAxisTitleTopMarginProperty, value);
            }
        }
        /// <summary>
        /// Gets the scaled x-value.
        /// </summary>
        public double GetScaledValueX(
            double unscaledValue)
        {
            // With no implementation attached, this returns 0.0. That cannot be told apart from a
            // real scaled result of 0.
            if (this.Implementation != null)
            {
                return this.Implementation.GetScaledValueX(unscaledValue);
            }
            return 0.0;
        }
        /// <summary>
        /// Gets the scaled y-value.
        /// </summary>
        public double GetScaledValueY(
            double unscaledValue)
        {
            // Same fallback as GetScaledValueX: 0.0 when no implementation is attached.
            if (this.Implementation != null)
            {
                return this.Implementation.GetScaledValueY(unscaledValue);
            }
            return 0.0;
        }
        /// <summary>
        /// Gets the unscaled x-value.
        /// </summary>
        public double GetUnscaledValueX(
            double scaledValue)
        {
            // Returns 0.0 when no implementation is attached.
            if (this.Implementation != null)
            {
                return this.Implementation.GetUnscaledValueX(scaledValue);
            }
            return 0.0;
        }
        /// <summary>
        /// Gets the unscaled y-value.
        /// </summary>
        public double GetUnscaledValueY(
            double scaledValue)
        {
            // Returns 0.0 when no implementation is attached.
            if (this.Implementation != null)
            {
                return this.Implementation.GetUnscaledValueY(scaledValue);
            }
            return 0.0;
        }
        /// <summary>
        /// Moves the two format-label forwarders from the current implementation to newImpl, then
        /// hands newImpl to the base. newImpl must be null or an IXamXYChartImplementation.
        /// Otherwise the casts below throw.
        /// </summary>
        internal override void InitializeImplementation(
            IXamDomainChartImplementation newImpl)
        {
            // This must read this.Implementation before base.InitializeImplementation runs,
            // because at this point it still returns the old implementation. Calling the base
            // first would unhook from the new one instead.
            IXamXYChartImplementation xyChartImpl = (IXamXYChartImplementation)this.Implementation;
            if (xyChartImpl != null)
            {
                // The forwarder is only attached while the app has handlers, so it is only
                // detached under the same condition. This keeps attach and detach balanced.
                if (this._xAxisFormatLabel != null)
                {
                    xyChartImpl.XAxisFormatLabel -= this.OnXAxisFormatLabel;
                }
                if (this._yAxisFormatLabel != null)
                {
                    xyChartImpl.YAxisFormatLabel -= this.OnYAxisFormatLabel;
                }
            }
            // A null newImpl just leaves the chart with no subscriptions; the base call still
            // runs.
            if (newImpl != null)
            {
                if (this._xAxisFormatLabel != null)
                {
                    ((IXamXYChartImplementation)newImpl).XAxisFormatLabel += this.OnXAxisFormatLabel;
                }
                if (this._yAxisFormatLabel != null)
                {
                    ((IXamXYChartImplementation)newImpl).YAxisFormatLabel += this.OnYAxisFormatLabel;
                }
            }
            // The cast throws if newImpl is not null and not an IXamXYChartImplementation.
            base.InitializeImplementation((IXamXYChartImplementation)newImpl);
        }
        /// <summary>
        /// Forwards the implementation's event to the app's handlers.
        /// </summary>
        private void OnXAxisFormatLabel(object sender, AxisFormatLabelEventArgs item)
        {
            // Copying to a local means a handler removed on another thread between the null check
            // and the call cannot turn the call into a null dereference.
            AxisFormatLabelEventHandler handler = this._xAxisFormatLabel;
            if (handler != null)
            {
                // Passes this chart as sender, not the implementation, so app handlers see the
                // control they subscribed to.
                handler(this, item);
            }
        }
        /// <summary>
        /// Occurs when a new label is needed for each tick of the X-axis.
        /// </summary>
        public event AxisFormatLabelEventHandler XAxisFormatLabel
        {
            // The forwarder is attached only when the handler list goes from empty to non-empty.
            // The implementation therefore holds one subscription however many app handlers there
            // are.
            add
            {
                AxisFormatLabelEventHandler oldHandler = this._xAxisFormatLabel;
                this._xAxisFormatLabel += value;
                // Adding a null value leaves the field unchanged, so this check stays false and
                // nothing is attached.
                if (this._xAxisFormatLabel != null &&
                    oldHandler == null)
                {
                    // If no implementation exists yet, nothing is attached here.
                    // InitializeImplementation attaches the forwarder when an implementation
                    // arrives.
                    if (this.Implementation != null)
                    {
                        this.Implementation.XAxisFormatLabel += this.OnXAxisFormatLabel;
                    }
                }
            }
            // The forwarder is detached only when the last app handler is removed, so it mirrors
            // the attach condition in add.
            remove
            {
                AxisFormatLabelEventHandler oldHandler = this._xAxisFormatLabel;
                // Removing a handler that was never added leaves the field unchanged, so the
                // implementation subscription stays in place.
                this._xAxisFormatLabel -= value;
                if (this._xAxisFormatLabel == null &&
                    oldHandler != null)
                {
                    if (this.Implementation != null)
                    {
                        this.Implementation.XAxisFormatLabel -= this.OnXAxisFormatLabel;
                    }
                }
            }
        }
        /// <summary>
        /// Y-axis twin of OnXAxisFormatLabel. It copies the delegate locally for the same reason,
        /// and passes this chart as sender.
        /// </summary>
        private void OnYAxisFormatLabel(object sender, AxisFormatLabelEventArgs item)
        {
            AxisFormatLabelEventHandler handler = this._yAxisFormatLabel;
            if (handler != null)
            {
                handler(this, item);
            }
        }
        /// <summary>
        /// Occurs when a new label is needed for each tick of the Y-axis.
        /// </summary>
        public event AxisFormatLabelEventHandler YAxisFormatLabel
        {
            // The same empty-to-non-empty rule as XAxisFormatLabel gives exactly one forwarder
            // subscription on the implementation.
            add
            {
                AxisFormatLabelEventHandler oldHandler = this._yAxisFormatLabel;
                this._yAxisFormatLabel += value;
                if (this._yAxisFormatLabel != null &&
                    oldHandler == null)
                {
                    if (this.Implementation != null)
                    {
                        this.Implementation.YAxisFormatLabel += this.OnYAxisFormatLabel;
                    }
                }
            }
            // Detaches only on the transition from non-empty to empty, matching add.
            remove
            {
                AxisFormatLabelEventHandler oldHandler = this._yAxisFormatLabel;
                this._yAxisFormatLabel -= value;
                if (this._yAxisFormatLabel == null &&
                    oldHandler != null)
                {
                    if (this.Implementation != null)
                    {
                        this.Implementation.YAxisFormatLabel -= this.OnYAxisFormatLabel;
                    }
                }
            }
        }
    }
}
