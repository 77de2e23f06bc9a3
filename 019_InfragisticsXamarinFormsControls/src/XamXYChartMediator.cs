/**This file has been auto-generated do not modify **/
using System;
using Infragistics.Controls.Charts;
using Infragistics.Core;
using Infragistics.Core.Charts;
using Infragistics.Portable.Runtime;
using Infragistics.XamarinForms.Controls;
namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// Bridges a Xamarin.Forms XamXYChart and a native XYChartView in three ways. XF property
    /// changes are pushed onto the native view by name. Scaling calls convert between XF units and
    /// pixel units. The two axis label formatting events are relayed from the native view back to
    /// XF subscribers. The IXamXYChartImplementation members are implemented explicitly, so they
    /// can be reached only through that interface. Each override here also calls its
    /// XamDomainChartMediator version, so names this class does not handle still reach the base.
    /// </summary>
    internal class XamXYChartMediator<TElement, TNative> : XamDomainChartMediator<TElement, TNative>, IXamXYChartImplementation where TElement : global::Infragistics.XamarinForms.Controls.Charts.XamXYChart where TNative : global::Infragistics.Controls.Charts.XYChartView
    {
        /// <summary>
        /// Runs once for each closed generic type, before that type is first used. It registers
        /// name pairs in the two static lookup tables of the matching
        /// XamDomainChartMediator&lt;TElement, TNative&gt;. Static fields of a generic class are
        /// kept separately for each set of type arguments, so each TElement/TNative pairing gets
        /// its own entries. The pairs tie each separate font property of the four axis texts (X
        /// label, X title, Y label, Y title) to one composite text-style name.
        /// </summary>
        static XamXYChartMediator()
        {
            // Entries are added in native/XF pairs. For family and size, both tables use the same
            // key: here XAxisLabelFontFamily maps to XAxisLabelTextStyle in each table. A lookup
            // from either side under that key therefore gives the same internal name.
            XamDomainChartMediator<TElement, TNative>.NativeToInternalTable.Add("XAxisLabelFontFamily", "XAxisLabelTextStyle");
            XamDomainChartMediator<TElement, TNative>.XfToInternalTable.Add("XAxisLabelFontFamily", "XAxisLabelTextStyle");
            XamDomainChartMediator<TElement, TNative>.NativeToInternalTable.Add("XAxisLabelFontSize", "XAxisLabelTextStyle");
            XamDomainChartMediator<TElement, TNative>.XfToInternalTable.Add("XAxisLabelFontSize", "XAxisLabelTextStyle");
            // The style key differs by side. The native table is keyed by XAxisLabelFontStyle,
            // while the XF table on the next line is keyed by XAxisLabelFontAttributes. This
            // matches the switch below, where XF's XAxisLabelFontAttributes is written to the
            // native XAxisLabelFontStyle.
            XamDomainChartMediator<TElement, TNative>.NativeToInternalTable.Add("XAxisLabelFontStyle", "XAxisLabelTextStyle");
            XamDomainChartMediator<TElement, TNative>.XfToInternalTable.Add("XAxisLabelFontAttributes", "XAxisLabelTextStyle");
            // The X axis title follows the same three-part pattern, with all three parts mapping
            // to XAxisTitleTextStyle. Each key appears once per table in this constructor.
            XamDomainChartMediator<TElement, TNative>.NativeToInternalTable.Add("XAxisTitleFontFamily", "XAxisTitleTextStyle");
            XamDomainChartMediator<TElement, TNative>.XfToInternalTable.Add("XAxisTitleFontFamily", "XAxisTitleTextStyle");
            XamDomainChartMediator<TElement, TNative>.NativeToInternalTable.Add("XAxisTitleFontSize", "XAxisTitleTextStyle");
            XamDomainChartMediator<TElement, TNative>.XfToInternalTable.Add("XAxisTitleFontSize", "XAxisTitleTextStyle");
            XamDomainChartMediator<TElement, TNative>.NativeToInternalTable.Add("XAxisTitleFontStyle", "XAxisTitleTextStyle");
            XamDomainChartMediator<TElement, TNative>.XfToInternalTable.Add("XAxisTitleFontAttributes", "XAxisTitleTextStyle");
            // The Y axis label and title repeat the X pattern with Y-prefixed keys, so this
            // constructor adds twelve entries to each table.
            XamDomainChartMediator<TElement, TNative>.NativeToInternalTable.Add("YAxisLabelFontFamily", "YAxisLabelTextStyle");
            XamDomainChartMediator<TElement, TNative>.XfToInternalTable.Add("YAxisLabelFontFamily", "YAxisLabelTextStyle");
            XamDomainChartMediator<TElement, TNative>.NativeToInternalTable.Add("YAxisLabelFontSize", "YAxisLabelTextStyle");
            XamDomainChartMediator<TElement, TNative>.XfToInternalTable.Add("YAxisLabelFontSize", "YAxisLabelTextStyle");
            XamDomainChartMediator<TElement, TNative>.NativeToInternalTable.Add("YAxisLabelFontStyle", "YAxisLabelTextStyle");
            XamDomainChartMediator<TElement, TNative>.XfToInternalTable.Add("YAxisLabelFontAttributes", "YAxisLabelTextStyle");
            XamDomainChartMediator<TElement, TNative>.NativeToInternalTable.Add("YAxisTitleFontFamily", "YAxisTitleTextStyle");
            XamDomainChartMediator<TElement, TNative>.XfToInternalTable.Add("YAxisTitleFontFamily", "YAxisTitleTextStyle");
            XamDomainChartMediator<TElement, TNative>.NativeToInternalTable.Add("YAxisTitleFontSize", "YAxisTitleTextStyle");
            XamDomainChartMediator<TElement, TNative>.XfToInternalTable.Add("YAxisTitleFontSize", "YAxisTitleTextStyle");
            XamDomainChartMediator<TElement, TNative>.NativeToInternalTable.Add("YAxisTitleFontStyle", "YAxisTitleTextStyle");
            XamDomainChartMediator<TElement, TNative>.XfToInternalTable.Add("YAxisTitleFontAttributes", "YAxisTitleTextStyle");
        }
        
        /// <summary>
        /// The native view is passed straight to the base constructor. The members below reach the
        /// native chart only through NativeElement.
        /// </summary>
        internal XamXYChartMediator(TNative native) : 
                base(native)
        {
        }
        
        /// <summary>
        /// Converts an axis value to an on-screen X position. The native view computes the position
        /// in pixel units, and FromPixelUnits turns that result into Xamarin.Forms units before it
        /// is returned. GetUnscaledValueX below converts in the opposite order.
        /// </summary>
        double global::Infragistics.XamarinForms.Controls.Charts.IXamXYChartImplementation.GetScaledValueX(double unscaledValue)
        {
            return Infragistics.XamarinForms.Controls.XFAPIConverter.FromPixelUnits(this.NativeElement.GetScaledValueX(unscaledValue));
        }

        /// <summary>
        /// Y counterpart of GetScaledValueX; the pixel result of the native call is converted to
        /// Xamarin.Forms units in the same way.
        /// </summary>
        double global::Infragistics.XamarinForms.Controls.Charts.IXamXYChartImplementation.GetScaledValueY(double unscaledValue)
        {
            return Infragistics.XamarinForms.Controls.XFAPIConverter.FromPixelUnits(this.NativeElement.GetScaledValueY(unscaledValue));
        }

        /// <summary>
        /// Reverse of GetScaledValueX. The incoming position is in Xamarin.Forms units, so
        /// ToPixelUnits converts it to pixels first, because the native call takes pixels. The axis
        /// value that comes back is returned as is.
        /// </summary>
        double global::Infragistics.XamarinForms.Controls.Charts.IXamXYChartImplementation.GetUnscaledValueX(double scaledValue)
        {
            return this.NativeElement.GetUnscaledValueX(Infragistics.XamarinForms.Controls.XFAPIConverter.ToPixelUnits(scaledValue));
        }

        /// <summary>
        /// Y counterpart of GetUnscaledValueX, with the same convert-to-pixels-first order.
        /// </summary>
        double global::Infragistics.XamarinForms.Controls.Charts.IXamXYChartImplementation.GetUnscaledValueY(double scaledValue)
        {
            return this.NativeElement.GetUnscaledValueY(Infragistics.XamarinForms.Controls.XFAPIConverter.ToPixelUnits(scaledValue));
        }

        protected override void OnElementChanged(TElement oldElement, TElement newElement)
        {
            base.OnElementChanged(oldElement, newElement);
        }

        /// <summary>
        /// Pushes one changed XF property onto the native view. The switch reads the current value
        /// from the XF element by the given name and assigns it to the matching native property,
        /// converting it where the two sides differ in type. The base version runs after the switch
        /// for every name, matched or not. Names handled here are therefore seen by the base too,
        /// and names not listed here are left entirely to it.
        /// </summary>
        internal override void OnElementPropertyChanged(string propertyName)
        {
            // String switch matching is ordinal and case-sensitive, so propertyName must equal the
            // XF property name exactly; for example, xAxisExtent matches no case and does nothing
            // here. A null name also matches no case and falls through without an exception.
            switch (propertyName)
            {
                // Each case reads the value fresh from the element, so the native view receives
                // the element's current value. The explicit cast to XamXYChart throws
                // InvalidCastException if XamarinFormElement holds any other type.
                case "XAxisExtent":
                this.NativeElement.XAxisExtent = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisExtent;
                break;
                case "XAxisInverted":
                this.NativeElement.XAxisInverted = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisInverted;
                break;
                case "XAxisLabel":
                this.NativeElement.XAxisLabel = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisLabel;
                break;
                case "XAxisLabelAngle":
                this.NativeElement.XAxisLabelAngle = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisLabelAngle;
                break;
                case "XAxisLabelBottomMargin":
                this.NativeElement.XAxisLabelBottomMargin = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisLabelBottomMargin;
                break;
                case "XAxisLabelHorizontalAlignment":
                this.NativeElement.XAxisLabelHorizontalAlignment = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisLabelHorizontalAlignment;
                break;
                case "XAxisLabelLeftMargin":
                this.NativeElement.XAxisLabelLeftMargin = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisLabelLeftMargin;
                break;
                case "XAxisLabelRightMargin":
                this.NativeElement.XAxisLabelRightMargin = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisLabelRightMargin;
                break;
                case "XAxisLabelTextColor":
                // Colors and brushes cross in two steps: XFAPIConverter.ConvertInternal takes the
                // XF value first, then APIConverter.Convert turns that result into what the native
                // property takes. Every stroke, strip and text-color case below uses this same
                // nesting. The thickness, margin, angle and similar cases assign the value as
                // read.
                this.NativeElement.XAxisLabelTextColor = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisLabelTextColor));
                break;
                case "XAxisLabelFontFamily":
                // Family and size are copied one-to-one to native properties of the same name. The
                // static tables above group them with the style under XAxisLabelTextStyle.
                this.NativeElement.XAxisLabelFontFamily = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisLabelFontFamily;
                break;
                case "XAxisLabelFontSize":
                this.NativeElement.XAxisLabelFontSize = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisLabelFontSize;
                break;
                case "XAxisLabelFontAttributes":
                // The XF name and the native name differ here: XF's XAxisLabelFontAttributes
                // becomes the native XAxisLabelFontStyle. PlatformAPIConverter.ToTypefaceStyle
                // turns the attributes value into the native style value. The X title case and
                // both Y-axis font-attribute cases use the same converter.
                this.NativeElement.XAxisLabelFontStyle = PlatformAPIConverter.ToTypefaceStyle(((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisLabelFontAttributes);
                break;
                case "XAxisLabelTopMargin":
                this.NativeElement.XAxisLabelTopMargin = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisLabelTopMargin;
                break;
                case "XAxisLabelVerticalAlignment":
                this.NativeElement.XAxisLabelVerticalAlignment = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisLabelVerticalAlignment;
                break;
                case "XAxisLabelVisibility":
                this.NativeElement.XAxisLabelVisibility = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisLabelVisibility;
                break;
                case "XAxisMajorStroke":
                // Stroke values use the two-step conversion described at XAxisLabelTextColor. The
                // thickness in the next case is a separate property and is copied directly.
                this.NativeElement.XAxisMajorStroke = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisMajorStroke));
                break;
                case "XAxisMajorStrokeThickness":
                this.NativeElement.XAxisMajorStrokeThickness = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisMajorStrokeThickness;
                break;
                case "XAxisMinorStroke":
                this.NativeElement.XAxisMinorStroke = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisMinorStroke));
                break;
                case "XAxisMinorStrokeThickness":
                this.NativeElement.XAxisMinorStrokeThickness = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisMinorStrokeThickness;
                break;
                case "XAxisStrip":
                this.NativeElement.XAxisStrip = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisStrip));
                break;
                case "XAxisStroke":
                this.NativeElement.XAxisStroke = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisStroke));
                break;
                case "XAxisStrokeThickness":
                this.NativeElement.XAxisStrokeThickness = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisStrokeThickness;
                break;
                case "XAxisTickLength":
                this.NativeElement.XAxisTickLength = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisTickLength;
                break;
                case "XAxisTickStroke":
                this.NativeElement.XAxisTickStroke = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisTickStroke));
                break;
                case "XAxisTickStrokeThickness":
                this.NativeElement.XAxisTickStrokeThickness = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisTickStrokeThickness;
                break;
                case "XAxisTitle":
                this.NativeElement.XAxisTitle = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisTitle;
                break;
                case "XAxisTitleAlignment":
                this.NativeElement.XAxisTitleAlignment = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisTitleAlignment;
                break;
                case "XAxisTitleAngle":
                this.NativeElement.XAxisTitleAngle = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisTitleAngle;
                break;
                case "XAxisTitleBottomMargin":
                this.NativeElement.XAxisTitleBottomMargin = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisTitleBottomMargin;
                break;
                case "XAxisTitleLeftMargin":
                this.NativeElement.XAxisTitleLeftMargin = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisTitleLeftMargin;
                break;
                // XAxisTitleMargin is forwarded independently of the four per-side title margins
                // around it. Each case writes only its own native property, so none of these
                // assignments overwrites another here.
                case "XAxisTitleMargin":
                this.NativeElement.XAxisTitleMargin = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisTitleMargin;
                break;
                case "XAxisTitleRightMargin":
                this.NativeElement.XAxisTitleRightMargin = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisTitleRightMargin;
                break;
                case "XAxisTitleTextColor":
                this.NativeElement.XAxisTitleTextColor = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisTitleTextColor));
                break;
                case "XAxisTitleFontFamily":
                this.NativeElement.XAxisTitleFontFamily = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisTitleFontFamily;
                break;
                case "XAxisTitleFontSize":
                this.NativeElement.XAxisTitleFontSize = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisTitleFontSize;
                break;
                case "XAxisTitleFontAttributes":
                this.NativeElement.XAxisTitleFontStyle = PlatformAPIConverter.ToTypefaceStyle(((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisTitleFontAttributes);
                break;
                case "XAxisTitleTopMargin":
                this.NativeElement.XAxisTitleTopMargin = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).XAxisTitleTopMargin;
                break;
                // The Y cases mirror the X ones name for name, with one addition:
                // YAxisLabelLocation, which has no X counterpart in this switch.
                case "YAxisExtent":
                this.NativeElement.YAxisExtent = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisExtent;
                break;
                case "YAxisInverted":
                this.NativeElement.YAxisInverted = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisInverted;
                break;
                case "YAxisLabel":
                this.NativeElement.YAxisLabel = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisLabel;
                break;
                case "YAxisLabelAngle":
                this.NativeElement.YAxisLabelAngle = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisLabelAngle;
                break;
                case "YAxisLabelBottomMargin":
                this.NativeElement.YAxisLabelBottomMargin = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisLabelBottomMargin;
                break;
                case "YAxisLabelHorizontalAlignment":
                this.NativeElement.YAxisLabelHorizontalAlignment = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisLabelHorizontalAlignment;
                break;
                case "YAxisLabelLeftMargin":
                this.NativeElement.YAxisLabelLeftMargin = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisLabelLeftMargin;
                break;
                case "YAxisLabelLocation":
                // This is the only case that casts the value itself: the XF YAxisLabelLocation is
                // cast to the native AxisLabelsLocation. If the XF value is an enum, the cast
                // keeps its underlying number, so the XF member numbered 1 becomes whichever
                // native member is numbered 1. The two enums must therefore keep matching numbers.
                this.NativeElement.YAxisLabelLocation = (global::Infragistics.Controls.Charts.AxisLabelsLocation)((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisLabelLocation;
                break;
                case "YAxisLabelRightMargin":
                this.NativeElement.YAxisLabelRightMargin = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisLabelRightMargin;
                break;
                case "YAxisLabelTextColor":
                this.NativeElement.YAxisLabelTextColor = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisLabelTextColor));
                break;
                case "YAxisLabelFontFamily":
                this.NativeElement.YAxisLabelFontFamily = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisLabelFontFamily;
                break;
                case "YAxisLabelFontSize":
                this.NativeElement.YAxisLabelFontSize = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisLabelFontSize;
                break;
                case "YAxisLabelFontAttributes":
                this.NativeElement.YAxisLabelFontStyle = PlatformAPIConverter.ToTypefaceStyle(((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisLabelFontAttributes);
                break;
                case "YAxisLabelTopMargin":
                this.NativeElement.YAxisLabelTopMargin = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisLabelTopMargin;
                break;
                case "YAxisLabelVerticalAlignment":
                this.NativeElement.YAxisLabelVerticalAlignment = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisLabelVerticalAlignment;
                break;
                case "YAxisLabelVisibility":
                this.NativeElement.YAxisLabelVisibility = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisLabelVisibility;
                break;
                case "YAxisMajorStroke":
                this.NativeElement.YAxisMajorStroke = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisMajorStroke));
                break;
                case "YAxisMajorStrokeThickness":
                this.NativeElement.YAxisMajorStrokeThickness = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisMajorStrokeThickness;
                break;
                case "YAxisMinorStroke":
                this.NativeElement.YAxisMinorStroke = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisMinorStroke));
                break;
                case "YAxisMinorStrokeThickness":
                this.NativeElement.YAxisMinorStrokeThickness = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisMinorStrokeThickness;
                break;
                case "YAxisStrip":
                this.NativeElement.YAxisStrip = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisStrip));
                break;
                case "YAxisStroke":
                this.NativeElement.YAxisStroke = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisStroke));
                break;
                case "YAxisStrokeThickness":
                this.NativeElement.YAxisStrokeThickness = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisStrokeThickness;
                break;
                case "YAxisTickLength":
                this.NativeElement.YAxisTickLength = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisTickLength;
                break;
                case "YAxisTickStroke":
                this.NativeElement.YAxisTickStroke = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisTickStroke));
                break;
                case "YAxisTickStrokeThickness":
                this.NativeElement.YAxisTickStrokeThickness = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisTickStrokeThickness;
                break;
                case "YAxisTitle":
                this.NativeElement.YAxisTitle = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisTitle;
                break;
                case "YAxisTitleAlignment":
                this.NativeElement.YAxisTitleAlignment = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisTitleAlignment;
                break;
                case "YAxisTitleAngle":
                this.NativeElement.YAxisTitleAngle = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisTitleAngle;
                break;
                case "YAxisTitleBottomMargin":
                this.NativeElement.YAxisTitleBottomMargin = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisTitleBottomMargin;
                break;
                case "YAxisTitleLeftMargin":
                this.NativeElement.YAxisTitleLeftMargin = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisTitleLeftMargin;
                break;
                case "YAxisTitleMargin":
                this.NativeElement.YAxisTitleMargin = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisTitleMargin;
                break;
                case "YAxisTitleRightMargin":
                this.NativeElement.YAxisTitleRightMargin = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisTitleRightMargin;
                break;
                case "YAxisTitleTextColor":
                this.NativeElement.YAxisTitleTextColor = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisTitleTextColor));
                break;
                case "YAxisTitleFontFamily":
                this.NativeElement.YAxisTitleFontFamily = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisTitleFontFamily;
                break;
                case "YAxisTitleFontSize":
                this.NativeElement.YAxisTitleFontSize = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisTitleFontSize;
                break;
                case "YAxisTitleFontAttributes":
                this.NativeElement.YAxisTitleFontStyle = PlatformAPIConverter.ToTypefaceStyle(((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisTitleFontAttributes);
                break;
                case "YAxisTitleTopMargin":
                this.NativeElement.YAxisTitleTopMargin = ((global::Infragistics.XamarinForms.Controls.Charts.XamXYChart)this.XamarinFormElement).YAxisTitleTopMargin;
                break;
            }
            // Called after the switch for every name, so XY properties are written to the native
            // view before the base sees the same name.
            base.OnElementPropertyChanged(propertyName);
        }
        
        /// <summary>
        /// Native-side changes go straight to the base; this method copies nothing back to the XF
        /// element.
        /// </summary>
        internal override void OnNativePropertyChanged(string propertyName)
        {
            base.OnNativePropertyChanged(propertyName);
        }
       /// <summary>
       /// Relays the native XAxisFormatLabel event to XF subscribers kept in _xAxisFormatLabel. The
       /// native view is subscribed by a single forwarding handler, however many XF handlers are
       /// attached, and only while at least one is attached.
       /// </summary>
       event global::Infragistics.XamarinForms.Controls.Charts.AxisFormatLabelEventHandler Infragistics.XamarinForms.Controls.Charts.IXamXYChartImplementation.XAxisFormatLabel { 
            add { 
                var oldHandler = this._xAxisFormatLabel; 
                this._xAxisFormatLabel += value; 
                // Hooks the native event only when the list goes from no handlers to some.
                // Example: adding h1 to an empty list hooks the native event. Adding h2 then finds
                // oldHandler non-null and does nothing more. Adding null leaves the field null, so
                // nothing is hooked.
                if (oldHandler == null && this._xAxisFormatLabel != null)
                {
                    this.NativeElement.XAxisFormatLabel += this.OnNativeElement_XAxisFormatLabel;
                }
            } 
            // Mirror of add: the native event is unhooked only when a removal leaves the list
            // empty.
            remove { 
                var oldHandler = this._xAxisFormatLabel; 
                this._xAxisFormatLabel -= value; 
                // Continuing the example: removing h1 keeps h2, so the hook stays; removing h2
                // empties the list and unhooks it. Removing a handler that was never added leaves
                // the list unchanged, and the hook is untouched.
                if (oldHandler != null && this._xAxisFormatLabel == null)
                {
                    this.NativeElement.XAxisFormatLabel -= this.OnNativeElement_XAxisFormatLabel;
                }
            }
        }
        /// <summary>
        /// Forwarding handler attached to the native view. WidgetUtilities.FromNativeToXfObject
        /// turns the native args into the XF AxisFormatLabelEventArgs. The cast throws
        /// InvalidCastException if that call returns any other type.
        /// </summary>
        private void OnNativeElement_XAxisFormatLabel(object sender, global::Infragistics.Controls.Charts.AxisFormatLabelEventArgs item)
        {
            var __arg1 = (global::Infragistics.XamarinForms.Controls.Charts.AxisFormatLabelEventArgs)WidgetUtilities.FromNativeToXfObject(item);
            // XF handlers receive this mediator as sender, not the native sender. The call is made
            // without a null check, relying on the accessors above, which keep this handler
            // attached only while _xAxisFormatLabel is non-null.
            this._xAxisFormatLabel(this, __arg1);
        }
        /// <summary>
        /// Combined XF handlers for XAxisFormatLabel. Null means there is no subscriber and, per
        /// the accessors, no native hook.
        /// </summary>
        private global::Infragistics.XamarinForms.Controls.Charts.AxisFormatLabelEventHandler _xAxisFormatLabel;
        
       /// <summary>
       /// Y-axis twin of XAxisFormatLabel, with its own handler field and native hook, so
       /// subscribing to one axis never hooks the other axis's native event.
       /// </summary>
       event global::Infragistics.XamarinForms.Controls.Charts.AxisFormatLabelEventHandler Infragistics.XamarinForms.Controls.Charts.IXamXYChartImplementation.YAxisFormatLabel { 
            add { 
                var oldHandler = this._yAxisFormatLabel; 
                this._yAxisFormatLabel += value; 
                if (oldHandler == null && this._yAxisFormatLabel != null)
                {
                    this.NativeElement.YAxisFormatLabel += this.OnNativeElement_YAxisFormatLabel;
                }
            } 
            remove { 
                var oldHandler = this._yAxisFormatLabel; 
                this._yAxisFormatLabel -= value; 
                if (oldHandler != null && this._yAxisFormatLabel == null)
                {
                    this.NativeElement.YAxisFormatLabel -= this.OnNativeElement_YAxisFormatLabel;
                }
            }
        }
        /// <summary>
        /// Same conversion and sender substitution as OnNativeElement_XAxisFormatLabel, for the Y
        /// axis.
        /// </summary>
        private void OnNativeElement_YAxisFormatLabel(object sender, global::Infragistics.Controls.Charts.AxisFormatLabelEventArgs item)
        {
            var __arg1 = (global::Infragistics.XamarinForms.Controls.Charts.AxisFormatLabelEventArgs)WidgetUtilities.FromNativeToXfObject(item);
            this._yAxisFormatLabel(this, __arg1);
        }
        /// <summary>
        /// Combined XF handlers for YAxisFormatLabel. Per the accessors, it is non-null while the
        /// native YAxisFormatLabel hook is in place.
        /// </summary>
        private global::Infragistics.XamarinForms.Controls.Charts.AxisFormatLabelEventHandler _yAxisFormatLabel;
    }
}
