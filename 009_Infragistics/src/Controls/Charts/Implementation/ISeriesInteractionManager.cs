using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Controls.Charts;
using Infragistics.Core.FastData;
using Infragistics.Portable;
using Infragistics.Portable.Controls;
using Infragistics.Portable.Graphics;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts.Implementation {
    #region ISeriesInteractionManager
    [ObfuscationPrefix("a$")]
    internal interface ISeriesInteractionManager {
        /// <summary>
        /// getExactUnsortedIndex maps a world point to a fractional item index; offset and count
        /// come from the caller, so the axis math is not repeated here.
        /// </summary>
        double GetDistanceToIndexHelper(Series target, Point world, int index, Axis axis, ScalerParams scalerParams, double offset, int count, Func<Point, double> getExactUnsortedIndex);
        /// <summary>
        /// useInterpolation and skipUnknowns are passed straight through to the lookup. The column
        /// is read-only input, and the result is a double, so an absent value has to be expressed
        /// through the double itself.
        /// </summary>
        double GetSeriesValueHelper(Series target, IList<double> column, Point world, Axis axis, ScalerParams pars, double offset, Func<Point, double> getExactUnsortedIndex, bool useInterpolation, bool skipUnknowns);
        /// <summary>
        /// prevItem and nextItem bracket the position p, and the unsorted pair gives the matching
        /// indices before sorting. isSorting selects which of the two pairs applies.
        /// </summary>
        double GetInterpolatedSeriesValue(Series target, double p, IList<double> column, int prevItem, int nextItem, int unsortedPrevItem, int unsortedNextItem, double offset, bool isSorting);
        /// <summary>
        /// Paired with GetNextOrExactIndexHelper. Both take the same arguments, so a caller can
        /// bracket a world point with the index below or equal to it and the index above or equal
        /// to it.
        /// </summary>
        int GetPreviousOrExactIndexHelper(Series target, Point world, bool skipUnknowns, Axis indexAxis, Func<Point, double> getExactUnsortedIndex, IList<double> valueColumn);
        /// <summary>
        /// isFinger is passed here and to the other stroke tests, so touch input can be hit-tested
        /// separately from mouse input.
        /// </summary>
        bool TestHighLowStrokeOver(Series target, Point position, bool isFinger);
        /// <summary>
        /// Buckets hold double arrays of bucketSize values starting at firstBucket. The result
        /// contains only the buckets that match the world point, so it can be empty.
        /// </summary>
        double[][] GetMatchingBuckets(Series target, CategoryAxisBase categoryAxis, List<double[]> buckets, int bucketSize, int firstBucket, Point world, bool skipUnknowns);
        /// <summary>
        /// Tests the pointer against the given path geometry, not against the series' own shapes.
        /// The caller chooses which path counts.
        /// </summary>
        bool TestNearStroke(Series series, Point position, bool isFinger, PathGeometry pathData1);
        /// <summary>
        /// Unlike TestNearStroke this takes no isFinger flag, so the fill test does not change with
        /// the input type.
        /// </summary>
        bool TestOverPoly(Series series, Point position, PathGeometry pathData1);
        int GetNextOrExactIndexHelper(Series series, Point world, bool skipUnknowns, Axis indexAxis, Func<Point, double> getExactUnsortedIndex, IList<double> valueColumn);
        /// <summary>
        /// Returns a fractional index for the world point on the given axis, before any sorting is
        /// applied.
        /// </summary>
        double GetExactUnsortedItemIndexHelper(Series series, Point world, Axis axis);
        bool TestShapesOver(Series target, Point position, bool isFinger);
        /// <summary>
        /// The three callbacks supply the value and the neighbouring indices. Their bool arguments
        /// carry the useInterpolation and skipUnknowns flags received here.
        /// </summary>
        Point GetSeriesValuePositionHelper(Series target, Point world, bool useInterpolation, bool skipUnknowns, double offset, Axis valueAxis, Axis indexAxis, Func<Point, bool, bool, double> getSeriesValue, Func<Point, bool, int> getPrevious, Func<Point, bool, int> getNext);
        /// <summary>
        /// directlyOver and leaving are separate flags, so a caller can report a nearby hover and a
        /// leave without hitting the item itself.
        /// </summary>
        void ModifyHighlights(Series target, object item, Point world, bool directlyOver, bool leaving);
        /// <summary>
        /// Returns the brush to use for the outline, starting from actualRenderOutline and the
        /// highlight state in info.
        /// </summary>
        Brush ApplyHighlightingColor(Series target, HighlightingInfo info, Brush actualRenderOutline);
        void OnMouseEnter(Series target, Point pt, object source, object data);
        /// <summary>
        /// Lets the code drive the same hover path as a real pointer, without an input event.
        /// </summary>
        void SimulateHover(Series target, Point point);
        void OnMouseMove(Series target, Point point, object source, object data);
        /// <summary>
        /// Each pointer callback carries the source and data of the event next to the point, so
        /// handlers can tell which visual was hit.
        /// </summary>
        void OnMouseLeave(Series target, Point pt, object p, object data);
        void OnLeftButtonDown(Series target, Point pt, object source, object data);
        void OnMouseLeftButtonUp(Series target, Point pt, object source, object data);
        void OnLostMouseCapture(Series target, Point pt, object source, object data);
        void OnRightButtonDown(Series target, Point pt, object source, object data);
        void OnRightButtonUp(Series target, Point pt, object source, object data);
        string GetDefaultTooltipTemplate(Series target);
        string GetDefaultTooltipTemplateLabelColorString(Series target);
        /// <summary>
        /// When true, the leave is not handled at the moment it is reported.
        /// </summary>
        bool IsMouseLeaveDeferred { get; }
        /// <summary>
        /// Holds the item from the most recent hover; this interface exposes no way to set it.
        /// </summary>
        object LastHoverItem { get; }
        void UpdateToolTipValue(Series target, object toolTip);
        /// <summary>
        /// The add callback receives the tooltip object, so the caller decides where it is
        /// attached.
        /// </summary>
        void ShowToolTip(Series target, Point pt, Action<object> add);
        void HideTooltip(Series target);
        /// <summary>
        /// Detaches the tooltip from whatever parent it has now; pair it with ShowToolTip before
        /// attaching it elsewhere.
        /// </summary>
        void RemoveToolTipFromCurrentParent(Series target);
        bool MouseIsOver { get; }
        /// <summary>
        /// Alternate views are keyed by viewIdentifier strings, so two callers using the same
        /// identifier share one view.
        /// </summary>
        Dictionary<string, SeriesView> AlternateViews { get; }
        /// <summary>
        /// Creates or updates the view under viewIdentifier for the given viewport, window and
        /// effectiveScalingRatio.
        /// </summary>
        void EnsureAlternateView(Series target, Rect viewportRect, Rect windowRect, string viewIdentifier, double effectiveScalingRatio);
        /// <summary>
        /// Takes the old viewer, so the cleanup can run after the series has already been moved to
        /// another viewer.
        /// </summary>
        void RemoveAllAlternateViews(Series target, SeriesViewer oldViewer);
        void RemoveAlternateView(Series target, string viewIdentifier, SeriesViewer seriesViewer);
    }
    #endregion // ISeriesInteractionManager

    #region ISeriesViewerInteractionManager
    [ObfuscationPrefix("f$")]
    internal interface ISeriesViewerInteractionManager {
        /// <summary>
        /// Returns the hit-test mode that applies to this viewer.
        /// </summary>
        ChartHitTestMode GetResolvedHitTestmode(SeriesViewer seriesViewer);
        void OnStateChanged(SeriesViewer seriesViewer);
        void OnDragDelta(SeriesViewer seriesViewer, Point point);

        void OnPlotAreaHold(SeriesViewer seriesViewer, Point pt);
        /// <summary>
        /// isFinger is carried through contact and drag callbacks, so touch input can take its own
        /// path.
        /// </summary>
        void OnDragStarted(SeriesViewer seriesViewer, Point pt, bool isFinger);
        
        void OnDragCompleted(SeriesViewer seriesViewer, Point point);
        void OnZoomStart(SeriesViewer seriesViewer);
        void OnPinchStarted(SeriesViewer target, Point point);
        /// <summary>
        /// Each zoom call carries separate X and Y deltas plus an isotropic delta, so a handler can
        /// zoom on one axis or scale both evenly.
        /// </summary>
        void OnZoomStarted(SeriesViewer target, Point point, double deltaScaleX, double deltaScaleY, double isoDeltaScale);
        void OnPinchDelta(SeriesViewer target, double p);
        void OnZoomDelta(SeriesViewer target, Point p, double deltaScaleX, double deltaScaleY, double isoDeltaScale);
        void OnManipulationStarted(SeriesViewer target, Point point);
        void OnPinchCompleted(SeriesViewer target, double p);
        void OnGestureCompleted(SeriesViewer target, Point pt);
        void OnZoomCompleted(SeriesViewer target, Point pt, double scaleDeltaX, double scaleDeltaY, double isoScaleDelta);
        void OnContactStarted(SeriesViewer target, Point pt, bool isFinger);
        void OnZoomPanInteractionStarting(SeriesViewer target);
        void OnZoomPanInteractionEnding(SeriesViewer target);
        /// <summary>
        /// Together with EndTiledZoomIfRunning this brackets a tiled zoom. The names say each call
        /// only acts when the zoom state calls for it, so repeated calls are expected.
        /// </summary>
        void StartTiledZoomIfNecessary(SeriesViewer target);
        void EndTiledZoomIfRunning(SeriesViewer target);
        /// <summary>
        /// ClearTileZoomCache clears the cache now; DeferredClearOfTileZoomCache below is the
        /// variant for later clearing.
        /// </summary>
        void ClearTileZoomCache(SeriesViewer target);
        void OnContactMoved(SeriesViewer target, Point pt, bool isFinger);
        void OnContactCompleted(SeriesViewer seriesViewer, Point pt, bool isFinger);
        void RenderCrosshairs(SeriesViewer seriesViewer);
        void OnPreferHigherResolutionTilesChanged(SeriesViewer target);
        /// <summary>
        /// Returns a bool so the caller can tell whether the key was handled.
        /// </summary>
        bool OnKeyDown(SeriesViewer target, Portable.Input.Key key);
        /// <summary>
        /// delta is the wheel amount, and the bool result reports whether the wheel event was
        /// handled.
        /// </summary>
        bool OnMouseWheel(SeriesViewer target, Point pt, double delta);
        void OnDoubleTap(SeriesViewer target, Point pt);
        IHighlightingManager HighlightingManager { get; }
        /// <summary>
        /// context is an out parameter, so every return path must assign it, even when no series is
        /// hit. forceUpdate asks for the hit data to be refreshed rather than reused.
        /// </summary>
        Series GetHitSeries(SeriesViewer target, SeriesCollection attachedSeries, RenderingContext hitContext, Point p, bool forceUpdate, out DataContext context, bool isFinger);
        void DeferredClearOfTileZoomCache(SeriesViewer model);
        void ClearVisibleTiles(SeriesViewer target);
        /// <summary>
        /// Returns whether an interaction should happen at point p.
        /// </summary>
        bool ShouldInteract(SeriesViewer target, Point p);
        /// <summary>
        /// onMouseMove tells a move apart from other hover triggers on the same path.
        /// </summary>
        void OnImmediateModeMouseOver(SeriesViewer target, SeriesCollection attachedSeries, RenderingContext hitContext, Point p, bool onMouseMove, bool isFinger);
        void OnImmediateModeMouseLeave(SeriesViewer target, Point p);
        void OnImmediateModeMouseDown(SeriesViewer target, EventProxy ep, Point p);
        void OnImmediateModeMouseUp(SeriesViewer target, EventProxy ep, Point p);
        void OnImmediateModeContactStarted(SeriesViewer target, Point p, bool isFinger);
        void OnMobileModeChanged(SeriesViewer target, bool mobileMode);
    }
    #endregion //ISeriesViewerInteractionManager

    #region ISeriesVisualDataManager
    /// <summary>
    /// Contract for turning rendered series shapes into exportable visual data. The data objects
    /// are typed as object, so callers pass back whatever this manager created.
    /// </summary>
    internal interface ISeriesVisualDataManager {
        /// <summary>
        /// Builds the visual data for one series within the given viewport.
        /// </summary>
        object ExportVisualData(Series series, Rect viewport);
        
        void ExportMarkerVisualData(MarkerSeries series, object svd);
        
        object GetMarkerVisualData(Series series, Marker m, Portable.Components.Data.DataTemplate markerTemplate);

        /// <summary>
        /// Copies a source to a target visual data
        /// </summary>
        void CopyVisualData(object target, object source);
        
        /// <summary>
        /// The trend polyline is passed in separately, so trend-line data comes from that polyline,
        /// not from the series' main shapes.
        /// </summary>
        void ExportTrendlineData(Series series, object svd, Portable.Graphics.Shapes.Polyline trendPolyline);

        object ExportStackedVisualData(Series series, Rect viewport);
        
        /// <summary>
        /// name1 and name2 are the labels for the fragment; the result is meant to be added to a
        /// parent with AddSubSeriesVisualData.
        /// </summary>
        object CreateFragmentVisualData(Series series, Rect viewport, string name1, string name2);

        void AddSubSeriesVisualData(object svd, object fragmentVisualData);
        /// <summary>
        /// Each shape export takes a name and a tags array; these label the exported shape.
        /// </summary>
        void ExportRectangleData(object svd, Portable.Graphics.Shapes.Rectangle rectangle, string name, params string[] tags);
        void ExportMarkerVisualDataFromMarker(Series series, object svd, Portable.Components.UI.ContentControl contentControl);
        void ExportPathData(object svd, Portable.Graphics.Shapes.Path path, string name, params string[] tags);
        void ExportPolylineData(object svd, Portable.Graphics.Shapes.Polyline polyline, string name, params string[] tags);
        void ExportPolygonData(object svd, Portable.Graphics.Shapes.Polygon polygon, string name, params string[] tags);
        /// <summary>
        /// pixels is a flat array of imageWidth times imageHeight entries, for example 4 by 3 gives
        /// 12 values.
        /// </summary>
        void ExportSeriesPixelsData(object svd, int[] pixels, int imageWidth, int imageHeight);
        /// <summary>
        /// offsetX and offsetY shift the tooltip data, and categoryNames lists the categories it
        /// covers.
        /// </summary>
        void AddPointerTooltipData(object svd, object vd, double offsetX, double offsetY, List<string> categoryNames);
        object ExportPointerTooltipData(Portable.Graphics.Shapes.Polygon pointerShape, Portable.Graphics.Shapes.Polyline pointerOutlineShape, Portable.Graphics.Shapes.Rectangle _lastRectangle, Rect rect);
        void ExportCalloutData(double left, double top, double marginLeft, double marginTop, object svd,
            Portable.Graphics.Shapes.Rectangle calloutBackgrond, Portable.Components.UI.Controls.TextBlock calloutText, FontInfo font, Portable.Graphics.Shapes.Line calloutLeaderLine, string v1, string[] v2);
    }
    #endregion //ISeriesVisualDataManager

    #region IShortPeriodLongPeriod
    /// <summary>
    /// Two periods for calculations that use a short and a long window.
    /// </summary>
    internal interface IShortPeriodLongPeriod {
        int ShortPeriod { get; set; }
        int LongPeriod { get; set; }
    }
    #endregion // IShortPeriodLongPeriod

    #region ISortingAxis
    /// <summary>
    /// Axis contract for data kept in sorted order. SortedIndices maps sorted positions back to
    /// source item indices.
    /// </summary>
    [ObfuscationPrefix("i$")]
    internal interface ISortingAxis {
        /// <summary>
        /// Both visible-index methods take the same four rectangles, so the first and last index of
        /// a range are worked out from one state.
        /// </summary>
        int GetFirstVisibleIndex(Rect windowRect, Rect viewportRect, Rect effectiveViewport, Rect contentViewport);
        int GetLastVisibleIndex(Rect windowRect, Rect viewportRect, Rect effectiveViewport, Rect contentViewport);
        double GetUnscaledValueAt(int index);
        /// <summary>
        /// Returns a whole index, while the method below returns a fractional unsorted index for
        /// the same value.
        /// </summary>
        int GetIndexClosestToUnscaledValue(double unscaledValue);
        double GetExactUnsortedIndexClosestToUnscaledValue(double unscaledValue);
        List<int> SortedIndices { get; }
        /// <summary>
        /// Call after the data changes, so the sorted state matches the data again.
        /// </summary>
        void NotifyDataChanged();
        bool IsDateTime { get; }
        /// <summary>
        /// Ensures the actual minimum and maximum are available before they are read.
        /// </summary>
        void EnsureActualMinimumAndMaximum();
    }
    #endregion // ISortingAxis

    #region ISupportsErrorBars
    internal interface ISupportsErrorBars {
        /// <summary>
        /// The TSClientName attribute gives the X axis a different member name on that client,
        /// GetErrorBarsXAxis.
        /// </summary>
        [TSClientName("GetErrorBarsXAxis")]
        Axis XAxis { get; }
        [TSClientName("GetErrorBarsYAxis")]
        Axis YAxis { get; }
    }
    #endregion

    #region ISupportsMarkers
    internal interface ISupportsMarkers {
        /// <summary>
        /// UpdateMarkerTemplate binds one of the markerCount markers to itemIndex and markerBucket.
        /// </summary>
        void UpdateMarkerCount(int markerCount);
        void UpdateMarkerTemplate(int markerCount, int itemIndex, int markerBucket);
        /// <summary>
        /// When false, the series is not set to display markers.
        /// </summary>
        bool ShouldDisplayMarkers { get; }
    }
    #endregion

    #region ITileZoomTile
    /// <summary>
    /// One tile in a tiled zoom. Info holds its integer zoom level and grid position, while the
    /// double fields hold its placed bounds.
    /// </summary>
    internal interface ITileZoomTile {
        ITileZoomTileInfo Info { get; set; }
        /// <summary>
        /// Touch marks the tile as used; the name says no content change is involved.
        /// </summary>
        void Touch();
        object Content { get; set; }
        double XPosition { get; set; }
        double Width { get; set; }
        double YPosition { get; set; }
        double Height { get; set; }
        /// <summary>
        /// ID has a setter, so an owner can assign identifiers.
        /// </summary>
        int ID { get; set; }
    }
    #endregion

    #region ITileZoomTileInfo
    /// <summary>
    /// Grid address of a tile: a zoom level plus integer X and Y positions at that level.
    /// </summary>
    internal interface ITileZoomTileInfo {
        int ZoomLevel { get; set; }
        int XPosition { get; set; }
        int YPosition { get; set; }
        /// <summary>
        /// ToString is declared here, so implementers must override it.
        /// </summary>
        string ToString();
    }
    #endregion

    #region ITimeRangeSelectorAxis
    internal interface ITimeRangeSelectorAxis {

        /// <summary>
        /// Determines the actual minimum value as computed from the minimum value and the time axis interval.
        /// </summary>
        DateTime ActualMinimumValue { get; }

        /// <summary>
        /// Determines the actual maximum value as computed from the maximum value and the time axis interval.
        /// </summary>
        DateTime ActualMaximumValue { get; }

        /// <summary>
        /// Determines the effective visible start for the axis.
        /// </summary>
        DateTime VisibleMinimum { get; }

        /// <summary>
        /// Determines the effective visible end for the axis.
        /// </summary>
        DateTime VisibleMaximum { get; }

        /// <summary>
        /// Calculates a Rect formed by normalized (0.0 - 1.0) X and WIDTH values..
        /// </summary>
        Rect GetWindowRectForSelection(DateTime selectionStart, DateTime selectionEnd);

        /// <summary>
        /// Occurs when the viewport changes.
        /// </summary>
        event EventHandler<EventArgs> VisibleRangeChanged;

        /// <summary>
        /// Gets the member path used to do binding on the data source.
        /// </summary>
        string DateTimeMemberPath { get; }

        /// <summary>
        /// Declared as a method, not a property, so the format may be worked out on each call.
        /// </summary>
        string ItemLabelFormat();

        /// <summary>
        /// Writable bounds, unlike the Actual and Visible values above, which are read-only here.
        /// </summary>
        DateTime MinimumValue { get; set; }

        DateTime MaximumValue { get; set; }
    }
    #endregion

    #region ITrendLineManager
    [ObfuscationPrefix("g$")]
    internal interface ITrendLineManager {
        void RasterizeTrendLine(List<Point> trendPoints);
        /// <summary>
        /// The overload with a Clipper clips the trend points while rasterizing; the other overload
        /// takes no clipper.
        /// </summary>
        void RasterizeTrendLine(List<Point> trendPoints, Clipper clipper);
        void AttachPolyLine(Portable.Components.UI.Controls.Canvas rootCanvas, Series owner);
        void Detach();
        void ClearPoints();
        void Reset();
        /// <summary>
        /// Receives data-source changes as an action, a start position and an item count, plus the
        /// name of the changed property.
        /// </summary>
        void DataUpdated(FastItemsSourceEventAction action, int position, int count, string propertyName);
        /// <summary>
        /// The bool result reports whether the property change was handled by the trend line.
        /// </summary>
        bool PropertyUpdated(object sender, string propertyName, object oldValue, object newValue);
        /// <summary>
        /// Tells which kind of series layout the manager is built for; see TrendLineManagerType.
        /// </summary>
        TrendLineManagerType ManagerType { get; }
        Portable.Graphics.Shapes.Polyline TrendPolyline { get; }
    }
    #endregion

    #region ITrendLineSeries
    internal interface ITrendLineSeries {
        Brush TrendLineBrush { get; set; }
        double TrendLineThickness { get; set; }
        TrendLineType TrendLineType { get; set; }
        /// <summary>
        /// Period for trend types that need a window of points.
        /// </summary>
        int TrendLinePeriod { get; set; }
    }
    #endregion

    #region IVerticalAnchoredCategorySeriesInteractionManager
    [ObfuscationPrefix("e$")]
    internal interface IVerticalAnchoredCategorySeriesInteractionManager {
        /// <summary>
        /// The bounding-box callback gets a marker index, so the caller controls how marker bounds
        /// are measured.
        /// </summary>
        Rect GetSeriesValueMarkerBoundingBox(Series target, List<Point> markers, Point world, Func<int, Rect> getMarkerBoundingBox);
        /// <summary>
        /// Returns a fractional item index for the world point.
        /// </summary>
        double GetExactItemIndex(Series target, Point world);
    }
    #endregion // IVerticalAnchoredCategorySeriesInteractionManager

    #region IndicatorDisplayType
    /// <summary>
    /// Line is first, so default(IndicatorDisplayType) is Line.
    /// </summary>
    [DontHide]
    [XamWidget]
    [WFWidget]
    internal enum IndicatorDisplayType {
        Line,
        Area,
        Column
    }
    #endregion // IndicatorDisplayType

    #region LabelClickeventHandler
    /// <summary>
    /// Method that handles the <see cref="XamPieChart.LabelClick"/> event.
    /// </summary>
    [XamWidget]
    [WFWidget]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal delegate void LabelClickEventHandler(object sender, LabelClickEventArgs e);
    #endregion // LabelClickEventHandler

    #region LabelsPosition
    /// <summary>
    /// None is first, so default(LabelsPosition) is None and labels stay hidden until set.
    /// </summary>
    [XamWidget]
    [WFWidget]
        [WinMDType]
        [DontHide]
    internal enum LabelsPosition {

        /// <summary>
        /// The labels are not displayed at all.
        /// </summary>
        None,

        /// <summary>
        /// The labels are placed in the center of the slices along the radius and rotated to ‘radiate’ out with 
        /// the text always facing outwards, though that rotation can be disabled.
        /// </summary>
        Center,

        /// <summary>
        /// The labels are placed inside of each slice at the end of the slice with the text ‘radiating’ outside with with text always facing outwards, though that rotation can be disabled, pointed at the center of the circle.
        /// </summary>
        InsideEnd,

        /// <summary>
        /// The labels are placed outside of each slice at the end of the slice with the text ‘radiating’ outside with with text always facing outwards, though that rotation can be disabled, pointed at the center of the circle.
        /// </summary>
        OutsideEnd,

        /// <summary>
        /// The labels are placed in automatically in the best place to fit, either outside of the slice or in the center.
        /// </summary>
        BestFit
    }
    #endregion // LabelsPosition

    #region LeaderLineType
    /// <summary>
    /// Straight is first, so it is the default leader line type.
    /// </summary>
    [XamWidget]
    [WFWidget]
        [WinMDType]
        [DontHide]
    internal enum LeaderLineType {

        /// <summary>
        /// Each line is straight from the outside end of the slice to the label.
        /// </summary>
        Straight,

        /// <summary>
        /// Each leader line is circular, one point matching the outside end of the slice,
        /// and the other point matching the leading-edge-outside end of the corresponding label.
        /// If the label is moved in relation to the pie, the arc will be dynamically
        /// adjusted for the new curvature. With smaller <see cref="XamPieChart.LeaderLineScale"/> values,
        /// the arc will appear as more of an S-Curve.
        /// </summary>
        Arc,

        /// <summary>
        /// Each leader line is as rounded as possible, considering the positions of the
        /// slice and of the label. In other words, the leader line will not be a straight
        /// line from one end to the other. If the leader line is passing by a particular
        /// label at the certain moment while being animated, and later other labels are
        /// introduced which shift the positions for the current label, then its spline
        /// shape will be recalculated causing it to shift. This may or may not be noticeable
        /// depending on the distance between the slices, and whether or not other labels
        /// are introduced.
        /// </summary>
        Spline,
        Line = Straight
    }
    #endregion // LeaderLineType

    #region LegendMouseButtonEventHandler
    /// <summary>
    /// Method that handles the <see cref="XamPieChart.LegendMouseLeftButtonUp"/>, <see cref="XamPieChart.LegendMouseLeftButtonDown"/>, <see cref="XamPieChart.LegendMouseRightButtonUp"/>, and <see cref="XamPieChart.LegendMouseRightButtonDown"/> events.
    /// </summary>
    [XamWidget]
    [WFWidget("DataChartLegendMouseButtonEventHandler")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal delegate void LegendMouseButtonEventHandler(object sender, LegendMouseButtonEventArgs e);
    #endregion // LegendMouseButtonEventHandler

    #region LegendMouseEventHandler
    /// <summary>
    /// Method that handles the <see cref="XamPieChart.LegendMouseEnter"/>, <see cref="XamPieChart.LegendMouseOver"/>, <see cref="XamPieChart.LegendMouseMove"/>, and <see cref="XamPieChart.LegendMouseLeave"/> events.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [XamWidget]
    [WFWidget("DataChartLegendMouseEventHandler")]
    internal delegate void LegendMouseEventHandler(object sender, LegendMouseEventArgs e);
    #endregion // LegendMouseEventHandler

    #region MarkerType
    /// <summary>
    /// Identifies the shape of a marker.
    /// </summary>
    [DontHide]
    [XamWidget]
    [HybridJavaWidget]
    [WFWidget]
    internal enum MarkerType {

        /// <summary>
        /// Identifies that no marker type  has been specified.
        /// </summary>
        Unset,

        /// <summary>
        /// Identifies that no marker should be displayed.
        /// </summary>
        None,

        /// <summary>
        /// Identifies that an automatic marker should be displayed.
        /// </summary>
        Automatic,

        /// <summary>
        /// Display a circle as the marker.
        /// </summary>
        Circle,

        /// <summary>
        /// Display a triangle.
        /// </summary>
        Triangle,

        /// <summary>
        /// Display a pyramid.
        /// </summary>
        Pyramid,

        /// <summary>
        /// Display a square.
        /// </summary>
        Square,

        /// <summary>
        /// Display a diamond.
        /// </summary>
        Diamond,

        /// <summary>
        /// Display a pentagon.
        /// </summary>
        Pentagon,

        /// <summary>
        /// Display a hexagon.
        /// </summary>
        Hexagon,

        /// <summary>
        /// Display a tetragram.
        /// </summary>
        Tetragram,

        /// <summary>
        /// Display a pentagram.
        /// </summary>
        Pentagram,

        /// <summary>
        /// Display a hexagram.
        /// </summary>
        Hexagram,

        /// <summary>
        /// Identifies that nothing will be displayed, but mouse enter and mouse leave events will still be handled on the marker. Useful if also using markers to display labels without visible points.
        /// </summary>
        Hidden
    }
    #endregion // MarkerType

    #region NumericScaleMode
    /// <summary>
    /// Identifies manner in which the <see cref="NumericScale"/> is calculated.
    /// </summary>
    [DontHide]
    [XamWidget]
    [WFWidget]
    internal enum NumericScaleMode {

        /// <summary>
        /// Identifies that the scale is linear.
        /// </summary>
        Linear,

        /// <summary>
        /// Identifies that the scale is logarithmic.
        /// </summary>
        Logarithmic
    }
    #endregion // NumericScaleMode

    #region OthersCategoryType
    /// <summary>
    /// Identifies the manner in which the Value of the Others <see cref="Slice"/> are displayed.
    /// </summary>
    /// <remarks>
    /// The OthersCategoryType property on the PieChart determines how the CategoryLine displays after the OthersCategoryStart <see cref="Slice"/>. The valid types are <see cref="OthersCategoryType.Number"/> and <see cref="OthersCategoryType.Percent"/>.
    /// </remarks>
    [XamWidget]
    [WFWidget]
        [WinMDType]
        [DontHide]
    internal enum OthersCategoryType {

        /// <summary>
        /// The OthersCategoryLine will display the number arrived at by adding together the Values of all <see cref="Slice"/> after the OthersCategoryStart.
        /// </summary>
        Number,

        /// <summary>
        /// The OthersCategoryLine will display the percentage, out of the entire Pie, that adding together the Values of all <see cref="Slice"/> after the OthersCategoryStart represents.
        /// </summary>
        Percent
    }
    #endregion // OthersCategoryType

    #region OuterLabelAlignment
    /// <summary>
    /// Identifies the alignment for slice labels which are positioned outside of the Pie or Donut.
    /// </summary>
    [DontHide]
    [XamWidget]
    [TSWidget]
    [WFWidget]
    internal enum OuterLabelAlignment {

        /// <summary>
        /// The labels will be aligned on the left side of the Pie or Donut.
        /// </summary>
        Left,

        /// <summary>
        /// The labels will be aligned on the right side of the Pie or Donut.
        /// </summary>
        Right
    }
    #endregion // OuterLabelAlignment

    #region PieChartFormatLabelEventHandler
    /// <summary>
    /// Method that handles the <see cref="XamPieChart.FormatLabel"/> event.
    /// </summary>
    [XamWidget]
    [WFWidget("FormatLabelHandler")]
    internal delegate void PieChartFormatLabelEventHandler(object sender, PieChartFormatLabelEventArgs args);
    #endregion // PieChartFormatLabelEventHandler

    #region PointerTooltipPointerLocation
    /// <summary>
    /// Auto is 0 and the rest count up in order, TopLeft 1 through LeftTop 12. Inserting a member
    /// changes all stored values after it.
    /// </summary>
    internal enum PointerTooltipPointerLocation {
        /// <summary>
        /// Tool tip pointer location is set to <see cref="PointerTooltipPointerLocation.Auto"/>.
        /// </summary>
        Auto = 0,
        /// <summary>
        /// Tool tip pointer location is set to <see cref="PointerTooltipPointerLocation.TopLeft"/>.
        /// </summary>
        TopLeft,
        /// <summary>
        /// Tool tip pointer location is set to <see cref="PointerTooltipPointerLocation.TopMiddle"/>.
        /// </summary>
        TopMiddle,
        /// <summary>
        /// Tool tip pointer location is set to <see cref="PointerTooltipPointerLocation.TopRight"/>.
        /// </summary>
        TopRight,
        /// <summary>
        /// Tool tip pointer location is set to <see cref="PointerTooltipPointerLocation.RightTop"/>.
        /// </summary>
        RightTop,
        /// <summary>
        /// Tool tip pointer location is set to <see cref="PointerTooltipPointerLocation.RightMiddle"/>.
        /// </summary>
        RightMiddle,
        /// <summary>
        /// Tool tip pointer location is set to <see cref="PointerTooltipPointerLocation.RightBottom"/>.
        /// </summary>
        RightBottom,
        /// <summary>
        /// Tool tip pointer location is set to <see cref="PointerTooltipPointerLocation.BottomRight"/>.
        /// </summary>
        BottomRight,
        /// <summary>
        /// Tool tip pointer location is set to <see cref="PointerTooltipPointerLocation.BottomMiddle"/>.
        /// </summary>
        BottomMiddle,
        /// <summary>
        /// Tool tip pointer location is set to <see cref="PointerTooltipPointerLocation.BottomLeft"/>.
        /// </summary>
        BottomLeft,
        /// <summary>
        /// Tool tip pointer location is set to <see cref="PointerTooltipPointerLocation.LeftBottom"/>.
        /// </summary>
        LeftBottom,
        /// <summary>
        /// Tool tip pointer location is set to <see cref="PointerTooltipPointerLocation.LeftMiddle"/>.
        /// </summary>
        LeftMiddle,
        /// <summary>
        /// Tool tip pointer location is set to <see cref="PointerTooltipPointerLocation.LeftTop"/>.
        /// </summary>
        LeftTop
    }
    #endregion // PointerTooltipPointerLocation

    #region PriceDisplayType
    /// <summary>
    /// Candlestick is first, so it is the default price display.
    /// </summary>
    [DontHide]
    [XamWidget]
    [WFWidget]
    internal enum PriceDisplayType {
        Candlestick,
        OHLC
    }
    #endregion // PriceDisplayType

    #region RefreshCompletedEventHandler
    /// <summary>
    /// Method that handles the <see cref="SeriesViewer.RefreshCompleted"/> / <see cref="SeriesViewer.RefreshCompleted"/> event.
    /// </summary>
    [XamWidget]
    [WFWidget]
    internal delegate void RefreshCompletedEventHandler(object sender, EventArgs e);
    #endregion // RefreshCompletedEventHandler

    #region RenderAxisLine
    /// <summary>
    /// The axis rendering delegates below all take AxisRenderingParametersBase first, so one
    /// parameter object carries the axis state to each step.
    /// </summary>
    internal delegate void RenderAxisLineHandler(AxisRenderingParametersBase p);
    #endregion

    #region RenderLine
    internal delegate void RenderLineHandler(AxisRenderingParametersBase p, GeometryCollection geometry, double value);
    #endregion

    #region RenderStrip
    /// <summary>
    /// Fills a strip between startValue and endValue into the given geometry.
    /// </summary>
    internal delegate void RenderStripHandler(AxisRenderingParametersBase p, GeometryCollection geometry, double startValue, double endValue);
    #endregion

    #region ScaleValueHandler
    /// <summary>
    /// Scales the value into the allotted space from calcultaed scale.
    /// </summary>
    /// <param name="value">Value to scale.</param>
    /// <returns>The scaled value.</returns>
    internal delegate double ScaleValueHandler(AxisRenderingParametersBase p, double value);
    #endregion // ScaleValueHandler

    #region SelectedItemChangedEventHandler
    /// <summary>
    /// Represents the method that handles the <see cref="XamPieChart.SelectedItemChanged"/> event.
    /// </summary>
    [XamWidget]
    [WFWidget]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal delegate void SelectedItemChangedEventHandler(object sender, SelectedItemChangedEventArgs e);
    #endregion // SelectedItemChangedEventHandler

    #region SelectedItemChangingEventHandler
    /// <summary>
    /// Represents the method that handles the <see cref="XamPieChart.SelectedItemChanging"/> event.
    /// </summary>
    [XamWidget]
    [WFWidget]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal delegate void SelectedItemChangingEventHandler(object sender, SelectedItemChangingEventArgs e);
    #endregion // SelectedItemChangingEventHandler

    #region SelectedItemsChangedEventHandler
    /// <summary>
    /// Represents the method that handles the <see cref="XamPieChart.SelectedItemsChanged"/> event.
    /// </summary>
    [XamWidget]
    [WFWidget]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal delegate void SelectedItemsChangedEventHandler(object sender, SelectedItemsChangedEventArgs e);
    #endregion // SelectedItemsChangedEventHandler

    #region SelectedItemsChangingEventHandler
    /// <summary>
    /// Represents the method that handles the <see cref="XamPieChart.SelectedItemsChanging"/> event.
    /// </summary>
    [XamWidget]
    [WFWidget]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal delegate void SelectedItemsChangingEventHandler(object sender, SelectedItemsChangingEventArgs e);
    #endregion // SelectedItemsChangingEventHandler

    #region SeriesAnimatingEventHandler
    /// <summary>
    /// Represents a delegate used to preprocess an animating series updating event.
    /// </summary>
    /// <param name="series">The series being updated.</param>
    internal delegate void SeriesAnimatingEventHandler(Series series);
    #endregion // SeriesAnimatingEventHandler

    #region SeriesHitTestMode
    /// <summary>
    /// Auto is first, so default(SeriesHitTestMode) is Auto.
    /// </summary>
    [DontHide]
    [XamWidget]
    [WFWidget]
    [HybridJavaWidget]
    internal enum SeriesHitTestMode {

        /// <summary>
        /// Automatically determines the best hit test mode.
        /// </summary>
        Auto,

        /// <summary>
        /// Uses computed projections to determine the hit item.
        /// </summary>
        Computational,

        /// <summary>
        /// Uses a rendered off-screen image to determine the hit item by reading the pixel color.
        /// </summary>
        ColorEncoded,
        Default = Auto
    }
    #endregion // SeriesHitTestMode

    #region ShouldRenderHandler
    /// <summary>
    /// Returns an indication that a region needs to be rendered based on if it intersects the data region.
    /// </summary>
    /// <param name="viewportRect">The viewport region.</param>
    /// <param name="windowRect">The window region.</param>
    /// <returns>True if it overlaps the data region, false otherwise.</returns>
    internal delegate bool ShouldRenderHandler(Rect viewportRect, Rect windowRect);
    #endregion // ShouldRenderHandler

    #region ShouldRenderContentHandler
    /// <summary>
    /// Lets a caller skip rendering for a given axis value.
    /// </summary>
    internal delegate bool ShouldRenderContentHandler(AxisRenderingParametersBase p, double value);
    #endregion

    #region ShouldRenderLabelHandler
    /// <summary>
    /// isLastLabel lets the last label be handled differently from the rest.
    /// </summary>
    internal delegate bool ShouldRenderLabelHandler(AxisRenderingParametersBase p, double position, bool isLastLabel);
    #endregion

    #region ShouldRenderLine
    internal delegate bool ShouldRenderLinesHandler(AxisRenderingParametersBase p, double value);
    #endregion

    #region SliceClickEventHandler
    /// <summary>
    /// Method that handles the <see cref="XamPieChart.SliceClick"/> event.
    /// </summary>
    [XamWidget]
    [WFWidget]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal delegate void SliceClickEventHandler(object sender, SliceClickEventArgs e);
    #endregion // SliceClickEventHandler

    #region SliceInfoComparison
    /// <summary>
    /// Returns an int sign, like a standard comparison: negative, zero or positive.
    /// </summary>
    internal delegate int SliceInfoComparison(SliceInfo s1, SliceInfo s2);
    #endregion

    #region SliceInfoUnaryComparison
    /// <summary>
    /// Compares one SliceInfo against a fixed target held by the delegate, the form used when
    /// searching.
    /// </summary>
    internal delegate int SliceInfoUnaryComparison(SliceInfo s1);
    #endregion

    #region SliceSelectionMode
    /// <summary>
    /// Identifies the automatically managed selection mode when a <see cref="Slice"/> is clicked.
    /// </summary>
    [DontHide]
    [XamWidget]
    [WFWidget]
    [WinMDType]
    internal enum SliceSelectionMode {

    	/// <summary>
    	/// No automatic selection occurs.
    	/// </summary>
    	Manual,

    	/// <summary>
    	/// Only a single <see cref="Slice"/> entry may be selected at a time. When an
    	/// item is selected, if any item was previously selected it will be deselected.
    	/// </summary>
    	Single,

    	/// <summary>
    	/// Multiple contiguous <see cref="Slice"/> entries may be selected by also checking the
    	/// Control modifier key (usually Ctrl) when clicking data item entries.
    	/// </summary>
    	Multiple
    }
    #endregion // SliceSelectionMode

    #region SnapMajorValueHandler
    /// <summary>
    /// absoluteIndex and interval let a major value be snapped relative to its position in the tick
    /// sequence.
    /// </summary>
    internal delegate double SnapMajorValueHandler(AxisRenderingParametersBase p, double value, int absoluteIndex, double interval);
    #endregion

    #region SplineType
    [DontHide]
    [XamWidget]
    [WFWidget]
    internal enum SplineType {

    	/// <summary>
    	/// A natural spline has 0 velocity and acceleration at the boundary points.
    	/// </summary>
    	Natural,

    	/// <summary>
    	/// A clamped spline sets both boundaries to a user-specified velocity. By specifying 
    	/// 0 for the velocity, a clamped spline can exhibit behavior the same as a cyclic 
    	/// spline, where there is a smooth transition from the first to last points in the 
    	/// collection.
    	/// </summary>
    	Clamped
    }
    #endregion // SplineType

    #region StackedSeriesCreatedEventHandler
    /// <summary>
    /// Represents the method that handles the <see cref="XamPieChart.SeriesCreated"/> event.
    /// </summary>
    [XamWidget]
    [WFWidget]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal delegate void StackedSeriesCreatedEventHandler(object sender, StackedSeriesCreatedEventArgs e);
    #endregion // StackedSeriesCreatedEventHandler

    #region TerminatePolygonHandler
    /// <summary>
    /// Takes four point collections and a flag; how they combine is up to the implementation.
    /// </summary>
    internal delegate void TerminatePolygonHandler(PointCollection pc1, PointCollection pc2, PointCollection pc3, PointCollection pc4, bool b);
    #endregion

    #region TimeAxisDisplayType
    /// <summary>
    /// Continuous is first, so it is the default display type.
    /// </summary>
    [DontHide]
    [XamWidget]
    [WFWidget]
    internal enum TimeAxisDisplayType {
        Continuous,
        Discrete
    }
    #endregion // TimeAxisDisplayType

    #region TimeAxisIntervalType
    /// <summary>
    /// The values are explicit, 0 through 8, from finer to coarser units, so stored numbers stay
    /// stable if members are reordered.
    /// </summary>
    [WFWidget]
    [Widget]
    internal enum TimeAxisIntervalType
    {
        /// <summary>
        /// The granularity of the axis's interval is specified in ticks.
        /// </summary>
        Ticks = 0,
        /// <summary>
        /// The granularity of the axis's interval is specified in milliseconds.
        /// </summary>
        Milliseconds = 1,
        /// <summary>
        /// The granularity of the axis's interval is specified in seconds.
        /// </summary>
        Seconds = 2,
        /// <summary>
        /// The granularity of the axis's interval is specified in minutes.
        /// </summary>
        Minutes = 3,
        /// <summary>
        /// The granularity of the axis's interval is specified in hours.
        /// </summary>
        Hours = 4,
        /// <summary>
        /// The granularity of the axis's interval is specified in days.
        /// </summary>
        Days = 5,
        /// <summary>
        /// The granularity of the axis's interval is specified in weeks.
        /// </summary>
        Weeks = 6,
        /// <summary>
        /// The granularity of the axis's interval is specified in months.
        /// </summary>
        Months = 7,
        /// <summary>
        /// The granularity of the axis's interval is specified in years.
        /// </summary>
        Years = 8
    }
    #endregion // TimeAxisIntervalType

    #region ToolTipType
    [DontHide]
    [XamWidget]
    [WFWidget]
    internal enum ToolTipType {
        /// <summary>
        /// The values are explicit, 0 through 3, so a stored or serialized value keeps its meaning.
        /// </summary>
        Default = 0,
        Item = 1,
        Category = 2,
        None = 3
    }
    #endregion // ToolTipType

    #region TransformToLabelValueHandler
    /// <summary>
    /// Converts an axis value into the value shown on a label.
    /// </summary>
    internal delegate double TransformToLabelValueHandler(AxisRenderingParametersBase p, double value);
    #endregion

    #region TransitionInSpeedType
    [DontHide]
    [XamWidget]
    [HybridJavaWidget]
    [WFWidget]
    internal enum TransitionInSpeedType {

    	/// <summary>
    	/// Automatic speed with having relatively the same duration regardless of how  significant the change of value is.
    	/// </summary>
    	Auto,

    	/// <summary>
    	/// The transition proceeds at a constant speed, taking the same amount of time per unit value.
    	/// </summary>
    	Normal,

    	/// <summary>
    	/// The speed of transition is based on magnitude of change in value.
    	/// </summary>
    	ValueScaled,

    	/// <summary>
    	/// The speed of transition is based on magnitude of change as a function of number of items.
    	/// </summary>
    	IndexScaled,

    	/// <summary>
    	/// The speed of transition is completed at random times.
    	/// </summary>
    	Random
    }
    #endregion // TransitionInSpeedType

    #region TrendLineManagerType
    /// <summary>
    /// One type for each layout a trend-line manager supports.
    /// </summary>
    internal enum TrendLineManagerType {
        Category,
        Sorting,
        Polar,
        Radial,
        Scatter
    }
    #endregion

    #region WindowResponse
    /// <summary>
    /// Deferred is first, so default(WindowResponse) updates only after the WindowRect change
    /// completes.
    /// </summary>
    [DontHide]
    [XamWidget]
    [HybridJavaWidget]
    [WFWidget]
    internal enum WindowResponse {

    	/// <summary>
    	/// The data is updated upon the completion of the WindowRect change.
    	/// </summary>
    	Deferred,

    	/// <summary>
    	/// The data will update as soon as the WindowRect value is changed.
    	/// </summary>
    	Immediate
    }
    #endregion // WindowResponse
}
