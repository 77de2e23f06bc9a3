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
    /// The base class of the charts that show series (XamDataChart): margins, titles, interaction and the series themselves, handed to the native chart by the renderer.
    /// </summary>
    public abstract class SeriesViewer : ViewBase, IXFWidgetExternalObject
    {
        private object _concreteObject;
        private ISeriesViewerImplementation _implementation;

        public static readonly BindableProperty AnimateSeriesWhenAxisRangeChangesProperty = BindableProperty.Create("AnimateSeriesWhenAxisRangeChanges", typeof(bool), typeof(SeriesViewer), false, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("AnimateSeriesWhenAxisRangeChanges");
            return true;
        });

        public static readonly BindableProperty AutoMarginHeightProperty = BindableProperty.Create("AutoMarginHeight", typeof(double), typeof(SeriesViewer), 0.0, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("AutoMarginHeight");
            return true;
        });

        public static readonly BindableProperty AutoMarginWidthProperty = BindableProperty.Create("AutoMarginWidth", typeof(double), typeof(SeriesViewer), 0.0, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("AutoMarginWidth");
            return true;
        });

        public static readonly BindableProperty BottomMarginProperty = BindableProperty.Create("BottomMargin", typeof(double), typeof(SeriesViewer), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("BottomMargin");
            return true;
        });

        public static readonly BindableProperty ContentHitTestModeProperty = BindableProperty.Create("ContentHitTestMode", typeof(ChartHitTestMode), typeof(SeriesViewer), ChartHitTestMode.Auto, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("ContentHitTestMode");
            return true;
        });

        public static readonly BindableProperty CrosshairPointProperty = BindableProperty.Create("CrosshairPoint", typeof(Point), typeof(SeriesViewer), default(Point), BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("CrosshairPoint");
            return true;
        });

        public static readonly BindableProperty CrosshairVisibilityProperty = BindableProperty.Create("CrosshairVisibility", typeof(Visibility), typeof(SeriesViewer), Visibility.Collapsed, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("CrosshairVisibility");
            return true;
        });

        public static readonly BindableProperty DefaultInteractionProperty = BindableProperty.Create("DefaultInteraction", typeof(InteractionState), typeof(SeriesViewer), InteractionState.DragZoom, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("DefaultInteraction");
            return true;
        });

        public static readonly BindableProperty HighlightingTransitionDurationProperty = BindableProperty.Create("HighlightingTransitionDuration", typeof(int), typeof(SeriesViewer), 0, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("HighlightingTransitionDuration");
            return true;
        });

        public static readonly BindableProperty InteractionPixelScalingRatioProperty = BindableProperty.Create("InteractionPixelScalingRatio", typeof(double), typeof(SeriesViewer), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("InteractionPixelScalingRatio");
            return true;
        });

        public static readonly BindableProperty IsAntiAliasingEnabledDuringInteractionProperty = BindableProperty.Create("IsAntiAliasingEnabledDuringInteraction", typeof(bool), typeof(SeriesViewer), true, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("IsAntiAliasingEnabledDuringInteraction");
            return true;
        });

        public static readonly BindableProperty IsSurfaceInteractionDisabledProperty = BindableProperty.Create("IsSurfaceInteractionDisabled", typeof(bool), typeof(SeriesViewer), false, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("IsSurfaceInteractionDisabled");
            return true;
        });

        public static readonly BindableProperty LeftMarginProperty = BindableProperty.Create("LeftMargin", typeof(double), typeof(SeriesViewer), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("LeftMargin");
            return true;
        });

        public static readonly BindableProperty LegendProperty = BindableProperty.Create("Legend", typeof(LegendBase), typeof(SeriesViewer), null, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("Legend");
            return true;
        });

        public static readonly BindableProperty PixelScalingRatioProperty = BindableProperty.Create("PixelScalingRatio", typeof(double), typeof(SeriesViewer), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("PixelScalingRatio");
            return true;
        });

        public static readonly BindableProperty PlotAreaBackgroundProperty = BindableProperty.Create("PlotAreaBackground", typeof(Brush), typeof(SeriesViewer), null, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("PlotAreaBackground");
            return true;
        });

        public static readonly BindableProperty PreviewRectProperty = BindableProperty.Create("PreviewRect", typeof(Rect), typeof(SeriesViewer), Rect.Empty, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("PreviewRect");
            return true;
        });

        public static readonly BindableProperty RightButtonDefaultInteractionProperty = BindableProperty.Create("RightButtonDefaultInteraction", typeof(InteractionState), typeof(SeriesViewer), InteractionState.DragPan, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("RightButtonDefaultInteraction");
            return true;
        });

        public static readonly BindableProperty RightMarginProperty = BindableProperty.Create("RightMargin", typeof(double), typeof(SeriesViewer), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("RightMargin");
            return true;
        });

        internal static readonly BindablePropertyKey SeriesPropertyKey = BindableProperty.CreateReadOnly("Series", typeof(SeriesCollection), typeof(SeriesViewer), null, BindingMode.OneWayToSource, defaultValueCreator: o => new SeriesCollection());
        public static readonly BindableProperty SeriesProperty = SeriesPropertyKey.BindableProperty;

        public static readonly BindableProperty SubtitleProperty = BindableProperty.Create("Subtitle", typeof(string), typeof(SeriesViewer), null, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("Subtitle");
            return true;
        });

        public static readonly BindableProperty SubtitleBottomMarginProperty = BindableProperty.Create("SubtitleBottomMargin", typeof(double), typeof(SeriesViewer), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("SubtitleBottomMargin");
            return true;
        });

        public static readonly BindableProperty SubtitleFontAttributesProperty = BindableProperty.Create("SubtitleFontAttributes", typeof(FontAttributes), typeof(SeriesViewer), FontAttributes.None, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("SubtitleFontAttributes");
            return true;
        });

        public static readonly BindableProperty SubtitleFontFamilyProperty = BindableProperty.Create("SubtitleFontFamily", typeof(string), typeof(SeriesViewer), null, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("SubtitleFontFamily");
            return true;
        });

        public static readonly BindableProperty SubtitleFontSizeProperty = BindableProperty.Create("SubtitleFontSize", typeof(double), typeof(SeriesViewer), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("SubtitleFontSize");
            return true;
        });

        public static readonly BindableProperty SubtitleHorizontalAlignmentProperty = BindableProperty.Create("SubtitleHorizontalAlignment", typeof(HorizontalAlignment), typeof(SeriesViewer), HorizontalAlignment.Center, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("SubtitleHorizontalAlignment");
            return true;
        });

        public static readonly BindableProperty SubtitleLeftMarginProperty = BindableProperty.Create("SubtitleLeftMargin", typeof(double), typeof(SeriesViewer), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("SubtitleLeftMargin");
            return true;
        });

        public static readonly BindableProperty SubtitleRightMarginProperty = BindableProperty.Create("SubtitleRightMargin", typeof(double), typeof(SeriesViewer), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("SubtitleRightMargin");
            return true;
        });

        public static readonly BindableProperty SubtitleTextColorProperty = BindableProperty.Create("SubtitleTextColor", typeof(Brush), typeof(SeriesViewer), null, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("SubtitleTextColor");
            return true;
        });

        public static readonly BindableProperty SubtitleTopMarginProperty = BindableProperty.Create("SubtitleTopMargin", typeof(double), typeof(SeriesViewer), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("SubtitleTopMargin");
            return true;
        });

        public static readonly BindableProperty SurfaceUsageProperty = BindableProperty.Create("SurfaceUsage", typeof(ViewerSurfaceUsage), typeof(SeriesViewer), ViewerSurfaceUsage.Normal, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("SurfaceUsage");
            return true;
        });

        public static readonly BindableProperty SyncChannelProperty = BindableProperty.Create("SyncChannel", typeof(string), typeof(SeriesViewer), null, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("SyncChannel");
            return true;
        });

        public static readonly BindableProperty SynchronizeHorizontallyProperty = BindableProperty.Create("SynchronizeHorizontally", typeof(bool), typeof(SeriesViewer), true, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("SynchronizeHorizontally");
            return true;
        });

        public static readonly BindableProperty SynchronizeVerticallyProperty = BindableProperty.Create("SynchronizeVertically", typeof(bool), typeof(SeriesViewer), true, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("SynchronizeVertically");
            return true;
        });

        public static readonly BindableProperty TitleProperty = BindableProperty.Create("Title", typeof(string), typeof(SeriesViewer), null, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("Title");
            return true;
        });

        public static readonly BindableProperty TitleBottomMarginProperty = BindableProperty.Create("TitleBottomMargin", typeof(double), typeof(SeriesViewer), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("TitleBottomMargin");
            return true;
        });

        public static readonly BindableProperty TitleFontAttributesProperty = BindableProperty.Create("TitleFontAttributes", typeof(FontAttributes), typeof(SeriesViewer), FontAttributes.None, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("TitleFontAttributes");
            return true;
        });

        public static readonly BindableProperty TitleFontFamilyProperty = BindableProperty.Create("TitleFontFamily", typeof(string), typeof(SeriesViewer), null, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("TitleFontFamily");
            return true;
        });

        public static readonly BindableProperty TitleFontSizeProperty = BindableProperty.Create("TitleFontSize", typeof(double), typeof(SeriesViewer), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("TitleFontSize");
            return true;
        });

        public static readonly BindableProperty TitleHorizontalAlignmentProperty = BindableProperty.Create("TitleHorizontalAlignment", typeof(HorizontalAlignment), typeof(SeriesViewer), HorizontalAlignment.Center, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("TitleHorizontalAlignment");
            return true;
        });

        public static readonly BindableProperty TitleLeftMarginProperty = BindableProperty.Create("TitleLeftMargin", typeof(double), typeof(SeriesViewer), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("TitleLeftMargin");
            return true;
        });

        public static readonly BindableProperty TitleRightMarginProperty = BindableProperty.Create("TitleRightMargin", typeof(double), typeof(SeriesViewer), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("TitleRightMargin");
            return true;
        });

        public static readonly BindableProperty TitleTextColorProperty = BindableProperty.Create("TitleTextColor", typeof(Brush), typeof(SeriesViewer), null, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("TitleTextColor");
            return true;
        });

        public static readonly BindableProperty TitleTopMarginProperty = BindableProperty.Create("TitleTopMargin", typeof(double), typeof(SeriesViewer), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("TitleTopMargin");
            return true;
        });

        public static readonly BindableProperty ToolTipBackgroundColorProperty = BindableProperty.Create("ToolTipBackgroundColor", typeof(Color), typeof(SeriesViewer), Color.Default, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("ToolTipBackgroundColor");
            return true;
        });

        public static readonly BindableProperty ToolTipBorderColorProperty = BindableProperty.Create("ToolTipBorderColor", typeof(Color), typeof(SeriesViewer), Color.Default, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("ToolTipBorderColor");
            return true;
        });

        public static readonly BindableProperty ToolTipBorderThicknessProperty = BindableProperty.Create("ToolTipBorderThickness", typeof(double), typeof(SeriesViewer), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("ToolTipBorderThickness");
            return true;
        });

        public static readonly BindableProperty TopMarginProperty = BindableProperty.Create("TopMargin", typeof(double), typeof(SeriesViewer), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("TopMargin");
            return true;
        });

        public static readonly BindableProperty WindowPositionHorizontalProperty = BindableProperty.Create("WindowPositionHorizontal", typeof(double), typeof(SeriesViewer), 0.0, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("WindowPositionHorizontal");
            return true;
        });

        public static readonly BindableProperty WindowPositionVerticalProperty = BindableProperty.Create("WindowPositionVertical", typeof(double), typeof(SeriesViewer), 0.0, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("WindowPositionVertical");
            return true;
        });

        public static readonly BindableProperty WindowRectProperty = BindableProperty.Create("WindowRect", typeof(Rect), typeof(SeriesViewer), new Rect(0, 0, 1, 1), BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("WindowRect");
            return true;
        });

        public static readonly BindableProperty WindowRectMinWidthProperty = BindableProperty.Create("WindowRectMinWidth", typeof(double), typeof(SeriesViewer), 0.0, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("WindowRectMinWidth");
            return true;
        });

        public static readonly BindableProperty WindowResponseProperty = BindableProperty.Create("WindowResponse", typeof(WindowResponse), typeof(SeriesViewer), WindowResponse.Deferred, BindingMode.OneWay, (o, v) =>
        {
            ((SeriesViewer)o).MarkHasValue("WindowResponse");
            return true;
        });

        static SeriesViewer()
        {
            DataChartXfRendererExternalObjectRegistration.Init();
            DataChartXFExternalObjectRegistration.Init();
        }

        protected internal SeriesViewer()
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
        internal ISeriesViewerImplementation Implementation
        {
            get { return this._implementation; }
        }

        object IXFWidgetExternalObject.XFInternalObject
        {
            get { return WidgetUtilities.FromExternalObject(this.ConcreteObject); }
        }

        internal virtual void InitializeImplementation(ISeriesViewerImplementation newImpl)
        {
            this._implementation = newImpl;
        }

        /// <summary>
        /// The legend the renderer last hooked, so it can unhook it when Legend changes.
        /// </summary>
        internal System.WeakReference<LegendBase> PreviousLegend;

        public bool AnimateSeriesWhenAxisRangeChanges
        {
            get { return (bool)GetValue(AnimateSeriesWhenAxisRangeChangesProperty); }
            set { SetValue(AnimateSeriesWhenAxisRangeChangesProperty, value); }
        }

        public double AutoMarginHeight
        {
            get { return (double)GetValue(AutoMarginHeightProperty); }
            set { SetValue(AutoMarginHeightProperty, value); }
        }

        public double AutoMarginWidth
        {
            get { return (double)GetValue(AutoMarginWidthProperty); }
            set { SetValue(AutoMarginWidthProperty, value); }
        }

        public double BottomMargin
        {
            get { return (double)GetValue(BottomMarginProperty); }
            set { SetValue(BottomMarginProperty, value); }
        }

        public ChartHitTestMode ContentHitTestMode
        {
            get { return (ChartHitTestMode)GetValue(ContentHitTestModeProperty); }
            set { SetValue(ContentHitTestModeProperty, value); }
        }

        public Point CrosshairPoint
        {
            get { return (Point)GetValue(CrosshairPointProperty); }
            set { SetValue(CrosshairPointProperty, value); }
        }

        public Visibility CrosshairVisibility
        {
            get { return (Visibility)GetValue(CrosshairVisibilityProperty); }
            set { SetValue(CrosshairVisibilityProperty, value); }
        }

        public InteractionState DefaultInteraction
        {
            get { return (InteractionState)GetValue(DefaultInteractionProperty); }
            set { SetValue(DefaultInteractionProperty, value); }
        }

        public int HighlightingTransitionDuration
        {
            get { return (int)GetValue(HighlightingTransitionDurationProperty); }
            set { SetValue(HighlightingTransitionDurationProperty, value); }
        }

        public double InteractionPixelScalingRatio
        {
            get { return (double)GetValue(InteractionPixelScalingRatioProperty); }
            set { SetValue(InteractionPixelScalingRatioProperty, value); }
        }

        public bool IsAntiAliasingEnabledDuringInteraction
        {
            get { return (bool)GetValue(IsAntiAliasingEnabledDuringInteractionProperty); }
            set { SetValue(IsAntiAliasingEnabledDuringInteractionProperty, value); }
        }

        public bool IsSurfaceInteractionDisabled
        {
            get { return (bool)GetValue(IsSurfaceInteractionDisabledProperty); }
            set { SetValue(IsSurfaceInteractionDisabledProperty, value); }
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

        public double PixelScalingRatio
        {
            get { return (double)GetValue(PixelScalingRatioProperty); }
            set { SetValue(PixelScalingRatioProperty, value); }
        }

        public Brush PlotAreaBackground
        {
            get { return (Brush)GetValue(PlotAreaBackgroundProperty); }
            set { SetValue(PlotAreaBackgroundProperty, value); }
        }

        public Rect PreviewRect
        {
            get { return (Rect)GetValue(PreviewRectProperty); }
            set { SetValue(PreviewRectProperty, value); }
        }

        public InteractionState RightButtonDefaultInteraction
        {
            get { return (InteractionState)GetValue(RightButtonDefaultInteractionProperty); }
            set { SetValue(RightButtonDefaultInteractionProperty, value); }
        }

        public double RightMargin
        {
            get { return (double)GetValue(RightMarginProperty); }
            set { SetValue(RightMarginProperty, value); }
        }

        public SeriesCollection Series
        {
            get { return (SeriesCollection)GetValue(SeriesProperty); }
            internal set { SetValue(SeriesPropertyKey, value); }
        }

        public string Subtitle
        {
            get { return (string)GetValue(SubtitleProperty); }
            set { SetValue(SubtitleProperty, value); }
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

        public HorizontalAlignment SubtitleHorizontalAlignment
        {
            get { return (HorizontalAlignment)GetValue(SubtitleHorizontalAlignmentProperty); }
            set { SetValue(SubtitleHorizontalAlignmentProperty, value); }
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

        public ViewerSurfaceUsage SurfaceUsage
        {
            get { return (ViewerSurfaceUsage)GetValue(SurfaceUsageProperty); }
            set { SetValue(SurfaceUsageProperty, value); }
        }

        public string SyncChannel
        {
            get { return (string)GetValue(SyncChannelProperty); }
            set { SetValue(SyncChannelProperty, value); }
        }

        public bool SynchronizeHorizontally
        {
            get { return (bool)GetValue(SynchronizeHorizontallyProperty); }
            set { SetValue(SynchronizeHorizontallyProperty, value); }
        }

        public bool SynchronizeVertically
        {
            get { return (bool)GetValue(SynchronizeVerticallyProperty); }
            set { SetValue(SynchronizeVerticallyProperty, value); }
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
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

        public HorizontalAlignment TitleHorizontalAlignment
        {
            get { return (HorizontalAlignment)GetValue(TitleHorizontalAlignmentProperty); }
            set { SetValue(TitleHorizontalAlignmentProperty, value); }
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

        public Color ToolTipBackgroundColor
        {
            get { return (Color)GetValue(ToolTipBackgroundColorProperty); }
            set { SetValue(ToolTipBackgroundColorProperty, value); }
        }

        public Color ToolTipBorderColor
        {
            get { return (Color)GetValue(ToolTipBorderColorProperty); }
            set { SetValue(ToolTipBorderColorProperty, value); }
        }

        public double ToolTipBorderThickness
        {
            get { return (double)GetValue(ToolTipBorderThicknessProperty); }
            set { SetValue(ToolTipBorderThicknessProperty, value); }
        }

        public double TopMargin
        {
            get { return (double)GetValue(TopMarginProperty); }
            set { SetValue(TopMarginProperty, value); }
        }

        public double WindowPositionHorizontal
        {
            get { return (double)GetValue(WindowPositionHorizontalProperty); }
            set { SetValue(WindowPositionHorizontalProperty, value); }
        }

        public double WindowPositionVertical
        {
            get { return (double)GetValue(WindowPositionVerticalProperty); }
            set { SetValue(WindowPositionVerticalProperty, value); }
        }

        public Rect WindowRect
        {
            get { return (Rect)GetValue(WindowRectProperty); }
            set { SetValue(WindowRectProperty, value); }
        }

        public double WindowRectMinWidth
        {
            get { return (double)GetValue(WindowRectMinWidthProperty); }
            set { SetValue(WindowRectMinWidthProperty, value); }
        }

        public WindowResponse WindowResponse
        {
            get { return (WindowResponse)GetValue(WindowResponseProperty); }
            set { SetValue(WindowResponseProperty, value); }
        }
    }
}
