using System.Collections;
using System.Collections.Generic;
using Infragistics.Core;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;
using Brush = Infragistics.XamarinForms.Brush;
using Point = Xamarin.Forms.Point;

namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// A funnel chart: one slice per item of ItemsSource, sized by ValueMemberPath, handed to the native funnel by the renderer.
    /// </summary>
    [RenderWith(typeof(XamFunnelChartRenderer))]
    public class XamFunnelChart : ViewBase, IXFWidgetExternalObject
    {
        private object _concreteObject;
        private IXamFunnelChartImplementation _implementation;

        public static readonly BindableProperty AllowSliceSelectionProperty = BindableProperty.Create("AllowSliceSelection", typeof(bool), typeof(XamFunnelChart), false, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("AllowSliceSelection");
            return true;
        });

        public static readonly BindableProperty BottomEdgeWidthProperty = BindableProperty.Create("BottomEdgeWidth", typeof(double), typeof(XamFunnelChart), 0.35, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("BottomEdgeWidth");
            return true;
        });

        public static readonly BindableProperty BrushesProperty = BindableProperty.Create("Brushes", typeof(BrushCollection), typeof(XamFunnelChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("Brushes");
            return true;
        });

        public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create("FontAttributes", typeof(FontAttributes), typeof(XamFunnelChart), FontAttributes.None, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("FontAttributes");
            return true;
        });

        public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create("FontFamily", typeof(string), typeof(XamFunnelChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("FontFamily");
            return true;
        });

        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create("FontSize", typeof(double), typeof(XamFunnelChart), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("FontSize");
            return true;
        });

        public static readonly BindableProperty FormatInnerLabelProperty = BindableProperty.Create("FormatInnerLabel", typeof(System.Func<object, int, object, string>), typeof(XamFunnelChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("FormatInnerLabel");
            return true;
        });

        public static readonly BindableProperty FormatOuterLabelProperty = BindableProperty.Create("FormatOuterLabel", typeof(System.Func<object, int, object, string>), typeof(XamFunnelChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("FormatOuterLabel");
            return true;
        });

        public static readonly BindableProperty FunnelSliceDisplayProperty = BindableProperty.Create("FunnelSliceDisplay", typeof(FunnelSliceDisplay), typeof(XamFunnelChart), FunnelSliceDisplay.Uniform, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("FunnelSliceDisplay");
            return true;
        });

        public static readonly BindableProperty InnerLabelMemberPathProperty = BindableProperty.Create("InnerLabelMemberPath", typeof(string), typeof(XamFunnelChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("InnerLabelMemberPath");
            return true;
        });

        public static readonly BindableProperty InnerLabelVisibilityProperty = BindableProperty.Create("InnerLabelVisibility", typeof(Visibility), typeof(XamFunnelChart), Visibility.Visible, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("InnerLabelVisibility");
            return true;
        });

        public static readonly BindableProperty IsInvertedProperty = BindableProperty.Create("IsInverted", typeof(bool), typeof(XamFunnelChart), false, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("IsInverted");
            return true;
        });

        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create("ItemsSource", typeof(IEnumerable), typeof(XamFunnelChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("ItemsSource");
            return true;
        });

        public static readonly BindableProperty LegendProperty = BindableProperty.Create("Legend", typeof(ItemLegend), typeof(XamFunnelChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("Legend");
            return true;
        });

        public static readonly BindableProperty LowerBezierControlPointProperty = BindableProperty.Create("LowerBezierControlPoint", typeof(Point), typeof(XamFunnelChart), new Point(0.5, 0.75), BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("LowerBezierControlPoint");
            return true;
        });

        public static readonly BindableProperty OuterLabelAlignmentProperty = BindableProperty.Create("OuterLabelAlignment", typeof(OuterLabelAlignment), typeof(XamFunnelChart), OuterLabelAlignment.Left, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("OuterLabelAlignment");
            return true;
        });

        public static readonly BindableProperty OuterLabelFontAttributesProperty = BindableProperty.Create("OuterLabelFontAttributes", typeof(FontAttributes), typeof(XamFunnelChart), FontAttributes.None, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("OuterLabelFontAttributes");
            return true;
        });

        public static readonly BindableProperty OuterLabelFontFamilyProperty = BindableProperty.Create("OuterLabelFontFamily", typeof(string), typeof(XamFunnelChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("OuterLabelFontFamily");
            return true;
        });

        public static readonly BindableProperty OuterLabelFontSizeProperty = BindableProperty.Create("OuterLabelFontSize", typeof(double), typeof(XamFunnelChart), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("OuterLabelFontSize");
            return true;
        });

        public static readonly BindableProperty OuterLabelMemberPathProperty = BindableProperty.Create("OuterLabelMemberPath", typeof(string), typeof(XamFunnelChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("OuterLabelMemberPath");
            return true;
        });

        public static readonly BindableProperty OuterLabelTextColorProperty = BindableProperty.Create("OuterLabelTextColor", typeof(Brush), typeof(XamFunnelChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("OuterLabelTextColor");
            return true;
        });

        public static readonly BindableProperty OuterLabelVisibilityProperty = BindableProperty.Create("OuterLabelVisibility", typeof(Visibility), typeof(XamFunnelChart), Visibility.Collapsed, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("OuterLabelVisibility");
            return true;
        });

        public static readonly BindableProperty OutlinesProperty = BindableProperty.Create("Outlines", typeof(BrushCollection), typeof(XamFunnelChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("Outlines");
            return true;
        });

        public static readonly BindableProperty OutlineThicknessProperty = BindableProperty.Create("OutlineThickness", typeof(double), typeof(XamFunnelChart), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("OutlineThickness");
            return true;
        });

        public static readonly BindableProperty PixelScalingRatioProperty = BindableProperty.Create("PixelScalingRatio", typeof(double), typeof(XamFunnelChart), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("PixelScalingRatio");
            return true;
        });

        internal static readonly BindablePropertyKey SelectedItemsPropertyKey = BindableProperty.CreateReadOnly("SelectedItems", typeof(IList), typeof(XamFunnelChart), null, BindingMode.OneWayToSource);
        public static readonly BindableProperty SelectedItemsProperty = SelectedItemsPropertyKey.BindableProperty;

        public static readonly BindableProperty SelectedSliceFillProperty = BindableProperty.Create("SelectedSliceFill", typeof(Brush), typeof(XamFunnelChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("SelectedSliceFill");
            return true;
        });

        public static readonly BindableProperty SelectedSliceOpacityProperty = BindableProperty.Create("SelectedSliceOpacity", typeof(double), typeof(XamFunnelChart), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("SelectedSliceOpacity");
            return true;
        });

        public static readonly BindableProperty SelectedSliceStrokeProperty = BindableProperty.Create("SelectedSliceStroke", typeof(Brush), typeof(XamFunnelChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("SelectedSliceStroke");
            return true;
        });

        public static readonly BindableProperty SelectedSliceStrokeThicknessProperty = BindableProperty.Create("SelectedSliceStrokeThickness", typeof(double), typeof(XamFunnelChart), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("SelectedSliceStrokeThickness");
            return true;
        });

        public static readonly BindableProperty TextColorProperty = BindableProperty.Create("TextColor", typeof(Brush), typeof(XamFunnelChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("TextColor");
            return true;
        });

        public static readonly BindableProperty TransitionDurationProperty = BindableProperty.Create("TransitionDuration", typeof(int), typeof(XamFunnelChart), 0, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("TransitionDuration");
            return true;
        });

        public static readonly BindableProperty UnselectedSliceFillProperty = BindableProperty.Create("UnselectedSliceFill", typeof(Brush), typeof(XamFunnelChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("UnselectedSliceFill");
            return true;
        });

        public static readonly BindableProperty UnselectedSliceOpacityProperty = BindableProperty.Create("UnselectedSliceOpacity", typeof(double), typeof(XamFunnelChart), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("UnselectedSliceOpacity");
            return true;
        });

        public static readonly BindableProperty UnselectedSliceStrokeProperty = BindableProperty.Create("UnselectedSliceStroke", typeof(Brush), typeof(XamFunnelChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("UnselectedSliceStroke");
            return true;
        });

        public static readonly BindableProperty UnselectedSliceStrokeThicknessProperty = BindableProperty.Create("UnselectedSliceStrokeThickness", typeof(double), typeof(XamFunnelChart), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("UnselectedSliceStrokeThickness");
            return true;
        });

        public static readonly BindableProperty UpperBezierControlPointProperty = BindableProperty.Create("UpperBezierControlPoint", typeof(Point), typeof(XamFunnelChart), new Point(0.5, 0.25), BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("UpperBezierControlPoint");
            return true;
        });

        public static readonly BindableProperty UseBezierCurveProperty = BindableProperty.Create("UseBezierCurve", typeof(bool), typeof(XamFunnelChart), false, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("UseBezierCurve");
            return true;
        });

        public static readonly BindableProperty UseOuterLabelsForLegendProperty = BindableProperty.Create("UseOuterLabelsForLegend", typeof(bool), typeof(XamFunnelChart), false, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("UseOuterLabelsForLegend");
            return true;
        });

        public static readonly BindableProperty UseUnselectedStyleProperty = BindableProperty.Create("UseUnselectedStyle", typeof(bool), typeof(XamFunnelChart), false, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("UseUnselectedStyle");
            return true;
        });

        public static readonly BindableProperty ValueMemberPathProperty = BindableProperty.Create("ValueMemberPath", typeof(string), typeof(XamFunnelChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamFunnelChart)o).MarkHasValue("ValueMemberPath");
            return true;
        });

        static XamFunnelChart()
        {
            DataChartXfRendererExternalObjectRegistration.Init();
            DataChartXFExternalObjectRegistration.Init();
        }

        public XamFunnelChart()
        {
        }

        /// <summary>
        /// The native object the renderer's mediator created for this element (set by the mediator).
        /// </summary>
        internal object ConcreteObject
        {
            get { return this._concreteObject; }
            set { this._concreteObject = value; }
        }

        /// <summary>
        /// The mediator that stands for the native object; null until the element is rendered.
        /// </summary>
        internal IXamFunnelChartImplementation Implementation
        {
            get { return this._implementation; }
        }

        object IXFWidgetExternalObject.XFInternalObject
        {
            get { return WidgetUtilities.FromExternalObject(this.ConcreteObject); }
        }

        internal virtual void InitializeImplementation(IXamFunnelChartImplementation newImpl)
        {
            this._implementation = newImpl;
        }

        /// <summary>
        /// The legend the renderer last hooked, so it can unhook it when Legend changes.
        /// </summary>
        internal System.WeakReference<ItemLegend> PreviousLegend;

        public bool AllowSliceSelection
        {
            get { return (bool)GetValue(AllowSliceSelectionProperty); }
            set { SetValue(AllowSliceSelectionProperty, value); }
        }

        public double BottomEdgeWidth
        {
            get { return (double)GetValue(BottomEdgeWidthProperty); }
            set { SetValue(BottomEdgeWidthProperty, value); }
        }

        public BrushCollection Brushes
        {
            get { return (BrushCollection)GetValue(BrushesProperty); }
            set { SetValue(BrushesProperty, value); }
        }

        public FontAttributes FontAttributes
        {
            get { return (FontAttributes)GetValue(FontAttributesProperty); }
            set { SetValue(FontAttributesProperty, value); }
        }

        public string FontFamily
        {
            get { return (string)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }

        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        public System.Func<object, int, object, string> FormatInnerLabel
        {
            get { return (System.Func<object, int, object, string>)GetValue(FormatInnerLabelProperty); }
            set { SetValue(FormatInnerLabelProperty, value); }
        }

        public System.Func<object, int, object, string> FormatOuterLabel
        {
            get { return (System.Func<object, int, object, string>)GetValue(FormatOuterLabelProperty); }
            set { SetValue(FormatOuterLabelProperty, value); }
        }

        public FunnelSliceDisplay FunnelSliceDisplay
        {
            get { return (FunnelSliceDisplay)GetValue(FunnelSliceDisplayProperty); }
            set { SetValue(FunnelSliceDisplayProperty, value); }
        }

        public string InnerLabelMemberPath
        {
            get { return (string)GetValue(InnerLabelMemberPathProperty); }
            set { SetValue(InnerLabelMemberPathProperty, value); }
        }

        public Visibility InnerLabelVisibility
        {
            get { return (Visibility)GetValue(InnerLabelVisibilityProperty); }
            set { SetValue(InnerLabelVisibilityProperty, value); }
        }

        public bool IsInverted
        {
            get { return (bool)GetValue(IsInvertedProperty); }
            set { SetValue(IsInvertedProperty, value); }
        }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public ItemLegend Legend
        {
            get { return (ItemLegend)GetValue(LegendProperty); }
            set { SetValue(LegendProperty, value); }
        }

        public Point LowerBezierControlPoint
        {
            get { return (Point)GetValue(LowerBezierControlPointProperty); }
            set { SetValue(LowerBezierControlPointProperty, value); }
        }

        public OuterLabelAlignment OuterLabelAlignment
        {
            get { return (OuterLabelAlignment)GetValue(OuterLabelAlignmentProperty); }
            set { SetValue(OuterLabelAlignmentProperty, value); }
        }

        public FontAttributes OuterLabelFontAttributes
        {
            get { return (FontAttributes)GetValue(OuterLabelFontAttributesProperty); }
            set { SetValue(OuterLabelFontAttributesProperty, value); }
        }

        public string OuterLabelFontFamily
        {
            get { return (string)GetValue(OuterLabelFontFamilyProperty); }
            set { SetValue(OuterLabelFontFamilyProperty, value); }
        }

        public double OuterLabelFontSize
        {
            get { return (double)GetValue(OuterLabelFontSizeProperty); }
            set { SetValue(OuterLabelFontSizeProperty, value); }
        }

        public string OuterLabelMemberPath
        {
            get { return (string)GetValue(OuterLabelMemberPathProperty); }
            set { SetValue(OuterLabelMemberPathProperty, value); }
        }

        public Brush OuterLabelTextColor
        {
            get { return (Brush)GetValue(OuterLabelTextColorProperty); }
            set { SetValue(OuterLabelTextColorProperty, value); }
        }

        public Visibility OuterLabelVisibility
        {
            get { return (Visibility)GetValue(OuterLabelVisibilityProperty); }
            set { SetValue(OuterLabelVisibilityProperty, value); }
        }

        public BrushCollection Outlines
        {
            get { return (BrushCollection)GetValue(OutlinesProperty); }
            set { SetValue(OutlinesProperty, value); }
        }

        public double OutlineThickness
        {
            get { return (double)GetValue(OutlineThicknessProperty); }
            set { SetValue(OutlineThicknessProperty, value); }
        }

        public double PixelScalingRatio
        {
            get { return (double)GetValue(PixelScalingRatioProperty); }
            set { SetValue(PixelScalingRatioProperty, value); }
        }

        public IList SelectedItems
        {
            get { return (IList)GetValue(SelectedItemsProperty); }
            internal set { SetValue(SelectedItemsPropertyKey, value); }
        }

        public Brush SelectedSliceFill
        {
            get { return (Brush)GetValue(SelectedSliceFillProperty); }
            set { SetValue(SelectedSliceFillProperty, value); }
        }

        public double SelectedSliceOpacity
        {
            get { return (double)GetValue(SelectedSliceOpacityProperty); }
            set { SetValue(SelectedSliceOpacityProperty, value); }
        }

        public Brush SelectedSliceStroke
        {
            get { return (Brush)GetValue(SelectedSliceStrokeProperty); }
            set { SetValue(SelectedSliceStrokeProperty, value); }
        }

        public double SelectedSliceStrokeThickness
        {
            get { return (double)GetValue(SelectedSliceStrokeThicknessProperty); }
            set { SetValue(SelectedSliceStrokeThicknessProperty, value); }
        }

        public Brush TextColor
        {
            get { return (Brush)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }

        public int TransitionDuration
        {
            get { return (int)GetValue(TransitionDurationProperty); }
            set { SetValue(TransitionDurationProperty, value); }
        }

        public Brush UnselectedSliceFill
        {
            get { return (Brush)GetValue(UnselectedSliceFillProperty); }
            set { SetValue(UnselectedSliceFillProperty, value); }
        }

        public double UnselectedSliceOpacity
        {
            get { return (double)GetValue(UnselectedSliceOpacityProperty); }
            set { SetValue(UnselectedSliceOpacityProperty, value); }
        }

        public Brush UnselectedSliceStroke
        {
            get { return (Brush)GetValue(UnselectedSliceStrokeProperty); }
            set { SetValue(UnselectedSliceStrokeProperty, value); }
        }

        public double UnselectedSliceStrokeThickness
        {
            get { return (double)GetValue(UnselectedSliceStrokeThicknessProperty); }
            set { SetValue(UnselectedSliceStrokeThicknessProperty, value); }
        }

        public Point UpperBezierControlPoint
        {
            get { return (Point)GetValue(UpperBezierControlPointProperty); }
            set { SetValue(UpperBezierControlPointProperty, value); }
        }

        public bool UseBezierCurve
        {
            get { return (bool)GetValue(UseBezierCurveProperty); }
            set { SetValue(UseBezierCurveProperty, value); }
        }

        public bool UseOuterLabelsForLegend
        {
            get { return (bool)GetValue(UseOuterLabelsForLegendProperty); }
            set { SetValue(UseOuterLabelsForLegendProperty, value); }
        }

        public bool UseUnselectedStyle
        {
            get { return (bool)GetValue(UseUnselectedStyleProperty); }
            set { SetValue(UseUnselectedStyleProperty, value); }
        }

        public string ValueMemberPath
        {
            get { return (string)GetValue(ValueMemberPathProperty); }
            set { SetValue(ValueMemberPathProperty, value); }
        }
    }
}
