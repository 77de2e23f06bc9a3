/*
 * Declares the shared vocabulary of the chart implementation: enums for chart types, highlighting,
 * hit testing, collision avoidance, transitions and layout choices; delegates for events and for
 * callbacks that pass rectangles or axis rendering parameters; and interfaces that series, axes
 * and helper objects use to reach one another. None of these types holds state or an
 * implementation of its own. The proxy and interaction-manager interfaces take the series they act
 * on as a plain Series argument, so a caller can set member paths, axes or modes, or run hit
 * tests, without referring to the concrete series class. The scaler, bucketizer and viewport
 * interfaces carry values between unscaled data, bucketed data and the window and viewport
 * rectangles.
 */
namespace Infragistics.Controls.Charts.Implementation
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;

    using Infragistics.Controls.Charts.Util;
    using Infragistics.Portable;
    using Infragistics.Portable.Components.UI;
    using Infragistics.Portable.Graphics.Media;
    using Infragistics.Portable.Runtime;

    /// <summary>
    /// The event delegates in this namespace follow the usual .NET pattern of an object sender plus
    /// a typed arguments object.
    /// </summary>
    [XamWidget]
    [WFWidget]
    internal delegate void CalloutSeriesSelectingEventHandler(object sender, CalloutSeriesSelectingEventArgs args);

    [XamWidget]
    [WFWidget]
    internal delegate void CalloutStyleUpdatingEventHandler(object sender, CalloutStyleUpdatingEventArgs args);

    /// <summary>
    /// Members take implicit values 0 to 9 in order, so default(CategoryChartType) is Line, not
    /// Auto, and Auto is 9; inserting a member before Auto changes every later numeric value.
    /// </summary>
    [XamWidget]
    [WFWidget]
    internal enum CategoryChartType
    {
        Line,
        Area,
        Column,
        Point,
        StepLine,
        StepArea,
        Spline,
        SplineArea,
        Waterfall,
        Auto,
    }

    /// <summary>
    /// Auto is 0, so an unset field of this type reads as Auto.
    /// </summary>
    [DontHide]
    [XamWidget]
    [WFWidget]
    internal enum CategoryItemHighlightType
    {
        Auto,
        Marker,
        Shape
    }

    /// <summary>
    /// Mode0, Mode1 and Mode2 get the values 0, 1 and 2.
    /// </summary>
    internal enum CategoryMode
    {
        Mode0,
        Mode1,
        Mode2,
        /// <summary>
        /// Continuous and Index are both aliases of Mode0 (value 0), so at runtime they can't be
        /// told apart from Mode0 or from each other, and Enum.ToString may return any of the three
        /// names.
        /// </summary>
        Continuous = Mode0,
        Index = Mode0
    }

    /// <summary>
    /// None and Omit have the same numeric values, 0 and 1, as the first two members of
    /// CollisionAvoidanceType, but the types are distinct, so converting between them needs an
    /// explicit cast.
    /// </summary>
    [XamWidget]
    [DontHide]
    [WFWidget]
    internal enum CategorySeriesMarkerCollisionAvoidance
    {
        None,
        Omit,
    }

    [DontHide]
    [XamWidget]
    [WFWidget]
    internal enum CategoryTooltipLayerPosition
    {
        Auto,
        OutsideStart,
        InsideStart,
        InsideEnd,
        OutsideEnd
    }

    /// <summary>
    /// There are twenty members with values 0 to 19, with Auto as the default 0; adding a member
    /// anywhere but after AccordionFromValueAxisMaximum shifts the values of the members after it.
    /// </summary>
    [DontHide]
    [XamWidget]
    [WFWidget]
    internal enum CategoryTransitionInMode
    {
        Auto,
        FromZero,
        SweepFromLeft,
        SweepFromRight,
        SweepFromTop,
        SweepFromBottom,
        SweepFromCenter,
        AccordionFromLeft,
        AccordionFromRight,
        AccordionFromTop,
        AccordionFromBottom,
        Expand,
        SweepFromCategoryAxisMinimum,
        SweepFromCategoryAxisMaximum,
        SweepFromValueAxisMinimum,
        SweepFromValueAxisMaximum,
        AccordionFromCategoryAxisMinimum,
        AccordionFromCategoryAxisMaximum,
        AccordionFromValueAxisMinimum,
        AccordionFromValueAxisMaximum
    }

    internal enum ChartContentType
    {
        Series,
        Axis,
        Background
    }

    [DontHide]
    [XamWidget]
    [WFWidget]
    [HybridJavaWidget]
    internal enum ChartHitTestMode
    {
        /// <summary>
        /// This mode is intended for the majority of usages. It uses the overridden methods to detect hits on series and markers etc, which is fast and accurate, but is limited to certain relatively simple visuals.
        /// If this type of detection fails, it will fall back to color encoded hit detection.
        /// </summary>
        Auto,

        /// <summary>
        /// This mode will exclusively use the overridden methods to detect hits on series and markers etc, which is fast and accurate, but is limited to certain relatively simple visuals.
        /// If this type of detection fails, the default opaque template (for markers) or null (for series) opaque renderer will be selected.
        /// </summary>
        Computational,

        /// <summary>
        /// This mode should be used when series visuals are custom made and contain transparency (for example if Fills are transparent or ComplexFills are used).
        /// It will utilize an off-screen buffer and an opaque renderer of its own design to perform hit detection in order to navigate obstacles that could obstruct actual, transparent colors.
        /// This method is more costly and time consuming, although results are more accurate.
        /// </summary>
        ColorEncoded,

        /// <summary>
        /// This mode will firstly invoke computation of closest data point (no transparency limitation), overcoming majority of scenarios. For unique cases color-encoded hit detection will be used.
        /// </summary>
        Mixed,

        /// <summary>
        /// This mode will firstly invoke computation of closest data point (no transparency limitation), overcoming majority of scenarios. If this type of detection fails, it will fall back to color encoded hit detection.
        /// </summary>
        MixedFavoringComputational,
        /// <summary>
        /// Unknown shares value 0 with Auto, so it is also the default value of this enum, and no
        /// code can distinguish the two once a value is stored.
        /// </summary>
        Unknown = Auto
    }

    [DontObfuscate]
    [XamWidget]
    [WFWidget]
    internal delegate void ChartSeriesEventHandler(object sender, ChartSeriesEventArgs args);

    /// <summary>
    /// Values run 0 to 4 with no Flags attribute, and they must not be combined bitwise: Omit (1) |
    /// Fade (2) gives 3, which is OmitAndShift.
    /// </summary>
    [DontHide]
    [XamWidget]
    [HybridJavaWidget]
    [WFWidget]
    internal enum CollisionAvoidanceType
    {
        None,
        Omit,
        Fade,
        OmitAndShift,
        FadeAndShift
    }

    /// <summary>
    /// Basic is 0 and so is the default.
    /// </summary>
    [DontHide]
    [XamWidget]
    [WFWidget]
    internal enum ConsolidatedItemHitTestBehavior
    {
        Basic,
        NearestY
    }

    /// <summary>
    /// Minimum is 0, so an unset value means Minimum.
    /// </summary>
    [XamWidget]
    [WFWidget]
    internal enum ConsolidatedItemsPosition
    {
        Minimum,
        Maximum,
        Median,
        RelativeMinimum,
        RelativeMaximum
    }

    /// <summary>
    /// The rectangles come in the order viewport, window, effective viewport, content viewport,
    /// which differs from the window-first order of ICategoryScaler; swapping them compiles without
    /// error because all four are Rect.
    /// </summary>
    internal delegate AxisRenderingParametersBase CreateRenderingParamsHandler(Rect viewportRect, Rect windowRect, Rect effectiveViewportRect, Rect contentViewport);

    /// <summary>
    /// Default (0) and None (1) are separate values, so the default is not the same as turning
    /// crosshairs off.
    /// </summary>
    [DontHide]
    [XamWidget]
    [WFWidget]
    internal enum CrosshairsDisplayMode
    {
        Default,
        None,
        Horizontal,
        Vertical,
        Both
    }

    /// <summary>
    /// EditorBrowsableState.Never hides this delegate from IntelliSense listings only; it does not
    /// change accessibility.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal delegate void DataChartAxisRangeChangedEventHandler(object sender, ChartAxisRangeChangedEventArgs e);

    [XamWidget]
    [WFWidget("CursorEventHandler")]
    internal delegate void DataChartCursorEventHandler(object sender, ChartCursorEventArgs e);

    [XamWidget]
    [WFWidget("MouseEventHandler")]
    [HybridJavaWidget]
    internal delegate void DataChartMouseEventHandler(object sender, ChartMouseEventArgs e);

    [XamWidget]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal delegate void DataChartPointerEventHandler(object sender, DataChartPointerEventArgs e);

    /// <summary>
    /// With a void return, whatever the handler determines can reach the caller only through the
    /// rendering parameters object or other shared state.
    /// </summary>
    internal delegate void DetermineCrossingValueHandler(AxisRenderingParametersBase p);

    [DontObfuscate]

    [XamWidget]
    [WFWidget]
    internal delegate void DomainChartSeriesPointerEventHandler(object sender, DomainChartSeriesPointerEventArgs args);

    /// <summary>
    /// None is 0; the values are not flags, because Positive (2) | Negative (3) gives 3, which is
    /// Negative, not Both (1).
    /// </summary>
    [DontHide]
    [WFWidget]
    internal enum EnableErrorBars
    {
        None,
        Both,
        Positive,
        Negative
    }

    /// <summary>
    /// Auto is 0 and so is the default.
    /// </summary>
    [DontHide]
    [XamWidget]
    [WFWidget]
    internal enum FinalValueSelectionMode
    {
        Auto,
        FinalVisible,
        FinalVisibleInterpolated,
        Final,
    }

    [EditorBrowsable(EditorBrowsableState.Never)]

    [XamWidget]
    [WFWidget]
    internal delegate void FinancialEventHandler(object sender, FinancialEventArgs e);

    [XamWidget]
    [WFWidget]
    internal delegate void FunnelSliceClickedEventHandler(object sender, FunnelSliceClickedEventArgs args);

    [TSWidget]
    [DontHide]
    [XamWidget]
    [WFWidget]
    internal enum FunnelSliceDisplay
    {
        Uniform,
        Weighted
    }

    /// <summary>
    /// Returns the items for a range given as two indices in sorted order, as a plain object array.
    /// </summary>
    [XamWidget]
    [WFWidget]
    internal delegate object[] GetCategoryItemsHandler(int orderedStartIndex, int orderedEndIndex);

    /// <summary>
    /// The parameter list matches ICategoryScaler.GetGroupCenter exactly (index, window, viewport,
    /// effective viewport), so that method can be passed as this delegate.
    /// </summary>
    [XamWidget]
    internal delegate double GetGroupCenterHandler(int index, Rect window, Rect viewport, Rect effectiveViewport);

    internal delegate object GetLabelForItemHandler(object item);

    internal delegate LabelPosition GetLabelLocationHandler(AxisRenderingParametersBase p, double value);

    internal delegate PointerTooltipStyle GetPointerTooltipStyleHandler();

    /// <summary>
    /// Because all four results are out parameters, every implementation must assign interval,
    /// minorCount, first and last before returning.
    /// </summary>
    internal delegate void GetSnapperInfoStrategy(AxisRenderingParametersBase renderingParams, out double interval, out int minorCount, out int first, out int last);

    /// <summary>
    /// Takes only the index and receives no window or viewport rectangles.
    /// </summary>
    [XamWidget]
    internal delegate double GetUnscaledGroupCenterHandler(int index);

    /// <summary>
    /// None is 0, BeforeSeries 1 and BehindSeries 2.
    /// </summary>
    [DontHide]
    [XamWidget]
    [WFWidget]
    [HybridJavaWidget]
    internal enum GridMode
    {
        None,
        BeforeSeries,
        /// <summary>
        /// Gridlines will be rendered behind of the DataChart's series.
        /// </summary>
        BehindSeries,
        /// <summary>
        /// BehindTicks is an alias with value 2, identical to BehindSeries at runtime.
        /// </summary>
        BehindTicks = BehindSeries
    }

    [DontHide]
    [WFWidget]
    internal enum HighlightingMode
    {
        Closest,
        DirectlyOver,
    }

    [JSDontObfuscate]
    [DontHide]
    [XamWidget]
    [WFWidget]
    [HybridJavaWidget]
    internal enum HighlightingState
    {
        [ClientName("outward")]
        Out,
        [ClientName("inward")]
        In,
        Static
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [WFWidget]
    [XamWidget]
    internal delegate void HoleDimensionsChangedEventHandler(object sender, HoleDimensionsChangedEventArgs e);

    /// <summary>
    /// Each method receives the target series, its axes or value column explicitly instead of
    /// reading them from the manager, so the manager itself carries no per-series inputs.
    /// </summary>
    [ObfuscationPrefix("c$")]
    internal interface IAnchoredCategorySeriesInteractionManager
    {
        bool ScrollIntoView(Series target, Infragistics.Core.FastData.IFastItemColumn<double> valueColumn, Axis xAxis, Axis yAxis, double offset, object item);

        /// <summary>
        /// getBucketValue turns one bucket, passed as a double array, into the single value used
        /// for the column's bounding box.
        /// </summary>
        Rect GetColumnShapeBoundingBox(Series target, Point world, CategoryAxisBase xAxis, NumericAxisBase yAxis, CategoryFrame currentFrame, int bucketSize, int firstBucket, Func<double[], double> getBucketValue);

        /// <summary>
        /// isNearestY and the getItemBase callback are passed in together, so the manager can fall
        /// back to the series' own point-to-item lookup.
        /// </summary>
        object GetItem(Series target, Point world, int bucketSize, Infragistics.Core.FastData.IFastItemColumn<double> valueColumn, Axis xAxis, Axis yAxis, bool isNearestY, Func<Point, object> getItemBase);

        string GetDefaultTooltipTemplate(Series target, string valueMemberPath);
    }

    /// <summary>
    /// Converts angles both ways and reports the angle range for a given window rectangle through
    /// two out parameters.
    /// </summary>
    internal interface IAngleScaler
    {
        double GetScaledAngle(double unscaledAngle);

        double GetUnscaledAngle(double scaledAngle);

        void GetMinMaxAngle(Rect windowRect, out double minAngle, out double maxAngle);
    }

    /// <summary>
    /// Every member takes the annotation layer as a plain Series; MatchesType reports whether a
    /// given series is one this proxy can act on.
    /// </summary>
    internal interface IAnnotationLayerProxy
    {
        bool MatchesType(Series series);
        void SetUseInterpolation(Series series, bool value);
        void SetHorizontalLineVisibility(Series series, Visibility value);
        void SetVerticalLineVisibility(Series series, Visibility value);
        void SetIsAxisAnnotationEnabled(Series series, bool value);
        void SetXMemberPath(Series series, string value);
        void SetYMemberPath(Series series, string value);
        void SetLabelMemberPath(Series series, string value);
        void SetContentMemberPath(Series series, string value);
        void SetTargetSeries(Series series, Series value);
        void SetCollisionChannel(Series series, string value);

        bool IsCalloutLayer(Series series);
        /// <summary>
        /// Adding and removing the callout style handler are separate calls that take the same
        /// delegate type, with enabling of the event set apart by
        /// SetCalloutStyleUpdatingEventEnabled.
        /// </summary>
        void AddCalloutStyleUpdating(Series series, CalloutStyleUpdatingEventHandler raiseEventStyleUpdating);
        void RemoveCalloutStyleUpdating(Series series, CalloutStyleUpdatingEventHandler raiseEventStyleUpdating);
        void SetCalloutStyleUpdatingEventEnabled(Series series, bool calloutStyleUpdatingEventEnabled);
    }

    /// <summary>
    /// Exposes an annotation's text, value and styling as read-only members, plus FormatLabel and
    /// PropertyChanged events so listeners can format the label and react to changes.
    /// </summary>
    internal interface IAxisAnnotation
    {
        string Text { get; }
        object Value { get; }
        string ResolveLabelValue();
        event AxisFormatLabelEventHandler FormatLabel;

        event PropertyChangedEventHandler PropertyChanged;

        Brush TextColor { get; }
        Brush Background { get; }
        Brush Outline { get; }
        double StrokeThickness { get; }
        Thickness BackgroundPadding { get; }
        void CheckForExtentReset(System.Action act);
    }

    internal interface IAxisAnnotationManager
    {
        Axis Owner { get; set; }
        void OnAutoAnnotionsChanged(Axis axis, AxisAnnotationCollection autoAnnotations, NotifyCollectionChangedEventArgs e);

        void OnAutoAnnotionsReset(Axis axis, AxisAnnotationCollection autoAnnotations, EventArgs e);

        void OnAnnotionsChanged(Axis axis, AxisAnnotationCollection annotations, NotifyCollectionChangedEventArgs e);

        void OnAnnotionsReset(Axis axis, AxisAnnotationCollection annotations, EventArgs e);
        
        void OnAddAnnotations(Axis axis);

        /// <summary>
        /// textBlocks and labelBounds are passed as lists together with rotation and the four
        /// margins, so arrangement works from the label elements and bounds the caller supplies.
        /// </summary>
        void ArrangeAnnotations(Axis axis, AxisLabelPanelBaseView view, List<FrameworkElement> textBlocks, List<Rect> labelBounds, bool useRotation, double effectiveAngle, double leftMargin, double topMargin, double rightMargin, double bottomMargin);
    }

    internal interface IAxisVisualDataManager
    {
        object ExportVisualData(Axis axis);
    }

    /// <summary>
    /// The axes here are swapped relative to the horizontal category series proxies: X is numeric
    /// and Y is the category axis.
    /// </summary>
    internal interface IBarSeries
    {
        NumericXAxis XAxis { get; set; }

        CategoryYAxis YAxis { get; set; }

        CategoryMode GetPreferredCategoryMode();
    }

    /// <summary>
    /// GetBucket and GetBucketWithoutUnknowns return a double array per bucket index,
    /// GetErrorBucket reduces a bucket to one double from the given column, and GetBucketInfo
    /// reports the visible bucket range, bucket size and resolution through out parameters.
    /// </summary>
    internal interface IBucketizer
    {
        double[] GetBucket(int index);

        double[] GetBucketWithoutUnknowns(int index);

        double GetErrorBucket(int index, Infragistics.Core.FastData.IFastItemColumn<double> column);

        void GetBucketInfo(out int firstBucket, out int lastBucket, out int bucketSize, out double resolution);

        void CacheValues();

        void UnCacheValues();
    }

    /// <summary>
    /// Extends IScaler with category sizing and group positions, all computed from the window,
    /// viewport and effective viewport rectangles.
    /// </summary>
    internal interface ICategoryScaler : IScaler
    {
        CategoryMode CategoryMode { get; }

        double GetCategorySize(Rect windowRect, Rect viewportRect, Rect effectiveViewportRect);

        double GetGroupCenter(int mode2Index, Rect windowRect, Rect viewportRect, Rect effectiveViewportRect);

        bool IsVertical { get; }

        /// <summary>
        /// The category mode arrives as an int rather than CategoryMode; the enum's defined values
        /// are 0, 1 and 2.
        /// </summary>
        double GetSeriesOffset(Rect windowRect, Rect viewportRect, Rect effectiveViewportRect, int seriesIndex, int categoryMode);
    }

    /// <summary>
    /// Hit-testing operations for category series, each taking the target series and a world point.
    /// </summary>
    [ObfuscationPrefix("b$")]
    internal interface ICategorySeriesInteractionManager
    {
        object GetItem(Series target, Point world);

        int GetItemIndexSorted(Series target, Point world);

        /// <summary>
        /// The double return can report a position between two items, unlike GetItemIndexSorted,
        /// which returns a whole int index.
        /// </summary>
        double GetExactItemIndex(Series target, Point world);

        int GetSortingCategoryBucketIndex(Series target, List<double[]> buckets, Point world);

        /// <summary>
        /// The previous HighlightingInfo is passed in, so an implementation can build on or reuse
        /// the earlier result.
        /// </summary>
        HighlightingInfo GetSpecificMarkerHighlightingInfo(Series target, List<Marker> markers, List<double[]> buckets, object item, Point world, HighlightingInfo prevValue);

        HighlightingInfo GetSpecificHighlightingInfo(Series target, List<double[]> buckets, int firstBucket, int lastBucket, int bucketSize, object item, Point world, HighlightingInfo prevValue);
    }

    internal interface IDataChartVisualDataManager
    {
        object ExportVisualData(XamDataChart xamDataChart);
    }

    /// <summary>
    /// PreferredCategoryMode here takes a series, whereas IHasCategoryModePreference takes an axis.
    /// </summary>
    internal interface IDateTimeAxis
    {
        string DateTimeMemberPath { get; }

        [TSClientName("StartTimeCursor")]
        void StartCursor();

        [TSClientName("ResetTimeCursor")]
        void ResetCursor();

        CategoryMode PreferredCategoryMode(Series series);
    }

    /// <summary>
    /// Pairs setters and getters for the five member paths, and sets axes, display type and
    /// category mode, all through a plain Series reference checked by MatchesType.
    /// </summary>
    internal interface IFinancialPriceSeriesProxy
    {
        void SetOpenMemberPath(Series priceSeries, string v);
        void SetHighMemberPath(Series priceSeries, string v);
        void SetLowMemberPath(Series priceSeries, string v);
        void SetCloseMemberPath(Series priceSeries, string v);
        void SetVolumeMemberPath(Series priceSeries, string v);
        void SetXAxis(Series priceSeries, CategoryAxisBase xAxis);
        void SetYAxis(Series priceSeries, NumericYAxis yAxis);
        void SetDisplayType(Series priceSeries, PriceDisplayType priceDisplayType);
        void SetCategoryMode(Series priceSeries, CategoryMode mode1);
        bool MatchesType(Series ss);
        string GetOpenMemberPath(Series financialSeries);
        string GetHighMemberPath(Series financialSeries);
        string GetLowMemberPath(Series financialSeries);
        string GetCloseMemberPath(Series financialSeries);
        string GetVolumeMemberPath(Series financialSeries);
    }

    /// <summary>
    /// Reduces a list of points at the given resolution and returns the result as a new IList.
    /// </summary>
    internal interface IFlattener
    {
        IList<Point> Flatten(IList<Point> points, double resolution);
    }

    internal interface IFunnelLabelSizeDecider
    {
        Size DecideLabelSize(SliceInfo sliceInfo, bool inner);
    }

    /// <summary>
    /// Gives access to the category axis plus the offset and category width values that go with it.
    /// </summary>
    [WidgetIgnoreDepends("CaetegoryAxisBase")]
    internal interface IHasCategoryAxis
    {
        CategoryAxisBase CategoryAxis { get; }

        double GetOffsetValue();

        double GetCategoryWidth();
    }

    /// <summary>
    /// Inherits IHasCategoryAxis, so implementers must also supply the axis, offset and width.
    /// </summary>
    [WidgetIgnoreDepends("CategoryAxisBase")]
    internal interface IHasCategoryModePreference : IHasCategoryAxis
    {
        CategoryMode PreferredCategoryMode(CategoryAxisBase axis);
    }

    /// <summary>
    /// Inherits IHasTrendline, so implementers must also expose TrendLineType alongside the
    /// preparer, period and orientation.
    /// </summary>
    internal interface IHasCategoryTrendline : IHasTrendline
    {
        IPreparesCategoryTrendline TrendlinePreparer { get; }

        int TrendLinePeriod { get; }

        bool IsVertical { get; }
    }

    internal interface IHasHighLowValueCategory
    {
        IList<double> HighColumn { get; }

        IList<double> LowColumn { get; }
    }

    internal interface IHasSingleValueCategory
    {
        IList<double> ValueColumn { get; }
    }

    internal interface IHasTrendline
    {
        TrendLineType TrendLineType { get; }
    }

    /// <summary>
    /// StartHighlight and EndHighlight take a HighlightingInfo, Tick advances by a progress value
    /// and returns a bool, and the settable progress totals and InProgress flag are exposed for the
    /// manager's users to read and write.
    /// </summary>
    internal interface IHighlightingManager
    {
        void StartHighlight(HighlightingInfo info);
        void EndHighlight(HighlightingInfo info);
        void Clear();
        HighlightingInfo GetHighlightingInfo(Series owner, Infragistics.Core.FastData.IFastItemsSource itemsSource, Axis indexAxis, int startIndex, int endIndex, bool isMarker);
        bool Tick(double progress);
        bool InProgress { get; set; }
        double MaxHighlightingProgress { get; set; }
        double SumHighlightingProgress { get; set; }
        double MaxMarkerHighlightingProgress { get; set; }
        double SumMarkerHighlightingProgress { get; set; }
        /// <summary>
        /// Get-only, so the list instance can't be replaced through this interface, though its
        /// contents can be changed.
        /// </summary>
        List<Series> DirtySeries { get; }
    }

    /// <summary>
    /// getMarkerBoundingBox maps a marker index to its rectangle, so the manager can measure
    /// markers without knowing how the series draws them.
    /// </summary>
    [ObfuscationPrefix("d$")]
    internal interface IHorizontalAnchoredCategorySeriesInteractionManager
    {
        Rect GetSeriesValueMarkerBoundingBox(Series series, List<Point> markers, Point world, Func<int, Rect> getMarkerBoundingBox);

        bool TestAreaOver(Series target, NumericAxisBase valueAxis, Point position, Point snapPosition, bool isFinger);

        /// <summary>
        /// Returns a jagged array, one point array per stroke segment.
        /// </summary>
        Point[][] GetHighStrokeSegments(Series target, List<double[]> buckets, int bucketSize, int firstBucket, Point position);

        Point[][] GetLowStrokeSegments(Series target, List<double[]> buckets, int bucketSize, int firstBucket, Point position);
    }

    /// <summary>
    /// The X axis is a category axis and the Y axis numeric, the reverse of IBarSeries.
    /// </summary>
    internal interface IHorizontalAnchoredCategorySeriesProxy
    {
        bool MatchesType(Series series);

        void SetValueMemberPath(Series series, string valueMemberPath);

        void SetXAxis(Series series, CategoryAxisBase xAxis);

        void SetYAxis(Series series, NumericYAxis yAxis);

        void SetCategoryMode(Series series, CategoryMode mode1);
    }

    internal interface IHorizontalRangeCategorySeriesProxy
    {
        bool MatchesType(Series series);
        void SetHighMemberPath(Series series, string highMemberPath);
        void SetLowMemberPath(Series series, string lowMemberPath);
        void SetXAxis(Series series, CategoryAxisBase xAxis);
        void SetYAxis(Series series, NumericYAxis yAxis);
    }

    /// <summary>
    /// Beyond axes and member paths, exposes period settings, brush and display type, plus
    /// HandleCustomIndicatorEvent to attach an EventHandler to an indicator series.
    /// </summary>
    internal interface IIndicatorProxy
    {
        void SetXAxis(Series indicator, CategoryAxisBase categoryAxisBase);
        void SetYAxis(Series indicator, NumericYAxis numericYAxis);
        void SetOpenMemberPath(Series indicator, string p);
        void SetHighMemberPath(Series indicator, string p);
        void SetLowMemberPath(Series indicator, string p);
        void SetCloseMemberPath(Series indicator, string p);
        void SetVolumeMemberPath(Series indicator, string p);
        void SetNegativeBrush(Series indicator, Brush brush);
        void SetDisplayType(Series indicator, IndicatorDisplayType indicatorDisplayType);
        bool MatchesType(Series series);
        void SetPeriodOverride(Series series, int indicatorPeriod);
        void SetSmoothingPeriod(Series series, int indicatorSmoothingPeriod);
        void SetShortPeriod(Series series, int indicatorShortPeriod);
        void SetLongPeriod(Series series, int indicatorLongPeriod);
        void SetSignalPeriod(Series series, int indicatorSignalPeriod);
        void HandleCustomIndicatorEvent(Series indicator, EventHandler<EventArgs> handler);
    }

    /// <summary>
    /// Exposes the category mode, scalers, bucketizer and related flags together, so code can treat
    /// any category-based series through one interface.
    /// </summary>
    internal interface IIsCategoryBased
    {
        CategoryMode CurrentCategoryMode { get; }
        ICategoryScaler Scaler { get; }
        IScaler YScaler { get; }
        IBucketizer Bucketizer { get; }
        int CurrentMode2Index { get; }
        bool UseHighMarkerFidelity { get; }
        bool MayContainUnknowns { get; }

        double GetHostReferenceValue();

        IDetectsCollisions ProvideCollisionDetector();
    }

    /// <summary>
    /// A minimal indexed source: an item lookup by int plus a Count.
    /// </summary>
    internal interface IItemProvider
    {
        object GetItem(int index);
        int Count { get; }
    }

    internal interface INumberAbbreviator
    {
        string Abbreviate(double num);
    }

    internal interface IOuterLabelWidthDecider
    {
        double DecideWidth(ObjectColumn labelinfos);
    }

    /// <summary>
    /// Sets axes, the five member paths and a multiplier on an overlay given as a plain Series.
    /// </summary>
    internal interface IOverlayProxy
    {
        void SetXAxis(Series overlay, CategoryAxisBase xAxis);
        void SetYAxis(Series overlay, NumericYAxis yAxis);
        void SetOpenMemberPath(Series overlay, string v);
        void SetHighMemberPath(Series overlay, string v);
        void SetLowMemberPath(Series overlay, string v);
        void SetCloseMemberPath(Series overlay, string v);
        void SetVolumeMemberPath(Series overlay, string v);
        bool MatchesType(Series series);
        void SetMultiplier(Series series, double indicatorMultiplier);
    }

    /// <summary>
    /// Every member is read-write, so rendering code can fill the polar and radial parameters after
    /// creating the object.
    /// </summary>
    internal interface IPolarRadialRenderingParameters
    {
        double MinLength { get; set; }
        double MaxLength { get; set; }
        Point Center { get; set; }
        double MinAngle { get; set; }
        double MaxAngle { get; set; }
        double CrossingAngleRadians { get; set; }
        double EffectiveMaximum { get; set; }
    }

    /// <summary>
    /// PrepareLine works from a trend line host, while PrepareLineCore takes the trend type, value
    /// column, period and scaling functions as explicit arguments and writes into flattenedPoints,
    /// since it returns void.
    /// </summary>
    internal interface IPreparesCategoryTrendline
    {
        void PrepareLine(IHasCategoryTrendline trendlineHost, PreparationParams p, ValuesHolder h, double offset);
        void PrepareLineCore(List<Point> flattenedPoints, TrendLineType trendLineType, IList<double> valueColumn, int period, Func<double, double> GetScaledXValue, Func<double, double> GetScaledYValue, TrendResolutionParams trendResolutionParams);
    }

    /// <summary>
    /// GetViewInfo returns the viewport first and the window second through out parameters; the
    /// effective viewport comes from a separate call.
    /// </summary>
    internal interface IProvidesViewport
    {
        void GetViewInfo(out Rect viewportRect, out Rect windowRect);

        Rect GetEffectiveViewport();
    }

    /// <summary>
    /// Converts between unscaled and scaled values, singly or in lists, always with a ScalerParams
    /// argument.
    /// </summary>
    [ObfuscationPrefix("j$")]
    internal interface IScaler
    {
        double GetUnscaledValue([TreatAsPX]double scaledValue, ScalerParams p);

        [TreatAsPX]
        double GetScaledValue(double unscaledValue, ScalerParams p);

        /// <summary>
        /// The list methods return void, so their results can only go back through the passed lists
        /// or the parameters object.
        /// </summary>
        void GetScaledBucketValueList(IList<double[]> unscaledValues, IList<int> bucketIndices, int startIndex, int count, ScalerParams p);

        void GetScaledValueList(IList<double> unscaledValues, int startIndex, int count, ScalerParams p);

        void GetUnscaledValueList(IList<double> scaledValues, int startIndex, int count, ScalerParams p);

        /// <summary>
        /// Read-only flag reporting whether the scale is inverted.
        /// </summary>
        bool IsInverted { get; }
    }
}
