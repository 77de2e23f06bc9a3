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
    /// The base class of the charts that build their series from ItemsSource (XamCategoryChart): palettes, markers, titles, callouts and trend lines, handed to the native chart by the renderer, which gives back the XamDataChart it builds.
    /// </summary>
    public abstract class XamDomainChart : ViewBase, IXFWidgetExternalObject
    {
        private object _concreteObject;
        private IXamDomainChartImplementation _implementation;

        public static readonly BindableProperty AlignsGridLinesToPixelsProperty = BindableProperty.Create("AlignsGridLinesToPixels", typeof(bool), typeof(XamDomainChart), true, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("AlignsGridLinesToPixels");
            return true;
        });

        public static readonly BindableProperty AnimateSeriesWhenAxisRangeChangesProperty = BindableProperty.Create("AnimateSeriesWhenAxisRangeChanges", typeof(bool), typeof(XamDomainChart), false, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("AnimateSeriesWhenAxisRangeChanges");
            return true;
        });

        public static readonly BindableProperty BottomMarginProperty = BindableProperty.Create("BottomMargin", typeof(double), typeof(XamDomainChart), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("BottomMargin");
            return true;
        });

        public static readonly BindableProperty BrushesProperty = BindableProperty.Create("Brushes", typeof(BrushCollection), typeof(XamDomainChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("Brushes");
            return true;
        }, defaultValueCreator: o => ((XamDomainChart)o).CreateDefaultBrushes());

        public static readonly BindableProperty CalloutsContentMemberPathProperty = BindableProperty.Create("CalloutsContentMemberPath", typeof(string), typeof(XamDomainChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("CalloutsContentMemberPath");
            return true;
        });

        public static readonly BindableProperty CalloutsItemsSourceProperty = BindableProperty.Create("CalloutsItemsSource", typeof(IEnumerable), typeof(XamDomainChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("CalloutsItemsSource");
            return true;
        });

        public static readonly BindableProperty CalloutsLabelMemberPathProperty = BindableProperty.Create("CalloutsLabelMemberPath", typeof(string), typeof(XamDomainChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("CalloutsLabelMemberPath");
            return true;
        });

        public static readonly BindableProperty CalloutStyleUpdatingEventEnabledProperty = BindableProperty.Create("CalloutStyleUpdatingEventEnabled", typeof(bool), typeof(XamDomainChart), false, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("CalloutStyleUpdatingEventEnabled");
            return true;
        });

        public static readonly BindableProperty CalloutsVisibleProperty = BindableProperty.Create("CalloutsVisible", typeof(bool), typeof(XamDomainChart), false, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("CalloutsVisible");
            return true;
        });

        public static readonly BindableProperty CalloutsXMemberPathProperty = BindableProperty.Create("CalloutsXMemberPath", typeof(string), typeof(XamDomainChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("CalloutsXMemberPath");
            return true;
        });

        public static readonly BindableProperty CalloutsYMemberPathProperty = BindableProperty.Create("CalloutsYMemberPath", typeof(string), typeof(XamDomainChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("CalloutsYMemberPath");
            return true;
        });

        public static readonly BindableProperty CrosshairsAnnotationEnabledProperty = BindableProperty.Create("CrosshairsAnnotationEnabled", typeof(bool), typeof(XamDomainChart), false, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("CrosshairsAnnotationEnabled");
            return true;
        });

        public static readonly BindableProperty CrosshairsDisplayModeProperty = BindableProperty.Create("CrosshairsDisplayMode", typeof(CrosshairsDisplayMode), typeof(XamDomainChart), CrosshairsDisplayMode.Default, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("CrosshairsDisplayMode");
            return true;
        });

        public static readonly BindableProperty CrosshairsSnapToDataProperty = BindableProperty.Create("CrosshairsSnapToData", typeof(bool), typeof(XamDomainChart), false, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("CrosshairsSnapToData");
            return true;
        });

        internal static readonly BindablePropertyKey DataChartPropertyKey = BindableProperty.CreateReadOnly("DataChart", typeof(XamDataChart), typeof(XamDomainChart), null, BindingMode.OneWayToSource);
        public static readonly BindableProperty DataChartProperty = DataChartPropertyKey.BindableProperty;

        public static readonly BindableProperty ExcludedPropertiesProperty = BindableProperty.Create("ExcludedProperties", typeof(string[]), typeof(XamDomainChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("ExcludedProperties");
            return true;
        });

        public static readonly BindableProperty FinalValueAnnotationsVisibleProperty = BindableProperty.Create("FinalValueAnnotationsVisible", typeof(bool), typeof(XamDomainChart), false, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("FinalValueAnnotationsVisible");
            return true;
        });

        public static readonly BindableProperty IncludedPropertiesProperty = BindableProperty.Create("IncludedProperties", typeof(string[]), typeof(XamDomainChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("IncludedProperties");
            return true;
        });

        public static readonly BindableProperty IsHorizontalZoomEnabledProperty = BindableProperty.Create("IsHorizontalZoomEnabled", typeof(bool), typeof(XamDomainChart), true, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("IsHorizontalZoomEnabled");
            return true;
        });

        public static readonly BindableProperty IsSeriesHighlightingEnabledProperty = BindableProperty.Create("IsSeriesHighlightingEnabled", typeof(bool), typeof(XamDomainChart), false, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("IsSeriesHighlightingEnabled");
            return true;
        });

        public static readonly BindableProperty IsVerticalZoomEnabledProperty = BindableProperty.Create("IsVerticalZoomEnabled", typeof(bool), typeof(XamDomainChart), false, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("IsVerticalZoomEnabled");
            return true;
        });

        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create("ItemsSource", typeof(IEnumerable), typeof(XamDomainChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("ItemsSource");
            return true;
        });

        public static readonly BindableProperty LeftMarginProperty = BindableProperty.Create("LeftMargin", typeof(double), typeof(XamDomainChart), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("LeftMargin");
            return true;
        });

        public static readonly BindableProperty LegendProperty = BindableProperty.Create("Legend", typeof(LegendBase), typeof(XamDomainChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("Legend");
            return true;
        });

        public static readonly BindableProperty MarkerBrushesProperty = BindableProperty.Create("MarkerBrushes", typeof(BrushCollection), typeof(XamDomainChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("MarkerBrushes");
            return true;
        }, defaultValueCreator: o => ((XamDomainChart)o).CreateDefaultMarkerBrushes());

        public static readonly BindableProperty MarkerMaxCountProperty = BindableProperty.Create("MarkerMaxCount", typeof(int), typeof(XamDomainChart), 400, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("MarkerMaxCount");
            return true;
        });

        public static readonly BindableProperty MarkerOutlinesProperty = BindableProperty.Create("MarkerOutlines", typeof(BrushCollection), typeof(XamDomainChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("MarkerOutlines");
            return true;
        }, defaultValueCreator: o => ((XamDomainChart)o).CreateDefaultMarkerOutlines());

        public static readonly BindableProperty MarkerTypesProperty = BindableProperty.Create("MarkerTypes", typeof(MarkerTypeCollection), typeof(XamDomainChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("MarkerTypes");
            return true;
        }, defaultValueCreator: o => new MarkerTypeCollection());

        public static readonly BindableProperty OutlinesProperty = BindableProperty.Create("Outlines", typeof(BrushCollection), typeof(XamDomainChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("Outlines");
            return true;
        }, defaultValueCreator: o => ((XamDomainChart)o).CreateDefaultOutlines());

        public static readonly BindableProperty PixelScalingRatioProperty = BindableProperty.Create("PixelScalingRatio", typeof(double), typeof(XamDomainChart), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("PixelScalingRatio");
            return true;
        });

        public static readonly BindableProperty ResolutionProperty = BindableProperty.Create("Resolution", typeof(double), typeof(XamDomainChart), 1.0, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("Resolution");
            return true;
        });

        public static readonly BindableProperty RightMarginProperty = BindableProperty.Create("RightMargin", typeof(double), typeof(XamDomainChart), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("RightMargin");
            return true;
        });

        public static readonly BindableProperty SubtitleProperty = BindableProperty.Create("Subtitle", typeof(string), typeof(XamDomainChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("Subtitle");
            return true;
        });

        public static readonly BindableProperty SubtitleAlignmentProperty = BindableProperty.Create("SubtitleAlignment", typeof(HorizontalAlignment), typeof(XamDomainChart), HorizontalAlignment.Center, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("SubtitleAlignment");
            return true;
        });

        public static readonly BindableProperty SubtitleBottomMarginProperty = BindableProperty.Create("SubtitleBottomMargin", typeof(double), typeof(XamDomainChart), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("SubtitleBottomMargin");
            return true;
        });

        public static readonly BindableProperty SubtitleFontAttributesProperty = BindableProperty.Create("SubtitleFontAttributes", typeof(FontAttributes), typeof(XamDomainChart), FontAttributes.None, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("SubtitleFontAttributes");
            return true;
        });

        public static readonly BindableProperty SubtitleFontFamilyProperty = BindableProperty.Create("SubtitleFontFamily", typeof(string), typeof(XamDomainChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("SubtitleFontFamily");
            return true;
        });

        public static readonly BindableProperty SubtitleFontSizeProperty = BindableProperty.Create("SubtitleFontSize", typeof(double), typeof(XamDomainChart), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("SubtitleFontSize");
            return true;
        });

        public static readonly BindableProperty SubtitleLeftMarginProperty = BindableProperty.Create("SubtitleLeftMargin", typeof(double), typeof(XamDomainChart), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("SubtitleLeftMargin");
            return true;
        });

        public static readonly BindableProperty SubtitleRightMarginProperty = BindableProperty.Create("SubtitleRightMargin", typeof(double), typeof(XamDomainChart), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("SubtitleRightMargin");
            return true;
        });

        public static readonly BindableProperty SubtitleTextColorProperty = BindableProperty.Create("SubtitleTextColor", typeof(Brush), typeof(XamDomainChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("SubtitleTextColor");
            return true;
        });

        public static readonly BindableProperty SubtitleTopMarginProperty = BindableProperty.Create("SubtitleTopMargin", typeof(double), typeof(XamDomainChart), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("SubtitleTopMargin");
            return true;
        });

        public static readonly BindableProperty ThicknessProperty = BindableProperty.Create("Thickness", typeof(double), typeof(XamDomainChart), 1.5, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("Thickness");
            return true;
        });

        public static readonly BindableProperty TitleProperty = BindableProperty.Create("Title", typeof(string), typeof(XamDomainChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("Title");
            return true;
        });

        public static readonly BindableProperty TitleAlignmentProperty = BindableProperty.Create("TitleAlignment", typeof(HorizontalAlignment), typeof(XamDomainChart), HorizontalAlignment.Center, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("TitleAlignment");
            return true;
        });

        public static readonly BindableProperty TitleBottomMarginProperty = BindableProperty.Create("TitleBottomMargin", typeof(double), typeof(XamDomainChart), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("TitleBottomMargin");
            return true;
        });

        public static readonly BindableProperty TitleFontAttributesProperty = BindableProperty.Create("TitleFontAttributes", typeof(FontAttributes), typeof(XamDomainChart), FontAttributes.None, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("TitleFontAttributes");
            return true;
        });

        public static readonly BindableProperty TitleFontFamilyProperty = BindableProperty.Create("TitleFontFamily", typeof(string), typeof(XamDomainChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("TitleFontFamily");
            return true;
        });

        public static readonly BindableProperty TitleFontSizeProperty = BindableProperty.Create("TitleFontSize", typeof(double), typeof(XamDomainChart), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("TitleFontSize");
            return true;
        });

        public static readonly BindableProperty TitleLeftMarginProperty = BindableProperty.Create("TitleLeftMargin", typeof(double), typeof(XamDomainChart), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("TitleLeftMargin");
            return true;
        });

        public static readonly BindableProperty TitleRightMarginProperty = BindableProperty.Create("TitleRightMargin", typeof(double), typeof(XamDomainChart), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("TitleRightMargin");
            return true;
        });

        public static readonly BindableProperty TitleTextColorProperty = BindableProperty.Create("TitleTextColor", typeof(Brush), typeof(XamDomainChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("TitleTextColor");
            return true;
        });

        public static readonly BindableProperty TitleTopMarginProperty = BindableProperty.Create("TitleTopMargin", typeof(double), typeof(XamDomainChart), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("TitleTopMargin");
            return true;
        });

        public static readonly BindableProperty ToolTipTypeProperty = BindableProperty.Create("ToolTipType", typeof(ToolTipType), typeof(XamDomainChart), ToolTipType.Default, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("ToolTipType");
            return true;
        });

        public static readonly BindableProperty TooltipTemplateProperty = BindableProperty.Create("TooltipTemplate", typeof(object), typeof(XamDomainChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("TooltipTemplate");
            return true;
        });

        public static readonly BindableProperty TooltipTemplatesProperty = BindableProperty.Create("TooltipTemplates", typeof(List<object>), typeof(XamDomainChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("TooltipTemplates");
            return true;
        });

        public static readonly BindableProperty TopMarginProperty = BindableProperty.Create("TopMargin", typeof(double), typeof(XamDomainChart), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("TopMargin");
            return true;
        });

        public static readonly BindableProperty TransitionDurationProperty = BindableProperty.Create("TransitionDuration", typeof(int), typeof(XamDomainChart), 0, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("TransitionDuration");
            return true;
        });

        public static readonly BindableProperty TransitionEasingFunctionProperty = BindableProperty.Create("TransitionEasingFunction", typeof(EasingFunctionHandler), typeof(XamDomainChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("TransitionEasingFunction");
            return true;
        });

        public static readonly BindableProperty TrendLineBrushesProperty = BindableProperty.Create("TrendLineBrushes", typeof(BrushCollection), typeof(XamDomainChart), null, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("TrendLineBrushes");
            return true;
        }, defaultValueCreator: o => ((XamDomainChart)o).CreateDefaultTrendLineBrushes());

        public static readonly BindableProperty TrendLinePeriodProperty = BindableProperty.Create("TrendLinePeriod", typeof(int), typeof(XamDomainChart), 7, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("TrendLinePeriod");
            return true;
        });

        public static readonly BindableProperty TrendLineThicknessProperty = BindableProperty.Create("TrendLineThickness", typeof(double), typeof(XamDomainChart), 1.5, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("TrendLineThickness");
            return true;
        });

        public static readonly BindableProperty TrendLineTypeProperty = BindableProperty.Create("TrendLineType", typeof(TrendLineType), typeof(XamDomainChart), TrendLineType.None, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("TrendLineType");
            return true;
        });

        public static readonly BindableProperty UnknownValuePlottingProperty = BindableProperty.Create("UnknownValuePlotting", typeof(UnknownValuePlotting), typeof(XamDomainChart), UnknownValuePlotting.DontPlot, BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("UnknownValuePlotting");
            return true;
        });

        internal static readonly BindablePropertyKey ViewportPropertyKey = BindableProperty.CreateReadOnly("Viewport", typeof(Rect), typeof(XamDomainChart), Rect.Empty, BindingMode.OneWayToSource);
        public static readonly BindableProperty ViewportProperty = ViewportPropertyKey.BindableProperty;

        public static readonly BindableProperty WindowRectProperty = BindableProperty.Create("WindowRect", typeof(Rect), typeof(XamDomainChart), new Rect(0, 0, 1, 1), BindingMode.OneWay, (o, v) =>
        {
            ((XamDomainChart)o).MarkHasValue("WindowRect");
            return true;
        });

        static XamDomainChart()
        {
            DataChartXfRendererExternalObjectRegistration.Init();
            DataChartXFExternalObjectRegistration.Init();
        }

        protected internal XamDomainChart()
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
        internal IXamDomainChartImplementation Implementation
        {
            get { return this._implementation; }
        }

        object IXFWidgetExternalObject.XFInternalObject
        {
            get { return WidgetUtilities.FromExternalObject(this.ConcreteObject); }
        }

        internal virtual void InitializeImplementation(IXamDomainChartImplementation newImpl)
        {
            this._implementation = newImpl;
        }

        private static Infragistics.Controls.Charts.DefaultPaletteInfo Palette
        {
            get { return Infragistics.Controls.Charts.Implementation.SeriesViewerViewManager.GetDefaultPalette(); }
        }

        internal BrushCollection CreateDefaultBrushes() { return (BrushCollection)ExternalObjectFactory.XfFromInternal(Palette.Brushes); }
        internal BrushCollection CreateDefaultOutlines() { return (BrushCollection)ExternalObjectFactory.XfFromInternal(Palette.Outlines); }
        internal BrushCollection CreateDefaultMarkerBrushes() { return (BrushCollection)ExternalObjectFactory.XfFromInternal(Palette.MarkerBrushes); }
        internal BrushCollection CreateDefaultMarkerOutlines() { return (BrushCollection)ExternalObjectFactory.XfFromInternal(Palette.MarkerOutlines); }
        internal BrushCollection CreateDefaultTrendLineBrushes() { return (BrushCollection)ExternalObjectFactory.XfFromInternal(Palette.TrendLineBrushes); }

        public bool AlignsGridLinesToPixels
        {
            get { return (bool)GetValue(AlignsGridLinesToPixelsProperty); }
            set { SetValue(AlignsGridLinesToPixelsProperty, value); }
        }

        public bool AnimateSeriesWhenAxisRangeChanges
        {
            get { return (bool)GetValue(AnimateSeriesWhenAxisRangeChangesProperty); }
            set { SetValue(AnimateSeriesWhenAxisRangeChangesProperty, value); }
        }

        public double BottomMargin
        {
            get { return (double)GetValue(BottomMarginProperty); }
            set { SetValue(BottomMarginProperty, value); }
        }

        public BrushCollection Brushes
        {
            get { return (BrushCollection)GetValue(BrushesProperty); }
            set { SetValue(BrushesProperty, value); }
        }

        public string CalloutsContentMemberPath
        {
            get { return (string)GetValue(CalloutsContentMemberPathProperty); }
            set { SetValue(CalloutsContentMemberPathProperty, value); }
        }

        public IEnumerable CalloutsItemsSource
        {
            get { return (IEnumerable)GetValue(CalloutsItemsSourceProperty); }
            set { SetValue(CalloutsItemsSourceProperty, value); }
        }

        public string CalloutsLabelMemberPath
        {
            get { return (string)GetValue(CalloutsLabelMemberPathProperty); }
            set { SetValue(CalloutsLabelMemberPathProperty, value); }
        }

        public bool CalloutStyleUpdatingEventEnabled
        {
            get { return (bool)GetValue(CalloutStyleUpdatingEventEnabledProperty); }
            set { SetValue(CalloutStyleUpdatingEventEnabledProperty, value); }
        }

        public bool CalloutsVisible
        {
            get { return (bool)GetValue(CalloutsVisibleProperty); }
            set { SetValue(CalloutsVisibleProperty, value); }
        }

        public string CalloutsXMemberPath
        {
            get { return (string)GetValue(CalloutsXMemberPathProperty); }
            set { SetValue(CalloutsXMemberPathProperty, value); }
        }

        public string CalloutsYMemberPath
        {
            get { return (string)GetValue(CalloutsYMemberPathProperty); }
            set { SetValue(CalloutsYMemberPathProperty, value); }
        }

        public bool CrosshairsAnnotationEnabled
        {
            get { return (bool)GetValue(CrosshairsAnnotationEnabledProperty); }
            set { SetValue(CrosshairsAnnotationEnabledProperty, value); }
        }

        public CrosshairsDisplayMode CrosshairsDisplayMode
        {
            get { return (CrosshairsDisplayMode)GetValue(CrosshairsDisplayModeProperty); }
            set { SetValue(CrosshairsDisplayModeProperty, value); }
        }

        public bool CrosshairsSnapToData
        {
            get { return (bool)GetValue(CrosshairsSnapToDataProperty); }
            set { SetValue(CrosshairsSnapToDataProperty, value); }
        }

        public XamDataChart DataChart
        {
            get { return (XamDataChart)GetValue(DataChartProperty); }
            internal set { SetValue(DataChartPropertyKey, value); }
        }

        [TypeConverter(typeof(StringArrayTypeConverter))]
        public string[] ExcludedProperties
        {
            get { return (string[])GetValue(ExcludedPropertiesProperty); }
            set { SetValue(ExcludedPropertiesProperty, value); }
        }

        public bool FinalValueAnnotationsVisible
        {
            get { return (bool)GetValue(FinalValueAnnotationsVisibleProperty); }
            set { SetValue(FinalValueAnnotationsVisibleProperty, value); }
        }

        [TypeConverter(typeof(StringArrayTypeConverter))]
        public string[] IncludedProperties
        {
            get { return (string[])GetValue(IncludedPropertiesProperty); }
            set { SetValue(IncludedPropertiesProperty, value); }
        }

        public bool IsHorizontalZoomEnabled
        {
            get { return (bool)GetValue(IsHorizontalZoomEnabledProperty); }
            set { SetValue(IsHorizontalZoomEnabledProperty, value); }
        }

        public bool IsSeriesHighlightingEnabled
        {
            get { return (bool)GetValue(IsSeriesHighlightingEnabledProperty); }
            set { SetValue(IsSeriesHighlightingEnabledProperty, value); }
        }

        public bool IsVerticalZoomEnabled
        {
            get { return (bool)GetValue(IsVerticalZoomEnabledProperty); }
            set { SetValue(IsVerticalZoomEnabledProperty, value); }
        }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public double LeftMargin
        {
            get { return (double)GetValue(LeftMarginProperty); }
            set { SetValue(LeftMarginProperty, value); }
        }

        public LegendBase Legend
        {
            get { return (LegendBase)GetValue(LegendProperty); }
            set { SetValue(LegendProperty, value); }
        }

        public BrushCollection MarkerBrushes
        {
            get { return (BrushCollection)GetValue(MarkerBrushesProperty); }
            set { SetValue(MarkerBrushesProperty, value); }
        }

        public int MarkerMaxCount
        {
            get { return (int)GetValue(MarkerMaxCountProperty); }
            set { SetValue(MarkerMaxCountProperty, value); }
        }

        public BrushCollection MarkerOutlines
        {
            get { return (BrushCollection)GetValue(MarkerOutlinesProperty); }
            set { SetValue(MarkerOutlinesProperty, value); }
        }

        public MarkerTypeCollection MarkerTypes
        {
            get { return (MarkerTypeCollection)GetValue(MarkerTypesProperty); }
            set { SetValue(MarkerTypesProperty, value); }
        }

        public BrushCollection Outlines
        {
            get { return (BrushCollection)GetValue(OutlinesProperty); }
            set { SetValue(OutlinesProperty, value); }
        }

        public double PixelScalingRatio
        {
            get { return (double)GetValue(PixelScalingRatioProperty); }
            set { SetValue(PixelScalingRatioProperty, value); }
        }

        public double Resolution
        {
            get { return (double)GetValue(ResolutionProperty); }
            set { SetValue(ResolutionProperty, value); }
        }

        public double RightMargin
        {
            get { return (double)GetValue(RightMarginProperty); }
            set { SetValue(RightMarginProperty, value); }
        }

        public string Subtitle
        {
            get { return (string)GetValue(SubtitleProperty); }
            set { SetValue(SubtitleProperty, value); }
        }

        public HorizontalAlignment SubtitleAlignment
        {
            get { return (HorizontalAlignment)GetValue(SubtitleAlignmentProperty); }
            set { SetValue(SubtitleAlignmentProperty, value); }
        }

        public double SubtitleBottomMargin
        {
            get { return (double)GetValue(SubtitleBottomMarginProperty); }
            set { SetValue(SubtitleBottomMarginProperty, value); }
        }

        public FontAttributes SubtitleFontAttributes
        {
            get { return (FontAttributes)GetValue(SubtitleFontAttributesProperty); }
            set { SetValue(SubtitleFontAttributesProperty, value); }
        }

        public string SubtitleFontFamily
        {
            get { return (string)GetValue(SubtitleFontFamilyProperty); }
            set { SetValue(SubtitleFontFamilyProperty, value); }
        }

        public double SubtitleFontSize
        {
            get { return (double)GetValue(SubtitleFontSizeProperty); }
            set { SetValue(SubtitleFontSizeProperty, value); }
        }

        public double SubtitleLeftMargin
        {
            get { return (double)GetValue(SubtitleLeftMarginProperty); }
            set { SetValue(SubtitleLeftMarginProperty, value); }
        }

        public double SubtitleRightMargin
        {
            get { return (double)GetValue(SubtitleRightMarginProperty); }
            set { SetValue(SubtitleRightMarginProperty, value); }
        }

        public Brush SubtitleTextColor
        {
            get { return (Brush)GetValue(SubtitleTextColorProperty); }
            set { SetValue(SubtitleTextColorProperty, value); }
        }

        public double SubtitleTopMargin
        {
            get { return (double)GetValue(SubtitleTopMarginProperty); }
            set { SetValue(SubtitleTopMarginProperty, value); }
        }

        public double Thickness
        {
            get { return (double)GetValue(ThicknessProperty); }
            set { SetValue(ThicknessProperty, value); }
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public HorizontalAlignment TitleAlignment
        {
            get { return (HorizontalAlignment)GetValue(TitleAlignmentProperty); }
            set { SetValue(TitleAlignmentProperty, value); }
        }

        public double TitleBottomMargin
        {
            get { return (double)GetValue(TitleBottomMarginProperty); }
            set { SetValue(TitleBottomMarginProperty, value); }
        }

        public FontAttributes TitleFontAttributes
        {
            get { return (FontAttributes)GetValue(TitleFontAttributesProperty); }
            set { SetValue(TitleFontAttributesProperty, value); }
        }

        public string TitleFontFamily
        {
            get { return (string)GetValue(TitleFontFamilyProperty); }
            set { SetValue(TitleFontFamilyProperty, value); }
        }

        public double TitleFontSize
        {
            get { return (double)GetValue(TitleFontSizeProperty); }
            set { SetValue(TitleFontSizeProperty, value); }
        }

        public double TitleLeftMargin
        {
            get { return (double)GetValue(TitleLeftMarginProperty); }
            set { SetValue(TitleLeftMarginProperty, value); }
        }

        public double TitleRightMargin
        {
            get { return (double)GetValue(TitleRightMarginProperty); }
            set { SetValue(TitleRightMarginProperty, value); }
        }

        public Brush TitleTextColor
        {
            get { return (Brush)GetValue(TitleTextColorProperty); }
            set { SetValue(TitleTextColorProperty, value); }
        }

        public double TitleTopMargin
        {
            get { return (double)GetValue(TitleTopMarginProperty); }
            set { SetValue(TitleTopMarginProperty, value); }
        }

        public ToolTipType ToolTipType
        {
            get { return (ToolTipType)GetValue(ToolTipTypeProperty); }
            set { SetValue(ToolTipTypeProperty, value); }
        }

        public object TooltipTemplate
        {
            get { return (object)GetValue(TooltipTemplateProperty); }
            set { SetValue(TooltipTemplateProperty, value); }
        }

        public List<object> TooltipTemplates
        {
            get { return (List<object>)GetValue(TooltipTemplatesProperty); }
            set { SetValue(TooltipTemplatesProperty, value); }
        }

        public double TopMargin
        {
            get { return (double)GetValue(TopMarginProperty); }
            set { SetValue(TopMarginProperty, value); }
        }

        public int TransitionDuration
        {
            get { return (int)GetValue(TransitionDurationProperty); }
            set { SetValue(TransitionDurationProperty, value); }
        }

        public EasingFunctionHandler TransitionEasingFunction
        {
            get { return (EasingFunctionHandler)GetValue(TransitionEasingFunctionProperty); }
            set { SetValue(TransitionEasingFunctionProperty, value); }
        }

        public BrushCollection TrendLineBrushes
        {
            get { return (BrushCollection)GetValue(TrendLineBrushesProperty); }
            set { SetValue(TrendLineBrushesProperty, value); }
        }

        public int TrendLinePeriod
        {
            get { return (int)GetValue(TrendLinePeriodProperty); }
            set { SetValue(TrendLinePeriodProperty, value); }
        }

        public double TrendLineThickness
        {
            get { return (double)GetValue(TrendLineThicknessProperty); }
            set { SetValue(TrendLineThicknessProperty, value); }
        }

        public TrendLineType TrendLineType
        {
            get { return (TrendLineType)GetValue(TrendLineTypeProperty); }
            set { SetValue(TrendLineTypeProperty, value); }
        }

        public UnknownValuePlotting UnknownValuePlotting
        {
            get { return (UnknownValuePlotting)GetValue(UnknownValuePlottingProperty); }
            set { SetValue(UnknownValuePlottingProperty, value); }
        }

        public Rect Viewport
        {
            get { return (Rect)GetValue(ViewportProperty); }
            internal set { SetValue(ViewportPropertyKey, value); }
        }

        public Rect WindowRect
        {
            get { return (Rect)GetValue(WindowRectProperty); }
            set { SetValue(WindowRectProperty, value); }
        }
    }
}
