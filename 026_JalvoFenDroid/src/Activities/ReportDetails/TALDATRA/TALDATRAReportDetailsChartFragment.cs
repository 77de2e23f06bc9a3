/*
 * Draws the currently selected series of a TALDATRAChartViewModel onto one Infragistics
 * DataChartView that the whole application shares, and rebuilds every series and axis whenever the
 * view model reports a change, the fragment becomes visible or it resumes. Touches on a wrapping
 * ChartFrameLayout move a cursor line with a tooltip and fill legend values. Changes to the chart
 * window restart a 500 ms timer that then asks the view model for a new time frame. After each
 * chart refresh, zones, event and comment icons and alarm overlay series are redrawn, and taps on
 * them open an overlay selection dialog. The shared chart is detached on pause and reattached on
 * resume, which clears its series and axes until UpdateScreen runs again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.View;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Autofac;
using GalaSoft.MvvmLight.Views;
using Infragistics.Controls;
using Infragistics.Controls.Charts;
using Infragistics.Core;
using Infragistics.Core.Graphics;
using Newtonsoft.Json;
using JalvoFen.Droid.UserControls;
using JalvoFen.Droid.Utilities;
using JalvoFen.IOC;
using JalvoFen.Interfaces;
using JalvoFen.Model;
using JalvoFen.Services;
using JalvoFen.ServerSchema;
using JalvoFen.ViewModel;
using Color = Infragistics.Core.Graphics.Color;
using EventType = JalvoFen.ServerSchema.EventType;
using Point = Infragistics.Core.Point;
using StepLineSeries = Infragistics.Controls.Charts.StepLineSeries;

namespace JalvoFen.Droid.Activities.ReportDetails.TALDATRA
{
    /// <summary>
    /// Uses FragmentName, LocalizationService, AnalyticsService and the
    /// AdjustFragmentBaseOnOrientation hook from BaseFragment; every drawing method here assumes
    /// OnCreateView has already run, because they dereference the views it finds.
    /// </summary>
    public class TALDATRAReportDetailsChartFragment : BaseFragment
    {
        /// <summary>
        /// Holds the same instance as JalvoFenApplication.DataChart. OnDestroy sets it to null, so
        /// it is only valid between OnCreateView and OnDestroy.
        /// </summary>
        private DataChartView dataView;
        private RelativeLayout chartWithAxisLayout;
        private TALDATRAChartViewModel chartViewModel;
        private TextView chartNoSelectionTextView;
        private TextView chartXAxisStartTimeTextView;
        private TextView chartXAxisEndTimeTextView;
        private INumberFormatterService numberFormattingService;
        private IDateFormatterService dateFormatterService;
        private ImageButton scaleImageButton;
        /// <summary>
        /// The single labelled y-axis that all series share in single-scale mode. It is created
        /// lazily by the AddVerticalAxisFor... methods and reset to null by UpdateScreen and
        /// RemoveDataChartFromParent, so each rebuild makes a fresh axis with its FormatLabel
        /// handler attached once.
        /// </summary>
        private NumericYAxis oneScaleChartYAxis;
        /// <summary>
        /// The one y-axis that every timing-state line shares, created lazily by
        /// AddVerticalAxisForTimingChart. WriteLegend compares a series' y-axis against it to know
        /// whether the series is a timing line.
        /// </summary>
        private NumericYAxis timingSerieChartYAxis;
        /// <summary>
        /// The 0 to 100 axis for the cumulative Pareto line; AddPercentageVerticalAxis replaces it
        /// on each Pareto draw.
        /// </summary>
        private NumericYAxis percentageChartYAxis;
        private ImageButton scaleImageButtonLandscape; // This is for the scale button when the legend is horizontal
        private double zoomScale = 1;
        private ImageButton timingOrParetoButtonControl;
        private ImageButton timingOrParetoButtonControlLandscape;
        private TextView timingOrParetoButtonControlText;
        private RecyclerView chartLegendRecyclerView;
        private ReportDetailsChartFragmentLegendAdapter reportDetailsChartFragmentLegendAdapter;
        /// <summary>
        /// Stays true while UpdateScreen clears series and axes, so Vertical_FormatLabel returns
        /// early instead of looking up series that no longer match the axes.
        /// </summary>
        private bool removingAxes = true;
        private TextView cursorToolTip;
        private View cursorAddButtonLayout;
        private View cursorLine;
        private double startOffsetX;
        /// <summary>
        /// Set when a window change schedules the zoom timer and cleared by AfterPanOrZoom. While
        /// it is set, RefreshCompleted skips redrawing comment and event icons and
        /// DetectOverlayTouch reports no alarms.
        /// </summary>
        private bool zoomOrPanStarted;
        /// <summary>
        /// True from a touch-down that grabs the cursor until the next release or multi-touch;
        /// InterceptFrameTouch returns it so the frame keeps the gesture away from the chart's own
        /// pan handling.
        /// </summary>
        private bool isUsingCursor;
        /// <summary>
        /// Cursor x in chart-frame pixels. UpdateToolTip clamps a local copy to the viewport, so
        /// this field can lie outside it.
        /// </summary>
        private double cursorPositionInX;
        /// <summary>
        /// chartWidth and chartLeft keep the viewport geometry from the last cursor placement, so
        /// CalculateNewCursorPosition can map the cursor proportionally after an orientation change
        /// resizes the chart.
        /// </summary>
        private double chartWidth;
        private double chartLeft;
        /// <summary>
        /// Reset to false by every DrawChart; the first RefreshCompleted after that centers the
        /// cursor and draws alarms for zoomable charts, then sets it true so later refreshes leave
        /// the cursor where it is.
        /// </summary>
        private bool isChartReady;
        /// <summary>
        /// Set by AdjustFragmentBaseOnOrientation for zoomable charts and consumed by the next
        /// RefreshCompleted, which rescales the cursor to the new viewport.
        /// </summary>
        private bool orientationChanged;
        /// <summary>
        /// One-shot debounce timer for pan and zoom. It is created lazily, restarted on every
        /// window change, and disabled and dropped in OnPause.
        /// </summary>
        private System.Threading.Timer zoomTimer;
        /// <summary>
        /// startTime and endTime hold the visible range in UTC as computed by UpdateLabelsOnXAxis;
        /// AfterPanOrZoom passes them to the view model as the new content time frame.
        /// </summary>
        private DateTime startTime;
        private DateTime endTime;
        private WaitingIndicator waitingIndicator;
        private ChartFrameLayout chartTouchHandlerFrame;
        private FrameLayout chartActivityRootLayout;
        /// <summary>
        /// Alarm line series that DrawAlarms added to the chart, each paired with its Alarm.
        /// RemoveAlarmOverlays takes them out again and DetectOverlayTouch hit-tests against them.
        /// </summary>
        private List<OverlaySeries> overlaySeries = new List<OverlaySeries>();
        /// <summary>
        /// The x-axes created for those alarm series, tracked so RemoveAlarmOverlays can remove
        /// them along with the series.
        /// </summary>
        private List<Axis> overlayAxes = new List<Axis>();
        private View legendLayout;
        private FrameLayout chartArea;
        /// <summary>
        /// Set first thing in OnDestroy. Callbacks already queued on the UI thread (property
        /// changes, the zoom timer, UpdateScreen, DimCursor) check it and return.
        /// </summary>
        private bool destroyed;
        private GridLayoutManager gridLayoutManager;
        private ImageButton refreshButton;
        private ImageButton timerangePickerButton;
        private ImageButton quickViewNavigationButton;
        private ImageButton mapNavigationButton;
        private ImageButton backNavigationButton;
        private ImageButton backNavigationButtonInParetoHeader;
        private View navigationPane;
        private View paretoTimerangeHeader;
        private TextView paretoTimerangeHeaderText;
        private TALDATRAReportDetailsActivity reportDetailsActivity;
        /// <summary>
        /// A frame above the chart that holds zones, bubbles and the comment and event buttons.
        /// Children are placed by margins in the chart's pixel coordinates, which line up because
        /// the frame and the chart both fill chartArea.
        /// </summary>
        private FrameLayout chartOverlaysLayout;
        /// <summary>
        /// Read from user preferences. When it is true, the add-comment button layout is never
        /// added to the view tree, and the code leaves its margins and fade animation alone.
        /// </summary>
        private bool isDataHubEnable;

        public TALDATRAReportDetailsChartFragment()
        {
            FragmentName = "ReportDetailsChartView";
        }

        /// <summary>
        /// Keeps the PropertyChanged subscription tied to visibility. Becoming visible subscribes
        /// and redraws, and becoming hidden unsubscribes and hides the spinner. Before OnCreateView
        /// creates the view model, only the base value changes.
        /// </summary>
        public override bool UserVisibleHint
        {
            get => base.UserVisibleHint;

            set
            {
                base.UserVisibleHint = value;

                if (value)
                {
                    if (chartViewModel != null)
                    {
                        chartViewModel.PropertyChanged += ChartViewModel_PropertyChanged;
                        UpdateScreen();
                    }
                }
                else
                {
                    if (chartViewModel != null)
                    {
                        chartViewModel.PropertyChanged -= ChartViewModel_PropertyChanged;
                        waitingIndicator.Hide();
                    }
                }
            }
        }

        /// <summary>
        /// The order matters here: views are found first, then the shared chart is attached with
        /// the cursor views above it, then the view model is built. The first draw happens later,
        /// in OnActivityCreated and OnResume.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            numberFormattingService = IOCManager.Container.Resolve<INumberFormatterService>();
            dateFormatterService = IOCManager.Container.Resolve<IDateFormatterService>();

            // Find things
            var view = inflater.Inflate(Resource.Layout.ReportDetails_Chart, null);
            chartWithAxisLayout = view.FindViewById<RelativeLayout>(Resource.Id.chartWithAxisLayout);
            chartNoSelectionTextView = view.FindViewById<TextView>(Resource.Id.ReportDetailsChartViewNoSelectionTextView);
            chartNoSelectionTextView.Visibility = ViewStates.Gone;

            paretoTimerangeHeader = view.FindViewById<FrameLayout>(Resource.Id.ReportDetailsChartHeader);
            paretoTimerangeHeader.Visibility = ViewStates.Gone;
            paretoTimerangeHeaderText = paretoTimerangeHeader.FindViewById<TextView>(Resource.Id.paretoTimerangeHeaderText);
            paretoTimerangeHeaderText.SetTextSize(Android.Util.ComplexUnitType.Dip, 14);

            // The chart view is created once per process with the application context and kept in
            // JalvoFenApplication.DataChart. Later fragment instances reuse it, detaching it first
            // from the frame an earlier instance left it in.
            if (JalvoFenApplication.DataChart == null)
            {
                JalvoFenApplication.DataChart = new DataChartView(Activity.ApplicationContext);
                JalvoFenApplication.DataChart.SetBackgroundColor(Android.Graphics.Color.Transparent);
            }
            else
            {
                RemoveDataChartFromParent();
            }

            // The preference is read only when its key exists; otherwise isDataHubEnable keeps its
            // default of false.
            if (IOCManager.Container.Resolve<IUserPreferencesService>().DoesKeyExist("DataHubEnable"))
            {
                isDataHubEnable = IOCManager.Container.Resolve<IUserPreferencesService>().RetrieveBoolUserPreference("DataHubEnable");
            }

            dataView = JalvoFenApplication.DataChart;
            // The built-in crosshair is hidden because the cursor line, tooltip and legend values
            // drawn by this fragment take its place.
            dataView.CrosshairVisibility = Visibility.Collapsed;
            dataView.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

            chartXAxisStartTimeTextView = view.FindViewById<TextView>(Resource.Id.reportDetailsChartStartTimeText);
            chartXAxisEndTimeTextView = view.FindViewById<TextView>(Resource.Id.reportDetailsChartEndTimeText);
            chartXAxisStartTimeTextView.Visibility = ViewStates.Visible;
            chartXAxisEndTimeTextView.Visibility = ViewStates.Visible;

            scaleImageButton = view.FindViewById<ImageButton>(Resource.Id.chartScaleType);
            scaleImageButton.Click += ScaleImageButtonClick;
            scaleImageButtonLandscape = view.FindViewById<ImageButton>(Resource.Id.chartScaleTypeLandscape);
            scaleImageButtonLandscape.Click += ScaleImageButtonClick;

            timingOrParetoButtonControl = view.FindViewById<ImageButton>(Resource.Id.chartToggleTimingButton);
            timingOrParetoButtonControl.Click += SwitchTimingParetoChart;
            timingOrParetoButtonControlLandscape = view.FindViewById<ImageButton>(Resource.Id.chartToggleTimingButtonLandscape);
            timingOrParetoButtonControlLandscape.Click += SwitchTimingParetoChart;
            timingOrParetoButtonControlText = view.FindViewById<TextView>(Resource.Id.chartToggleTimingText);
            timingOrParetoButtonControlText.Text = LocalizationService.Localize("ChartSwitchGantt");

            refreshButton = view.FindViewById<ImageButton>(Resource.Id.refreshLandscapeButton);
            refreshButton.Click += RefreshButtonClick;
            timerangePickerButton = view.FindViewById<ImageButton>(Resource.Id.chartTimerange);
            timerangePickerButton.Click += TimerangeButtonClick;
            quickViewNavigationButton = view.FindViewById<ImageButton>(Resource.Id.quickViewLandscapeButton);
            quickViewNavigationButton.Click += GoToQuickView;
            mapNavigationButton = view.FindViewById<ImageButton>(Resource.Id.mapLandscapeButton);
            mapNavigationButton.Click += GoToMap;

            var currentTabIndicator = view.FindViewById<ImageButton>(Resource.Id.graphLandscapeButton);
            currentTabIndicator.SetColorFilter(JalvoFen.Droid.Utilities.ColorUtil.ColorFromResource(Activity, Resource.Color.tab_indicator_portrait));

            backNavigationButton = view.FindViewById<ImageButton>(Resource.Id.chartBackButton);
            backNavigationButton.Click += GoBackNavigation;
            backNavigationButtonInParetoHeader = view.FindViewById<ImageButton>(Resource.Id.paretoBackButton);
            backNavigationButtonInParetoHeader.Click += GoBackNavigation;
            navigationPane = view.FindViewById(Resource.Id.ChartControlLandscape);

            // Set chart
            chartArea = view.FindViewById<FrameLayout>(Resource.Id.ReportDetailsChartLayout);
            // The touch frame wraps the chart so that HandleFrameTouch sees every event and
            // InterceptFrameTouch can take the gesture from the chart while the cursor is being
            // dragged.
            chartTouchHandlerFrame = new ChartFrameLayout(Activity);
            chartActivityRootLayout = view.FindViewById<FrameLayout>(Resource.Id.chartActivityRootLayout);
            legendLayout = chartActivityRootLayout.FindViewById(Resource.Id.ReportDetailsChartLegend);

            chartTouchHandlerFrame.LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            chartArea.AddView(chartTouchHandlerFrame);

            chartTouchHandlerFrame.HandleTouch = HandleFrameTouch;
            chartTouchHandlerFrame.InterceptTouch = InterceptFrameTouch;

            // The chart is added before the cursor line and tooltip, so those later children are
            // drawn on top of it.
            chartTouchHandlerFrame.AddView(dataView);

            cursorLine = new View(Activity);
            // The cursor line is 2 dp wide and full height; its horizontal position comes only
            // from the LeftMargin that UpdateToolTip sets.
            cursorLine.LayoutParameters = new FrameLayout.LayoutParams(DisplayUtil.ConvertFromDipToPixels(Activity, 2), ViewGroup.LayoutParams.MatchParent);
            cursorLine.SetBackgroundColor(JalvoFen.Droid.Utilities.ColorUtil.ColorFromResource(Context, Resource.Color.dark_blue));
            cursorLine.Animation = AnimationUtils.LoadAnimation(Context, Resource.Animation.abc_fade_in);
            chartTouchHandlerFrame.AddView(cursorLine);

            // Inflated without a parent, this layout gets FrameLayout layout parameters only when
            // it is added to the root layout below. PositionAddCommentButton therefore casts those
            // parameters only when DataHubEnable is off.
            cursorAddButtonLayout = inflater.Inflate(Resource.Layout.ReportDetails_ChartAddComment, null);
            cursorAddButtonLayout.FindViewById(Resource.Id.chartAddCommentButton).Click += CursorTooltipButton_Click;

            cursorToolTip = new TextView(Context);
            cursorToolTip.LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            cursorToolTip.SetPadding(5, 5, 5, 5);
            cursorToolTip.SetTextColor(Android.Graphics.Color.White);
            cursorToolTip.SetSingleLine();
            cursorToolTip.SetBackgroundResource(Resource.Drawable.cursor_tooltip_focused);
            cursorToolTip.Animation = AnimationUtils.LoadAnimation(Context, Resource.Animation.abc_fade_in);
            chartTouchHandlerFrame.AddView(cursorToolTip);

            if (!this.isDataHubEnable)
            {
                chartActivityRootLayout.AddView(cursorAddButtonLayout);
            }
            waitingIndicator = view.FindViewById<WaitingIndicator>(Resource.Id.waitingIndicator);

            // The overlay frame is added after the touch frame and brought to front, so comment
            // and event buttons on it get taps before the chart does.
            chartOverlaysLayout = new FrameLayout(Activity);
            chartOverlaysLayout.LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            chartArea.AddView(chartOverlaysLayout);
            chartOverlaysLayout.BringToFront();

            // The view model is built from container services. Its DisplayTooManyEventsMessage
            // callback is wrapped in RunOnUiThread, so the toast is shown on the UI thread
            // wherever the callback is raised.
            chartViewModel = new TALDATRAChartViewModel(
                IOCManager.Container.Resolve<ICurrentlySelectedService>().TALDATRASelectionService,
                LocalizationService,
                IOCManager.Container.Resolve<ICurrentlySelectedService>(),
                IOCManager.Container.Resolve<IDateFormatterService>(),
                IOCManager.Container.Resolve<IDataAccessService>(),
                AnalyticsService,
                IOCManager.Container.Resolve<IChartSeriesCreator>(),
                IOCManager.Container.Resolve<INavigationService>(),
                IOCManager.Container.Resolve<IDialogService>(),
                IOCManager.Container.Resolve<ICurrentlySelectedService>().TALDATRADataService
                )
            {
                DisplayTooManyEventsMessage = () => Activity.RunOnUiThread(DisplayTooManyEventsMessage)
            };

            chartLegendRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.ReportDetailsChartLegend);
            reportDetailsChartFragmentLegendAdapter = new ReportDetailsChartFragmentLegendAdapter();
            reportDetailsChartFragmentLegendAdapter.SerieToggled += ReportDetailsChartFragmentLegendAdapter_SerieToggled;
            chartLegendRecyclerView.SetAdapter(reportDetailsChartFragmentLegendAdapter);
            // One column here; UpdateLegendBasedOnOrientation switches it to two in landscape.
            this.gridLayoutManager = new GridLayoutManager(Context, 1);
            chartLegendRecyclerView.SetLayoutManager(this.gridLayoutManager);

            chartNoSelectionTextView.Text = chartViewModel.NoSelectionText;

            // Refreshing comments or events only redraws overlays and leaves the chart series in
            // place.
            chartViewModel.CommentsRefreshed += (s, e) => Activity.RunOnUiThread(DrawOverlays);
            chartViewModel.EventsRefreshed += (s, e) => Activity.RunOnUiThread(DrawOverlays);

            // Setup runs before the handler is attached, so property changes raised during Setup
            // are not handled; the IsRefreshing check below makes up for a refresh that is already
            // running.
            chartViewModel.Setup();
            chartViewModel.PropertyChanged += ChartViewModel_PropertyChanged;

            if (chartViewModel.IsRefreshing)
            {
                waitingIndicator.Show();
            }

            return view;
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            // Navigation button handlers call into the activity through this cast, so the fragment
            // only works inside a TALDATRAReportDetailsActivity.
            this.reportDetailsActivity = (TALDATRAReportDetailsActivity)Activity;

            // In portrait the landscape navigation pane and both back buttons are hidden before
            // the first UpdateScreen.
            if (Activity.IsPortrait())
            {
                this.navigationPane.Visibility = ViewStates.Gone;
                this.ToggleNavigationButtonVisibility(false);
            }
            UpdateScreen();
        }

        /// <summary>
        /// Cleanup is also called in OnDestroy, so the view model's Cleanup runs twice over a full
        /// teardown.
        /// </summary>
        public override void OnDetach()
        {
            base.OnDetach();
            chartViewModel.Cleanup();
        }

        /// <summary>
        /// RemoveDataChartFromParent drops the RefreshCompleted subscription and clears all series
        /// and axes, which is why the handlers are attached after it and UpdateScreen then rebuilds
        /// everything.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();

            this.RemoveDataChartFromParent();
            dataView.RefreshCompleted += DataView_RefreshCompleted;
            dataView.ActualWindowRectChanged += DataView_ActualWindowRectChanged;

            chartTouchHandlerFrame.AddView(JalvoFenApplication.DataChart);

            // Re-adding the chart makes it the last child of the frame, so the cursor views must
            // be raised again to stay visible above it.
            cursorLine.BringToFront();
            cursorToolTip.BringToFront();

            UpdateScreen();

            chartOverlaysLayout.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Pausing hides overlays, detaches the shared chart and clears it, hides the cursor and
        /// legend values, and disables a pending zoom timer with Change(-1, -1) so AfterPanOrZoom
        /// cannot fire while the fragment is paused.
        /// </summary>
        public override void OnPause()
        {
            chartOverlaysLayout.Visibility = ViewStates.Invisible;
            RemoveDataChartFromParent();
            DimCursor(true);
            waitingIndicator.Hide();

            dataView.RefreshCompleted -= DataView_RefreshCompleted;
            dataView.ActualWindowRectChanged -= DataView_ActualWindowRectChanged;

            if (zoomTimer != null)
            {
                zoomTimer.Change(-1, -1);
                zoomTimer = null;
            }

            base.OnPause();
        }

        /// <summary>
        /// Setting destroyed first makes callbacks that are already posted return early. The rest
        /// unsubscribes click handlers, disposes the views this fragment found or created, and sets
        /// the fields to null.
        /// </summary>
        public override void OnDestroy()
        {
            this.destroyed = true;
            dataView.RefreshCompleted -= DataView_RefreshCompleted;

            if (chartViewModel != null)
            {
                chartViewModel.Cleanup();
                chartViewModel.ClearSeries();
            }

            if (chartWithAxisLayout != null)
            {
                chartWithAxisLayout.Dispose();
                chartWithAxisLayout = null;
            }

            if (chartNoSelectionTextView != null)
            {
                chartNoSelectionTextView.Dispose();
                chartNoSelectionTextView = null;
            }

            if (chartXAxisStartTimeTextView != null)
            {
                chartXAxisStartTimeTextView.Dispose();
                chartXAxisStartTimeTextView = null;
            }

            if (chartXAxisEndTimeTextView != null)
            {
                chartXAxisEndTimeTextView.Dispose();
                chartXAxisEndTimeTextView = null;
            }

            numberFormattingService = null;

            if (scaleImageButton != null)
            {
                scaleImageButton.Click -= ScaleImageButtonClick;
                scaleImageButton.Dispose();
                scaleImageButton = null;
            }

            if (refreshButton != null)
            {
                refreshButton.Click -= RefreshButtonClick;
                refreshButton.Dispose();
                refreshButton = null;
            }

            if (timerangePickerButton != null)
            {
                timerangePickerButton.Click -= TimerangeButtonClick;
                timerangePickerButton.Dispose();
                timerangePickerButton = null;
            }

            if (quickViewNavigationButton != null)
            {
                quickViewNavigationButton.Click -= GoToQuickView;
                quickViewNavigationButton.Dispose();
                quickViewNavigationButton = null;
            }

            if (mapNavigationButton != null)
            {
                mapNavigationButton.Click -= GoToMap;
                mapNavigationButton.Dispose();
                mapNavigationButton = null;
            }

            if (backNavigationButton != null)
            {
                backNavigationButton.Click -= GoBackNavigation;
                backNavigationButton.Dispose();
                backNavigationButton = null;
            }

            if (backNavigationButtonInParetoHeader != null)
            {
                backNavigationButtonInParetoHeader.Click -= GoBackNavigation;
                backNavigationButtonInParetoHeader.Dispose();
                backNavigationButtonInParetoHeader = null;
            }

            if (paretoTimerangeHeaderText != null)
            {
                paretoTimerangeHeaderText.Dispose();
                paretoTimerangeHeaderText = null;
            }

            if (paretoTimerangeHeader != null)
            {
                paretoTimerangeHeader.Dispose();
                paretoTimerangeHeader = null;
            }

            if (navigationPane != null)
            {
                navigationPane.Dispose();
                navigationPane = null;
            }

            if (reportDetailsChartFragmentLegendAdapter != null)
            {
                reportDetailsChartFragmentLegendAdapter.SerieToggled -= ReportDetailsChartFragmentLegendAdapter_SerieToggled;
                reportDetailsChartFragmentLegendAdapter.Dispose();
                reportDetailsChartFragmentLegendAdapter = null;
            }

            if (gridLayoutManager != null)
            {
                gridLayoutManager.Dispose();
                gridLayoutManager = null;
            }

            if (chartLegendRecyclerView != null)
            {
                chartLegendRecyclerView.Dispose();
                chartLegendRecyclerView = null;
            }

            if (cursorToolTip != null)
            {
                cursorToolTip.Dispose();
                cursorToolTip = null;
            }

            if (cursorLine != null)
            {
                cursorLine.Dispose();
                cursorLine = null;
            }

            if (waitingIndicator != null)
            {
                waitingIndicator.Dispose();
                waitingIndicator = null;
            }

            if (cursorAddButtonLayout != null)
            {
                cursorAddButtonLayout.Dispose();
                cursorAddButtonLayout = null;
            }
            
            if (chartTouchHandlerFrame != null)
            {
                // The shared chart is removed from the frame before the frame is disposed, because
                // the next fragment instance reuses that chart view.
                chartTouchHandlerFrame.RemoveView(dataView);
                chartTouchHandlerFrame.Dispose();
                chartTouchHandlerFrame = null;
            }
            
            dataView = null;
            this.reportDetailsActivity = null;
            base.OnDestroy();
        }

        /// <summary>
        /// The `as` cast makes this do nothing when the host activity is of another type.
        /// </summary>
        public void OnDialogDismiss()
        {
            (this.Activity as TALDATRAReportDetailsActivity)?.RequestDisplayAdjustment();
        }

        /// <summary>
        /// Rotation unfocuses the cursor rather than hiding it on zoomable charts, updates the
        /// control buttons for the new orientation, and shows the landscape navigation pane only in
        /// landscape.
        /// </summary>
        protected override void AdjustFragmentBaseOnOrientation(Configuration newConfig)
        {
            DimCursor(false);
            UpdateScaleControls();
            UpdateTimingOrParetoControls();

            // The chart's viewport size changes with rotation, so the next RefreshCompleted must
            // move the cursor proportionally; only zoomable charts show a persistent cursor.
            if (chartViewModel.IsChartZoomable())
            {
                orientationChanged = true;
            }

            if (Activity.IsPortrait())
            {
                navigationPane.Visibility = ViewStates.Gone;
                ToggleNavigationButtonVisibility(false);
            }
            else
            {
                navigationPane.Visibility = ViewStates.Visible;
                ToggleNavigationButtonVisibility(true);
            }
        }

        /// <summary>
        /// Scales both points to pixel coordinates on the given axes (ticks on the time axis, value
        /// on the y-axis), and ChartSeriesCreator measures the distance between them.
        /// </summary>
        private static double GetDistanceBetweenPoints(CategoryDateTimeXAxis xAxis, NumericYAxis yAxis, DataPoint firstDataPoint, DataPoint lastDataPoint)
        {
            return ChartSeriesCreator.GetDistanceBetweenPoints(
                xAxis.ScaleValue(firstDataPoint.XTimeValue.Ticks), 
                xAxis.ScaleValue(lastDataPoint.XTimeValue.Ticks), 
                yAxis.ScaleValue(firstDataPoint.YValue),
                yAxis.ScaleValue(lastDataPoint.YValue)
            );
        }
        
        /// <summary>
        /// System.Drawing's ColorConverter parses the color text (named colors and hex forms such
        /// as "#FF0000"), and its alpha, red, green and blue are copied into an Infragistics color.
        /// </summary>
        private static Color GetColorFromString(string colorCode)
        {
            System.Drawing.Color colorForLineSerie = (System.Drawing.Color)(new System.Drawing.ColorConverter()).ConvertFromString(colorCode);
            return Color.FromArgb(colorForLineSerie.A, colorForLineSerie.R, colorForLineSerie.G, colorForLineSerie.B);
        }

        /// <summary>
        /// Compares using a default tolerance of 0.00001. For example, 0.333331 and 0.33333 differ
        /// by 0.000001 and count as equal, while 0.3334 and 0.33333 differ by 0.00007 and do not.
        /// </summary>
        private static bool DoubleEqualsWithinPrecisionThreshold(double num1, double num2, double precision = 0.00001d)
        {
            return (Math.Abs(num2 - num1) < precision);
        }
        
        /// <summary>
        /// The inverted drawables are used when an event icon is flipped to sit below its point at
        /// the top edge of the chart. Event types not listed return 0, which is not a drawable
        /// resource.
        /// </summary>
        private static int GetImageResourceForEvent(EventType eventType, bool isInverted)
        {
            switch (eventType)
            {
                case EventType.AlarmOn:
                    return isInverted ? Resource.Drawable.ic_chart_event_alarm_active_inverted : Resource.Drawable.ic_chart_event_alarm_active;
                case EventType.AlarmClearing:
                    return isInverted ? Resource.Drawable.ic_chart_event_alarm_clearing_inverted : Resource.Drawable.ic_chart_event_alarm_clearing;
                case EventType.AlarmAck:
                    return isInverted ? Resource.Drawable.ic_chart_event_alarm_acknowledged_inverted : Resource.Drawable.ic_chart_event_alarm_acknowledged;
                case EventType.ZoneGreen:
                    return isInverted ? Resource.Drawable.ic_chart_event_zone_green_inverted : Resource.Drawable.ic_chart_event_zone_green;
                case EventType.ZoneRed:
                    return isInverted ? Resource.Drawable.ic_chart_event_zone_red_inverted : Resource.Drawable.ic_chart_event_zone_red;
            }
            return 0;
        }

        /// <summary>
        /// Turns the cursor's pixel x into ticks through the first series' time axis, discards
        /// results outside the DateTime range, and asks the view model to add a comment at that UTC
        /// time. When the first series is not a line or step series (a Pareto column, for example),
        /// GetSerieXAxis returns null and nothing happens.
        /// </summary>
        private void CursorTooltipButton_Click(object sender, EventArgs e)
        {
            if (dataView == null || dataView.Series.Count == 0)
            {
                return;
            }

            var xAxis = GetSerieXAxis(dataView.Series[0]);
            if (xAxis != null)
            {
                double pointXPosition = xAxis.UnscaleValue(cursorPositionInX);
                if (pointXPosition < DateTime.MinValue.Ticks || pointXPosition > DateTime.MaxValue.Ticks)
                {
                    return;
                }
                DateTime time = new DateTime((long)pointXPosition, DateTimeKind.Utc);
                
                chartViewModel.AddNewComment(time);
            }
        }

        /// <summary>
        /// Only line and step-line series carry a CategoryDateTimeXAxis here; any other series
        /// type, or a line on a category axis, gives null.
        /// </summary>
        private CategoryDateTimeXAxis GetSerieXAxis(Series serie)
        {
            if (serie is LineSeries lineSerie)
            {
                return lineSerie.XAxis as CategoryDateTimeXAxis;
            }
            if (serie is StepLineSeries stepLineSerie)
            {
                return stepLineSerie.XAxis as CategoryDateTimeXAxis;
            }
            return null;
        }

        /// <summary>
        /// The y-axis counterpart of GetSerieXAxis: line and step-line series return their
        /// NumericYAxis, and every other series type returns null.
        /// </summary>
        private NumericYAxis GetSerieYAxis(Series serie)
        {
            if (serie is LineSeries lineSerie)
            {
                return lineSerie.YAxis;
            }
            if (serie is StepLineSeries stepLineSerie)
            {
                return stepLineSerie.YAxis;
            }
            return null;
        }

        /// <summary>
        /// Runs after each chart layout pass, when axis scaling is final. It places the cursor once
        /// per DrawChart or after rotation, hides the add-comment button when comments are not
        /// allowed, and rebuilds zones and icons in pixels that match the new scaling.
        /// </summary>
        private void DataView_RefreshCompleted(object sender, EventArgs e)
        {
            // The first refresh of a zoomable chart since DrawChart centers the cursor, shows the
            // add-comment button and draws the alarm overlay series.
            if (!isChartReady && this.chartViewModel != null && this.chartViewModel.IsChartZoomable())
            {
                ShowCursorCentered();
                cursorAddButtonLayout.Visibility = ViewStates.Visible;

                DrawAlarms();

                isChartReady = true;
            }
            else if (orientationChanged)
            {
                CalculateNewCursorPosition();
                UpdateToolTip(false);
                orientationChanged = false;
            }

            if (!this.chartViewModel.CanHaveComments())
            {
                cursorAddButtonLayout.Visibility = ViewStates.Gone;
            }

            // Zones are rebuilt every time because their pixel positions depend on the current
            // axis scaling. RemoveAllViews also drops comment and event icons, which are drawn
            // again below unless a pan or zoom is pending; alarm overlay series live in the chart,
            // not in this layout, so they are unaffected.
            chartOverlaysLayout.RemoveAllViews();
            var zones = CreateZonesForToggledLineSeries();
            foreach(var zone in zones)
            {
                chartOverlaysLayout.AddView(zone);
                zone.BringToFront();
            }

            if (!zoomOrPanStarted)
            {
                DrawOverlayIcons();
            }
        }

        /// <summary>
        /// Removes every child of the overlay layout except ChartZone views, so DrawOverlays can
        /// redraw icons and bubbles without rebuilding zones. The exact type comparison means
        /// subclasses of ChartZone would be removed too.
        /// </summary>
        private void RemoveAllOverlayViewsThatWeAddedExceptZones()
        {
            var viewsToRemove = new List<View>();

            for (int i = 0; i < chartOverlaysLayout.ChildCount; i++)
            {
                if (chartOverlaysLayout.GetChildAt(i).GetType() != typeof(ChartZone))
                {
                    viewsToRemove.Add(chartOverlaysLayout.GetChildAt(i));
                }
            }

            viewsToRemove.ForEach(x => chartOverlaysLayout.RemoveView(x));
        }

        /// <summary>
        /// Returning true while the cursor is being dragged makes the frame take the gesture, so
        /// the chart does not pan under the user's finger.
        /// </summary>
        private bool InterceptFrameTouch(MotionEvent ev)
        {
            return isUsingCursor;
        }

        /// <summary>
        /// A touch counts as grabbing the cursor when it is within 40 dp horizontally of the line;
        /// the y position is ignored.
        /// </summary>
        private bool IsTouchingCursor(MotionEvent.PointerCoords coords)
        {
            int cursorMinWidth = DisplayUtil.ConvertFromDipToPixels(Context, 40);
            return Math.Abs(coords.X - cursorLine.GetX()) < cursorMinWidth;
        }

        /// <summary>
        /// Release, or any multi-touch, ends a cursor drag; a single-finger down may grab the
        /// cursor, and move drags it. Only the first pointer's coordinates are used.
        /// </summary>
        private void HandleFrameTouch(MotionEvent ev)
        {
            MotionEvent.PointerCoords coords = new MotionEvent.PointerCoords();
            ev.GetPointerCoords(0, coords);

            // A second finger is treated like a release, so starting a pinch ends cursor use and
            // gives the gesture back to the chart's zoom.
            if (ev.Action == MotionEventActions.Up || ev.Action == MotionEventActions.ButtonRelease || ev.PointerCount > 1)
            {
                bool isChartZoomable = chartViewModel.IsChartZoomable();
                if (isChartZoomable)
                {
                    DimCursor(false);
                }

                // While a refresh or zoom load is running, horizontal zoom stays disabled and taps
                // are not hit-tested; the view model's IsRefreshing and IsZooming handlers turn
                // zoom back on later.
                if (!chartViewModel.IsRefreshing && !chartViewModel.IsZooming)
                {
                    dataView.IsHorizontalZoomEnabled = isChartZoomable;

                    // A single-finger tap that did not drag the cursor is hit-tested against alarm
                    // overlays; the resulting list may be empty.
                    if (!isUsingCursor && ev.PointerCount == 1)
                    {
                        var alarms = DetectOverlayTouch(coords.X, coords.Y);
                        OpenChartOverlays(alarms);
                    }
                }

                isUsingCursor = false;
            }
            else
            {
                if (ev.Action == MotionEventActions.Down || ev.Action == MotionEventActions.PointerDown || ev.Action == MotionEventActions.PointerDown)
                {
                    if (ev.PointerCount == 1)
                    {
                        // On non-zoomable charts any touch grabs the cursor, while zoomable charts
                        // need the touch within 40 dp of the line. Neither case grabs it during a
                        // refresh or zoom load. Grabbing disables horizontal zoom so the drag
                        // moves only the cursor.
                        isUsingCursor = !chartViewModel.IsRefreshing && !chartViewModel.IsZooming && (IsTouchingCursor(coords) || !chartViewModel.IsChartZoomable());
                        if (isUsingCursor)
                        {
                            dataView.IsHorizontalZoomEnabled = false;
                            MoveCursor(coords, true);
                            AnalyticsService.TrackEvent("ChartCursorTouched" + (reportDetailsActivity.IsPortrait() ? "Portrait" : "Landscape"));
                        }
                    }
                }
                else if (ev.Action == MotionEventActions.Move)
                {
                    if (ev.PointerCount == 1 && isUsingCursor)
                    {
                        MoveCursor(coords, true);
                    }
                }
            }
        }

        /// <summary>
        /// Null comments or events become empty arrays before a new ChartOverlaySelectionViewModel
        /// from the container decides what to open. The first callback shows one event's details
        /// and the second shows the selection list, both as child dialogs of this fragment.
        /// </summary>
        private void OpenChartOverlays(IEnumerable<Alarm> alarms, IEnumerable<Comment> comments = null, IEnumerable<Event> events = null)
        {
            comments = comments ?? new Comment[0];
            events = events ?? new Event[0];

            var viewModel = IOCManager.Container.Resolve<ChartOverlaySelectionViewModel>();

            viewModel.OpenOverlays(
                comments, 
                events, 
                alarms, 
                eventViewModel =>
                {
                    var eventDetailsFragment = new EventDetailsFragment(eventViewModel);
                    eventDetailsFragment.Show(this.ChildFragmentManager, "EVENT_DETAILS");
                },
                () => {
                    var dialogFragment = new ChartOverlaySelectionFragment(viewModel);
                    dialogFragment.Show(this.ChildFragmentManager, "OVERLAY_SELECTION");
                }
            );
        }

        /// <summary>
        /// Clamps the cursor to the viewport, reads each series' value under it into the legend,
        /// sets the tooltip to the time or category label, and then positions the tooltip, cursor
        /// line and add-comment button. isMoving only chooses focused or unfocused styling.
        /// </summary>
        private void UpdateToolTip(bool isMoving)
        {
            var positionInX = cursorPositionInX;
            string toolTipText = string.Empty;
            // Outside the plotted area, a non-zoomable chart hides the cursor and stops here. A
            // zoomable chart keeps the cursor and pins it to the nearest viewport edge.
            if (positionInX < dataView.ViewportRect.Left || positionInX > dataView.ViewportRect.Right)
            {
                if (!chartViewModel.IsChartZoomable())
                {
                    DimCursor(true);
                    return;
                }
            }

            SetCursorVisibility(true);

            if (positionInX < dataView.ViewportRect.Left)
            {
                positionInX = dataView.ViewportRect.Left;
            }
            if (positionInX > dataView.ViewportRect.Right)
            {
                positionInX = dataView.ViewportRect.Right;
            }

            var point = new Point(positionInX, 0);

            // Check all visible series
            for (int i = 0; i < dataView.Series.Count; i++)
            {
                var serie = dataView.Series[i];
                var item = serie.GetItemFromSeriesPixel(point);

                if (item is ChartIsoDataPoint isoPoint)
                {
                    var xAxis = GetSerieXAxis(serie);
                    if (xAxis != null)
                    {
                        // A pixel that maps outside the DateTime range ends the whole update at
                        // this point, leaving the tooltip and legend as they were.
                        double ticks = xAxis.UnscaleValue(positionInX);
                        if (ticks < DateTime.MinValue.Ticks || ticks > DateTime.MaxValue.Ticks)
                        {
                            return;
                        }
                        if (serie.ItemsSource is ChartIsoDataSource dataSource)
                        {
                            DateTime time = new DateTime((long)ticks, DateTimeKind.Utc);
                            toolTipText = dateFormatterService.GetFormattedDateTime(time);

                            var modelSerie = chartViewModel.Series.FirstOrDefault(s => s.ID == serie.Name);

                            // For linearly interpolated line series, the legend shows the nearest
                            // value at the cursor time: values with more than three decimals are
                            // shown with three (12.34567 gives "12.346"), and shorter ones such as
                            // 2.5 use plain ToString.
                            if (serie is LineSeries && modelSerie != null && modelSerie.InterpolationType == InterpolationType.Linear)
                            {
                                double nearestValueForTimestamp = ChartSeriesCreator.GetNearestValueForTimestamp(dataSource, time);
                                if (ChartSeriesCreator.GetDecimalCount(nearestValueForTimestamp) > 3)
                                {
                                    isoPoint.FormattedValue = nearestValueForTimestamp.ToString("#.000");
                                }
                                else
                                {
                                    isoPoint.FormattedValue = nearestValueForTimestamp.ToString();
                                }
                            }
                            else
                            {
                                // Other time series show the last data point at or before the
                                // cursor time. This may be null when the cursor is before the
                                // first point, and WriteLegend then leaves that legend value
                                // unchanged.
                                isoPoint = dataSource.LastOrDefault(p => p.Timestamp.Ticks <= ticks);
                            }

                            WriteLegend(serie, isoPoint);
                        }
                    }
                }
                else if (item is ChartDataPoint genericItem)
                {
                    if (!(serie is RangeAreaSeries))
					{
                        WriteLegend(serie, genericItem);

                        if (dataView.Series[0].GetItemFromSeriesPixel(point) is ChartDataPoint chartPoint)
                        {
                            toolTipText = chartPoint.Label;
                        }
                        else
                        {
                            toolTipText = string.Empty;
                        }
					}
                }
            }

            UpdateLegend();
            cursorToolTip.Text = toolTipText;

            SetCursorFocus(isMoving);

            // The tooltip's position is the cursor's position, but centered under the cursor.
            cursorToolTip.Measure(0, 0);
            int halfTextBoxWidth = cursorToolTip.MeasuredWidth / 2;

            int marginLeft;
            // With a viewport from 0 to 1000 and a 200 px tooltip (half 100), a cursor at 50 gives
            // margin 0, a cursor at 950 gives margin 800, and a cursor at 500 gives margin 400,
            // centered under the line.
            if (positionInX <= dataView.ViewportRect.Left + halfTextBoxWidth)
            {
                marginLeft = (int)dataView.ViewportRect.Left;
            }
            else if (positionInX >= dataView.ViewportRect.Right - halfTextBoxWidth)
            {
                marginLeft = (int)(dataView.ViewportRect.Right - cursorToolTip.MeasuredWidth);
            }
            else
            {
                marginLeft = (int)positionInX - halfTextBoxWidth;
            }
            
            // The line's left edge is pulled back by its own width so the whole 2 dp line stays
            // inside the right edge of the viewport.
            if(positionInX + cursorLine.Width > dataView.ViewportRect.Right)
            {
                positionInX = dataView.ViewportRect.Right - cursorLine.Width;
            }


            PositionAddCommentButton(positionInX, halfTextBoxWidth, marginLeft);

            ((cursorToolTip.LayoutParameters as FrameLayout.LayoutParams)).LeftMargin = marginLeft;
            ((cursorLine.LayoutParameters as FrameLayout.LayoutParams)).LeftMargin = (int)positionInX;
        }

        /// <summary>
        /// Places the add-comment button 5 dp to the right of the tooltip. In portrait near the
        /// right edge it is mirrored with ScaleX -1 and sits at the tooltip's left margin. Its top
        /// is 20 dp above the bottom of the legend. The layout is touched only when DataHubEnable
        /// is off, because only then is the button in a FrameLayout.
        /// </summary>
        private void PositionAddCommentButton(double cursorPositionInX, int halfTextBoxWidth, int toolTipLeftMargin)
        {
            var offset = 2 * halfTextBoxWidth + DisplayUtil.ConvertFromDipToPixels(Activity, 5);
            cursorAddButtonLayout.ScaleX = 1;

            if (Activity.IsPortrait() && cursorPositionInX >= dataView.ViewportRect.Right - halfTextBoxWidth - DisplayUtil.ConvertFromDipToPixels(Activity, 20))
            {
                offset = 0;
                cursorAddButtonLayout.ScaleX = -1;
            }

            if (!this.isDataHubEnable)
            {
                (cursorAddButtonLayout.LayoutParameters as FrameLayout.LayoutParams).TopMargin = legendLayout.Bottom - DisplayUtil.ConvertFromDipToPixels(Activity, 20);
                (cursorAddButtonLayout.LayoutParameters as FrameLayout.LayoutParams).LeftMargin = toolTipLeftMargin + offset;
            }
        }

        /// <summary>
        /// Stores the raw x as the cursor position and redraws through UpdateToolTip; an empty
        /// chart leaves the cursor alone.
        /// </summary>
        private void MoveCursor(MotionEvent.PointerCoords coords, bool isUserTouch)
        {
            if (dataView == null)
            {
                AnalyticsService.TrackException("ReportDetailsChartFragment.MoveCursor: DataView was null.");
                return;
            }

            if (dataView.Series.Count == 0)
            {
                return;
            }

            cursorPositionInX = coords.X;

            UpdateToolTip(isUserTouch);
        }

        /// <summary>
        /// Focus makes the add-comment button fully opaque and cancels a fade in progress; unfocus
        /// switches to the lighter cursor colors and fades the button out over one second after a
        /// two-second delay. Elevation 1 or -1 moves the line and tooltip above or below sibling
        /// views.
        /// </summary>
        private void SetCursorFocus(bool isFocused)
        {
            if (isFocused)
            {
                if (!this.isDataHubEnable)
                {
                    cursorAddButtonLayout.Animate().Cancel();
                    cursorAddButtonLayout.Alpha = 1;
                }

                cursorLine.SetBackgroundColor(JalvoFen.Droid.Utilities.ColorUtil.ColorFromResource(Context, Resource.Color.dark_blue));
                cursorToolTip.SetBackgroundResource(Resource.Drawable.cursor_tooltip_focused);
            }
            else
            {
                cursorLine.SetBackgroundColor(JalvoFen.Droid.Utilities.ColorUtil.ColorFromResource(Context, Resource.Color.cursor_blue));
                cursorToolTip.SetBackgroundResource(Resource.Drawable.cursor_tooltip_unfocused);
                if (!this.isDataHubEnable)
                {
                    cursorAddButtonLayout.Animate().SetStartDelay(2000).SetDuration(1000).Alpha(0);
                }
            }

            int context = isFocused ? 1 : -1;
            ViewCompat.SetElevation(cursorToolTip, context);
            ViewCompat.SetElevation(cursorLine, context);
        }

        /// <summary>
        /// Updates the start and end time labels for every window change, then schedules a reload
        /// of the content for the visible range unless a load is already running or the window is
        /// at one of the two initial placements that SetWindowPositionAndScale sets.
        /// </summary>
        private void DataView_ActualWindowRectChanged(object sender, RectChangedEventArgs e)
        {
            startOffsetX = e.NewRect.Left;
            zoomScale = e.NewRect.Width;

            UpdateLabelsOnXAxis();

            if (chartViewModel.IsZooming || chartViewModel.IsRefreshing)
            {
                return;
            }

            // This is done so content reloading happens in the background.
            // Without this, the text wouldve been refreshed but the chart
            // would show the other view while refreshing. This will let the 
            // chart display the updated data and will status display the refreshing content.
            if (DoubleEqualsWithinPrecisionThreshold(dataView.ActualWindowPositionHorizontal, 33.333 / 100.0) && DoubleEqualsWithinPrecisionThreshold(dataView.ActualWindowScaleHorizontal, 33.333 / 100.0))
            {
                return;
            }
            else if (DoubleEqualsWithinPrecisionThreshold(dataView.ActualWindowPositionHorizontal, 0.0) && DoubleEqualsWithinPrecisionThreshold(dataView.ActualWindowScaleHorizontal, 1.0))
            {
                return;
            }

            if (zoomTimer == null)
            {
                // The timer fires once (period -1). Calling Change(500, -1) on every window change
                // restarts the countdown, so a burst of pinch or pan events leads to one reload
                // 500 ms after the last one. The callback runs on a thread-pool thread, hence
                // RunOnUiThread in AfterPanOrZoom.
                zoomTimer = new System.Threading.Timer(AfterPanOrZoom, null, 500, -1);
            }
            zoomOrPanStarted = true;
            zoomTimer.Change(500, -1);
        }

        /// <summary>
        /// Converts the viewport's left and right pixel edges into UTC times through the first
        /// series' time axis, stores them as the pending range and shows them under the chart.
        /// Pareto charts (category axis) and out-of-range results leave the labels and stored times
        /// unchanged.
        /// </summary>
        private void UpdateLabelsOnXAxis()
        {
            if (dataView == null || dataView.Series.Count == 0)
            {
                return;
            }

            var serie = GetSerieXAxis(dataView.Series[0]);

            if (serie != null)
            {
                var positionInXStart = dataView.ViewportRect.Left;
                var positionInXEnd = dataView.ViewportRect.Left + dataView.ViewportRect.Width;
                
                var unscaledAxisStartTime = serie.UnscaleValue(positionInXStart);
                var unscaledAxisEndTime = serie.UnscaleValue(positionInXEnd);

                if (unscaledAxisStartTime < DateTime.MinValue.Ticks || 
                    unscaledAxisStartTime > DateTime.MaxValue.Ticks || 
                    unscaledAxisEndTime < DateTime.MinValue.Ticks || 
                    unscaledAxisEndTime > DateTime.MaxValue.Ticks)
                {
                    return;
                }
                this.startTime = new DateTime((long)unscaledAxisStartTime, DateTimeKind.Utc);
                this.endTime = new DateTime((long)unscaledAxisEndTime, DateTimeKind.Utc);

                chartXAxisStartTimeTextView.Text = dateFormatterService.GetFormattedDateTime(this.startTime);
                chartXAxisEndTimeTextView.Text = dateFormatterService.GetFormattedDateTime(this.endTime);
            }
        }

        /// <summary>
        /// Runs on a timer thread and posts to the UI thread; Activity is null-checked because the
        /// fragment may have been detached. Zoom is disabled until the view model's IsRefreshing or
        /// IsZooming handler turns it back on once the new time frame has loaded.
        /// </summary>
        private void AfterPanOrZoom(object state)
        {
            Activity?.RunOnUiThread(() =>
            {
                if (this.destroyed)
                {
                    return;
                }

                if (zoomOrPanStarted)
                {
                    zoomOrPanStarted = false;
                    dataView.IsHorizontalZoomEnabled = false;
                    chartViewModel.UpdateContentTimeFrame(this.startTime, this.endTime);
                }
            });
        }

        /// <summary>
        /// Both back buttons, the portrait one and the one in the Pareto header, share this
        /// handler.
        /// </summary>
        private void GoBackNavigation(object sender, EventArgs e)
        {
            AnalyticsService.TrackEvent("ChartNavigateBackLandscape");
            reportDetailsActivity.GoBackAction();
        }

        private void GoToQuickView(object sender, EventArgs e)
        {
            AnalyticsService.TrackEvent("ChartShowQuickViewLandscape");
            reportDetailsActivity.SelectQuickViewTabAction();
        }

        private void GoToMap(object sender, EventArgs e)
        {
            AnalyticsService.TrackEvent("ChartShowMapLandscape");
            reportDetailsActivity.SelectMapTabAction();
        }

        private void RefreshButtonClick(object sender, EventArgs e)
        {
            AnalyticsService.TrackEvent("ChartRefreshLandscape");
            reportDetailsActivity.RefreshData();
        }

        private void TimerangeButtonClick(object sender, EventArgs e)
        {
            reportDetailsActivity.HandleTimeFilterTap();
        }

        /// <summary>
        /// Sets the legend to be horizontal when the screen is in landscape and
        /// sets the size of the legend (number of rows) according to the number
        /// of signals current displayed
        /// </summary>
        private void UpdateLegendBasedOnOrientation()
        {
            int siezeOfLegendListInDip = -1;
            int plannedItemSizeHeightInDip = 27;
            if (this.Resources.Configuration.Orientation == Android.Content.Res.Orientation.Portrait)
            {
                chartNoSelectionTextView.Text = chartViewModel.NoSelectionText;
                gridLayoutManager.SpanCount = 1;

                siezeOfLegendListInDip = chartViewModel.Series.Count * plannedItemSizeHeightInDip;
            }
            else
            {
                chartNoSelectionTextView.Text = chartViewModel.NoSelectionTextLandscape;
                gridLayoutManager.SpanCount = 2;

                // For example, five series in landscape use two columns, so Ceiling(5 / 2) = 3
                // rows of 27 dp make an 81 dp legend; in portrait the same five series take 5 × 27
                // = 135 dp.
                siezeOfLegendListInDip = (int)System.Math.Ceiling((double)chartViewModel.Series.Count / (double)gridLayoutManager.SpanCount) * plannedItemSizeHeightInDip;
            }

            chartLegendRecyclerView.LayoutParameters.Height = JalvoFen.Droid.Utilities.DisplayUtil.ConvertFromDipToPixels(Context, siezeOfLegendListInDip);
            // Changing LayoutParameters.Height on an existing view needs a layout request to take
            // effect.
            View.RequestLayout();
        }

        /// <summary>
        /// Acts only when the shared chart currently has a FrameLayout parent. In that case it
        /// detaches the chart, drops the axis references and empties its Series and Axes, so
        /// whoever attaches it next must redraw. The timing axis reference is reset by UpdateScreen
        /// instead.
        /// </summary>
        private void RemoveDataChartFromParent()
        {
            JalvoFenApplication.DataChart.RefreshCompleted -= DataView_RefreshCompleted;
            if (JalvoFenApplication.DataChart != null)
            {
                var parentLayout = JalvoFenApplication.DataChart.Parent as FrameLayout;
                if (parentLayout != null)
                {
                    parentLayout.RemoveView(JalvoFenApplication.DataChart);

                    if (oneScaleChartYAxis != null)
                    {
                        oneScaleChartYAxis.FormatLabel -= Vertical_FormatLabel;
                        oneScaleChartYAxis = null;
                    }

                    if (percentageChartYAxis != null)
                    {
                        percentageChartYAxis = null;
                    }

                    if (dataView != null)
                    {
                        for (int i = 0; i < dataView.Series.Count; i++)
                        {
                            dataView.Series.RemoveAt(i);
                        }
                        dataView.Series.Clear();

                        for (int i = 0; i < dataView.Axes.Count; i++)
                        {
                            dataView.Axes.RemoveAt(i);
                        }
                        dataView.Axes.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// In Pareto style only one series can be shown, so switching one on switches every other
        /// series off before the redraw.
        /// </summary>
        private void ReportDetailsChartFragmentLegendAdapter_SerieToggled(object sender, int position)
        {
            if (chartViewModel.ChartStyle == ChartStyle.Pareto && chartViewModel.Series.ElementAt(position).IsToggledOn)
            {
                for (var j = 0; j < chartViewModel.Series.Count(); j++)
                {
                    if (j != position)
                    {
                        chartViewModel.Series.ElementAt(j).IsToggledOn = false;
                    }
                }
            }

            UpdateScreen();
            DimCursor(true);
        }

        /// <summary>
        /// Each change is handled on the UI thread. Series and chart-type changes cause a full
        /// redraw; refresh and zoom states toggle the spinner and horizontal zoom; other property
        /// names are ignored.
        /// </summary>
        private void ChartViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (this.destroyed)
            {
                return;
            }

            Activity.RunOnUiThread(() =>
            {
                if (e.PropertyName == "Series")
                {
                    DimCursor(true);
                    UpdateScreen();
                }
                else if (e.PropertyName == "CurrentActiveChartType")
                {
                    DimCursor(true);
                    UpdateScreen();
                }
                else if (e.PropertyName == "IsRefreshing")
                {
                    if (chartViewModel.IsRefreshing)
                    {
                        waitingIndicator.Show();
                        DimCursor(true);
                        dataView.IsHorizontalZoomEnabled = false;
                        chartNoSelectionTextView.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        waitingIndicator.Hide();
                        if (chartViewModel.IsChartZoomable())
                        {
                            dataView.IsHorizontalZoomEnabled = true;
                        }
                    }
                }
                else if (e.PropertyName == "IsZooming")
                {
                    if (chartViewModel.IsZooming)
                    {
                        waitingIndicator.Show();
                        DimCursor(true);
                    }
                    else
                    {
                        waitingIndicator.Hide();
                        if (chartViewModel.IsChartZoomable())
                        {
                            dataView.IsHorizontalZoomEnabled = true;
                        }

                        // Force the dataview to refresh itself
                        long startTime = SystemClock.UptimeMillis();
                        long endTime = startTime;

                        MotionEvent eventDown = MotionEvent.Obtain(startTime, endTime, MotionEventActions.Down, (float)(dataView.ViewportRect.Width / 2), (float)(dataView.ViewportRect.Height / 2), MetaKeyStates.None);
                        MotionEvent eventUp = MotionEvent.Obtain(startTime, startTime, MotionEventActions.Up, (float)(dataView.ViewportRect.Width / 2), (float)(dataView.ViewportRect.Height / 2), MetaKeyStates.None);

                        dataView.DispatchTouchEvent(eventDown);
                        dataView.DispatchTouchEvent(eventUp);
                    }
                }
                else if (e.PropertyName == "ChartStyle")
                {
                    if (chartViewModel.ChartStyle == ChartStyle.Pareto || chartViewModel.ChartStyle == ChartStyle.Timing)
                    {
                        ChangeToggleParetoTimingButtonImage();
                    }
                }
                else if (e.PropertyName == "MultiscaleButtonIsVisible")
                {
                    this.UpdateScaleControls();
                }
            });
        }

        /// <summary>
        /// Rebuilds the chart from the view model: the cursor is hidden, the spinner and legend are
        /// updated, all series and axes are cleared, and the chart is drawn again when any series
        /// exists. The scale and timing or Pareto buttons are updated last because they depend on
        /// the resulting style.
        /// </summary>
        private void UpdateScreen()
        {
            if (destroyed)
            {
                return;
            }

            DimCursor(true);

            if (chartViewModel.IsRefreshing)
            {
                waitingIndicator.Show();
            }
            else
            {
                waitingIndicator.Hide();
            }

            UpdateLegend();

            // removingAxes stays set while the collections are cleared, so FormatLabel events
            // raised by the outgoing axes are ignored.
            removingAxes = true;
            dataView.Series.Clear();
            dataView.Axes.Clear();

            if (oneScaleChartYAxis != null)
            {
                oneScaleChartYAxis.FormatLabel -= Vertical_FormatLabel;
                oneScaleChartYAxis = null;
            }

            if (timingSerieChartYAxis != null)
            {
                timingSerieChartYAxis = null;
            }
            removingAxes = false;

            paretoTimerangeHeader.Visibility = ViewStates.Gone;
            if (!Activity.IsPortrait())
            {
                this.ToggleNavigationButtonVisibility(true);
            }

            // With series, DrawChart fills the chart. Without them, the no-selection text appears
            // only after a data refresh has completed and none is running, so it does not flash
            // during loading.
            if (chartViewModel.Series.Any())
            {
                // The entire chart is found in a linear layout to make the axes part of this.
                // This breaks the relative layout but instead puts the orientable (x) axis 
                // above the data chart giving more space for the data chart as a whole.
                chartWithAxisLayout.Visibility = ViewStates.Visible;
                chartNoSelectionTextView.Visibility = ViewStates.Invisible;
                DrawChart();
            }
            else
            {

                chartWithAxisLayout.Visibility = ViewStates.Invisible;
                if (!this.chartViewModel.IsRefreshing && this.chartViewModel.DataRefreshed)
                {
                    this.chartNoSelectionTextView.Visibility = ViewStates.Visible;
                }
            }

            UpdateScaleControls();
            UpdateTimingOrParetoControls();
        }

        /// <summary>
        /// The toggle is shown only for Pareto and timing charts that have series. Portrait shows
        /// the button with its caption; landscape shows only the landscape button.
        /// </summary>
        private void UpdateTimingOrParetoControls()
        {
            if (chartViewModel.Series.Any() && (chartViewModel.ChartStyle == ChartStyle.Pareto || chartViewModel.ChartStyle == ChartStyle.Timing))
            {
                if (Activity.IsPortrait())
                {
                    timingOrParetoButtonControl.Visibility = ViewStates.Visible;
                    timingOrParetoButtonControlText.Visibility = ViewStates.Visible;
                }
                else
                {
                    timingOrParetoButtonControlLandscape.Visibility = ViewStates.Visible;
                    timingOrParetoButtonControl.Visibility = ViewStates.Gone;
                    timingOrParetoButtonControlText.Visibility = ViewStates.Gone; 
                }
            }
            else
            {
                timingOrParetoButtonControl.Visibility = ViewStates.Gone;
                timingOrParetoButtonControlLandscape.Visibility = ViewStates.Gone;
                timingOrParetoButtonControlText.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// The multiscale button shows according to MultiscaleButtonIsVisible, in the
        /// orientation-specific spot. Its icon reflects whether the active chart type is
        /// MultiScale.
        /// </summary>
        private void UpdateScaleControls()
        {
            var scaleControlVisibility = chartViewModel.MultiscaleButtonIsVisible ? ViewStates.Visible : ViewStates.Gone;
            if (Activity.IsPortrait())
            {
                scaleImageButton.Visibility = scaleControlVisibility;

            }
            else
            {
                scaleImageButton.Visibility = ViewStates.Gone;
                scaleImageButtonLandscape.Visibility = scaleControlVisibility;
            }

            if (chartViewModel.CurrentActiveChartType == TALDATRAChartViewModel.ChartType.MultiScale)
            {
                this.scaleImageButton.SetImageResource(Resource.Drawable.ic_chart_multiscale_on_selector);
                this.scaleImageButtonLandscape.SetImageResource(Resource.Drawable.ic_chart_multiscale_on_selector);
            }
            else
            {
                this.scaleImageButton.SetImageResource(Resource.Drawable.ic_chart_multiscale_off_selector);
                this.scaleImageButtonLandscape.SetImageResource(Resource.Drawable.ic_chart_multiscale_off_selector);
            }
        }

        /// <summary>
        /// The window is set before any series is added so the first layout uses it. The timing and
        /// analog overlay style draws the timing rows first and then the analog lines on the same
        /// chart. isChartReady is reset so the next RefreshCompleted places the cursor again.
        /// </summary>
        private void DrawChart()
        {
            var isZoomable = this.chartViewModel.IsChartZoomable();
            this.SetWindowPositionAndScale(isZoomable);

            if (this.chartViewModel.Series.Count > 0)
            {
                List<Serie> series = this.chartViewModel.Series.ToList();

                dataView.IsHorizontalZoomEnabled = !chartViewModel.IsZooming && isZoomable;

                switch (chartViewModel.ChartStyle)
                {
                    case ChartStyle.Line:
                        AnalyticsService.TrackScreen("ChartContentLine");
                        DrawLineChart(series);
                        break;
                    case ChartStyle.Pareto:
                        AnalyticsService.TrackScreen("ChartContentPareto");
                        DrawParetoChart(series);
                        break;
                    case ChartStyle.Timing:
                        AnalyticsService.TrackScreen("ChartTimingDiagram");
                        DrawTimingDiagram(series);
                        break;
                    case ChartStyle.TimingAndAnalogOverlay:
                        AnalyticsService.TrackScreen("AnalogAndStateTransitions");
                        DrawTimingDiagram(series);
                        DrawLineChart(series);
                        break;
                }

                this.chartXAxisStartTimeTextView.Text = dateFormatterService.GetFormattedDateTime(this.chartViewModel.ContentStartTime);
                this.chartXAxisEndTimeTextView.Text = dateFormatterService.GetFormattedDateTime(this.chartViewModel.ContentEndTime);
                this.isChartReady = false;
            }
        }

        /// <summary>
        /// Also records the viewport geometry that CalculateNewCursorPosition later uses as the old
        /// geometry.
        /// </summary>
        private void ShowCursorCentered()
        {
            double centerPoint = ((dataView.ViewportRect.Width / 2) + dataView.ViewportRect.Left);
            cursorPositionInX = centerPoint;
            chartWidth = dataView.ViewportRect.Width;
            chartLeft = dataView.ViewportRect.Left;
            UpdateToolTip(false);
            SetCursorVisibility(true);
        }

        /// <summary>
        /// Keeps the cursor at the same fraction of the viewport. With an old left of 50 and width
        /// of 400, a cursor at 250 is halfway; with a new left of 60 and width of 800, the result
        /// is (200 × 800 / 400) + 60 = 460.
        /// </summary>
        private void CalculateNewCursorPosition()
        {
            double newPosition = ((cursorPositionInX - chartLeft) * dataView.ViewportRect.Width / chartWidth) + dataView.ViewportRect.Left;
            var coords = new MotionEvent.PointerCoords
            {
                X = (float)newPosition
            };
            MoveCursor(coords, false);
            chartWidth = dataView.ViewportRect.Width;
            chartLeft = dataView.ViewportRect.Left;
        }

        /// <summary>
        /// Finds the model series whose invariant-culture ID matches the chart series' name and
        /// copies the point's formatted value into its legend. Series names with a suffix, such as
        /// the Pareto percentage line, match nothing. On the shared timing axis, only points whose
        /// value truncates to 999 are written.
        /// </summary>
        private void WriteLegend(Series serie, ChartDataPoint dataPoint)
        {
            if(dataPoint == null)
            {
                return;
            }

            var modelSerie = chartViewModel.Series.FirstOrDefault(s => s.ID.ToString(System.Globalization.CultureInfo.InvariantCulture) == serie.Name);
            if (serie is LineSeries && ((serie as LineSeries).YAxis == timingSerieChartYAxis))
            {
                if (modelSerie != null && (int)dataPoint.Value == 999)
                {
                    modelSerie.LegendValue = dataPoint.FormattedValue;
                }
            }
            else
            {
                if (modelSerie != null)
                {
                    modelSerie.LegendValue = dataPoint.FormattedValue;
                }
            }
        }

        /// <summary>
        /// Clears every series' legend value and pushes the empty values to the legend adapter.
        /// </summary>
        private void HideLegend()
        {
            if (destroyed)
            {
                return;
            }

            if (chartViewModel != null)
            {
                foreach (var serie in chartViewModel.Series)
                {
                    serie.LegendValue = string.Empty;
                }
            }

            UpdateLegend();
        }

        /// <summary>
        /// dimToTheMax false on a zoomable chart only unfocuses the cursor, which stays in place.
        /// Every other case hides the cursor and tooltip, clears legend values and hides the
        /// add-comment button.
        /// </summary>
        private void DimCursor(bool dimToTheMax)
        {
            if (destroyed)
            {
                return;
            }

            if (!dimToTheMax && chartViewModel != null && chartViewModel.IsChartZoomable())
            {
                SetCursorFocus(false);
                return;
            }

            SetCursorVisibility(false);
            HideLegend();
            cursorAddButtonLayout.Visibility = ViewStates.Gone;
        }

        private void SetCursorVisibility(bool visible)
        {
            var visibility = visible ? ViewStates.Visible : ViewStates.Gone;
            cursorLine.Visibility = visibility;
            cursorToolTip.Visibility = visibility;
        }

        /// <summary>
        /// Zoomable charts open a window that starts a third of the way in and spans a third of the
        /// axis. The time axes run from one content span before the start to one span after the end
        /// (see GetAxisMinValue and GetAxisMaxValue), so the window shows about exactly the content
        /// range, with room to pan both ways.
        /// </summary>
        private void SetWindowPositionAndScale(bool isZoomable)
        {
            dataView.WindowPositionHorizontal = isZoomable ? 33.333 / 100 : 0;
            dataView.WindowScaleHorizontal = isZoomable ? 33.333 / 100 : 1.0;
        }

        /// <summary>
        /// Draws the first toggled series as a Pareto: a category x-axis from its Pareto data,
        /// columns on a value axis, and a black cumulative-percentage line on a 0 to 100 axis.
        /// Start and end labels are hidden, and the content range is shown in the header instead.
        /// </summary>
        private void DrawParetoChart(List<Serie> series)
        {
            CategoryAxisBase xAxisForPareto = null;

            chartXAxisStartTimeTextView.Visibility = ViewStates.Gone;
            chartXAxisEndTimeTextView.Visibility = ViewStates.Gone; // These are just displayed once and not for each sub-range

            Serie serie = series.FirstOrDefault(x => x.IsToggledOn == true);

            if (serie != null)
            {
                var paretoData = new ChartParetoDataSource(serie);

                if (xAxisForPareto == null)
                {
                    xAxisForPareto = this.SetupParetoCategoryXAxis(paretoData);
                }

                // Percentage axis
                var yAxisForPercentage = AddPercentageVerticalAxis(serie.ID);

                this.DrawParetoColumnChart(paretoData, xAxisForPareto, series);

                dataView.Series.Add(new LineSeries()
                {
                    XAxis = xAxisForPareto,
                    YAxis = yAxisForPercentage,
                    Brush = new SolidColorBrush
                    {
                        Color = Color.FromArgb(255, 0, 0, 0)
                    },
                    MarkerType = MarkerType.None,
                    ValueMemberPath = "PercentageCumulative",
                    ItemsSource = paretoData,
                    Name = serie.ID.ToString(System.Globalization.CultureInfo.InvariantCulture) + "percentage"
                });
            }

            this.paretoTimerangeHeaderText.Text = this.dateFormatterService.GetFormattedDateTime(this.chartViewModel.ContentStartTime) + " - " + this.dateFormatterService.GetFormattedDateTime(this.chartViewModel.ContentEndTime);
            this.paretoTimerangeHeader.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Walks the series from last to first and gives each timing state of a toggled Gantt
        /// series its own row number starting at 1. It rewrites StateId and the non-NaN YValues of
        /// the model data in place. For example, two Gantt series with two states each give the
        /// last series rows 1 and 2 and the first series rows 3 and 4.
        /// </summary>
        private void DrawTimingDiagram(List<Serie> series)
        {
            chartXAxisStartTimeTextView.Visibility = ViewStates.Visible;
            chartXAxisEndTimeTextView.Visibility = ViewStates.Visible;

            int id = 1;

            for (int inx = series.Count - 1; inx >= 0; inx--)
            {
                var serie = series[inx];

                if (serie.IsToggledOn && serie is GanttSerie g)
                {
                    foreach (var timingSerie in g.TimingSeries)
                    {
                        // States with StateId 999 keep their id and values and do not advance the
                        // row counter.
                        if (timingSerie.StateId != 999)
                        {
                            timingSerie.StateId = id;
                            timingSerie.Values.ForEach(x => {
                                if (!double.IsNaN(x.YValue))
                                {
                                    x.YValue = id; 
                                }
                            });
                        }

                        var dataSource = new ChartIsoDataSource(timingSerie);

                        // Each timing line gets its own time axis, named after the current row id;
                        // all timing lines share timingSerieChartYAxis.
                        var xAxis = SetupDateTimeXAxisForTimingSeries(dataSource, id);
                        if (timingSerie.StateId != 999)
                        {
                            id++;
                        }

                        var yAxis = AddVerticalAxisForTimingChart(timingSerie.StateId);
                        var timingSerieColor = g.ColorCode; // The color of the data, not the yAxis

                        // Timing series are drawn on separate y-axis since the data is very little and ugly to read when combined with the other series.
                        var lineSerie = new LineSeries()
                        {
                            XAxis = xAxis,
                            YAxis = yAxis,
                            Brush = new SolidColorBrush { Color = GetColorFromString(timingSerieColor) },
                            Thickness = 12,
                            MarkerType = MarkerType.None,
                            ValueMemberPath = "Value",
                            ItemsSource = dataSource,
                            Name = serie.ID.ToString(System.Globalization.CultureInfo.InvariantCulture)
                        };

                        if (chartViewModel.ChartStyle == ChartStyle.TimingAndAnalogOverlay)
                        {
                            lineSerie.Thickness = 8;
                        }
                        dataView.Series.Add(lineSerie);
                    }
                }
            }

            // id ends one past the last row assigned, so with rows 1 to 4, NumStates is set to 5.
            chartViewModel.NumStates = id;
            if (timingSerieChartYAxis != null)
            {
                if (chartViewModel.ChartStyle == ChartStyle.TimingAndAnalogOverlay)
                {
                    // The axis maximum drops by 2 for each TimingSerie beyond the first among the
                    // model series; three such series give 25 − (3 − 1) × 2 = 21 in timing mode,
                    // or 60 − 4 = 56 in overlay mode.
                    timingSerieChartYAxis.MaximumValue = 60 - ((series.Where(s => s is TimingSerie).Count() - 1) * 2);
                }
                else
                {
                    timingSerieChartYAxis.MaximumValue = 25 - ((series.Where(s => s is TimingSerie).Count() - 1) * 2);
                }
            }
        }

        /// <summary>
        /// Adds one step-line or line series per toggled, non-timing model series. Each gets its
        /// own time axis built from its data, and a y-axis that is its own in multiscale mode or
        /// shared otherwise.
        /// </summary>
        private void DrawLineChart(List<Serie> series)
        {
            CategoryAxisBase xAxis = null;

            foreach (var serie in series)
            {
                if (serie.IsToggledOn)
                {
                    if (!(serie is TimingSerie)) // Timing series are drawn on separate y-axis
                    {
                        var yAxis = AddVerticalAxisForLineChart(serie);

                        var dataSource = new ChartIsoDataSource(serie);

                        xAxis = SetupDateTimeXAxis(dataSource);

                        // Depending on serie type
                        if (serie.InterpolationType == InterpolationType.Step)
                        {
                            this.dataView.Series.Add(new StepLineSeries()
                            {
                                XAxis = xAxis,
                                YAxis = yAxis,
                                Brush = new SolidColorBrush { Color = GetColorFromString(serie.ColorCode) },
                                MarkerType = MarkerType.None,
                                ValueMemberPath = "Value",
                                ItemsSource = dataSource,
                                Name = serie.ID.ToString(System.Globalization.CultureInfo.InvariantCulture)
                            });
                        }
                        else
                        {
                            this.dataView.Series.Add(new LineSeries()
                            {
                                XAxis = xAxis,
                                YAxis = yAxis,
                                Brush = new SolidColorBrush { Color = GetColorFromString(serie.ColorCode) },
                                MarkerType = MarkerType.None,
                                ValueMemberPath = "Value",
                                ItemsSource = dataSource,
                                Name = serie.ID.ToString(System.Globalization.CultureInfo.InvariantCulture)
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds zone views from the first zone of each toggled series that is drawn as a line or
        /// step line. Pixel edges come from its y-axis. If anything throws, the error is logged and
        /// the zones built so far are returned.
        /// </summary>
        private List<ChartZone> CreateZonesForToggledLineSeries()
        {
            var zonesToAdd = new List<ChartZone>();

            try
            {
                foreach (var modelSerie in chartViewModel.Series)
                {
                    if (modelSerie.IsToggledOn)
                    {
                        foreach (var viewModelSerie in this.dataView.Series.Where(s => s.Name == modelSerie.ID.ToString((System.IFormatProvider)System.Globalization.CultureInfo.InvariantCulture)))
                        {
                            var numericYAxis = GetSerieYAxis(viewModelSerie);

                            if(viewModelSerie is LineSeries || viewModelSerie is StepLineSeries)
                            {
                                if (numericYAxis != null)
                                {
                                    // Zones
                                    if (modelSerie.Zones?.Count > 0)
                                    {
                                        var dashColor = GetColorFromString(modelSerie.ColorCode);

                                        // Pixel y grows downward. Zones are limited to end no
                                        // lower than the viewport bottom, or in overlay mode no
                                        // lower than the pixel of the series' minimum value, so
                                        // they stay out of the timing rows below.
                                        var timingGraphMax = this.dataView.ViewportRect.Bottom;

                                        if (this.chartViewModel.ChartStyle == ChartStyle.TimingAndAnalogOverlay) // Only the timing/analog overlay draws in the timing serie
                                        {
                                            timingGraphMax = numericYAxis.ScaleValue(modelSerie.MinYValue());
                                        }

                                        switch (modelSerie.Zones[0].Type)
                                        {
                                            case ZoneType.Normal:
                                                double dashMinimum = numericYAxis.ScaleValue(modelSerie.Zones[0].Min);
                                                double dashMaximum = numericYAxis.ScaleValue(modelSerie.Zones[0].Max);
                                                dashMinimum = Math.Min(timingGraphMax, dashMinimum);
                                                var normalZone = CreateZone((int)dashMinimum, (int)dashMaximum, dashColor);
                                                zonesToAdd.Add(normalZone);
                                                break;
                                            case ZoneType.High:
                                                var zone = CreateAboveZonePosition(numericYAxis, modelSerie.Zones[0].Max, timingGraphMax, dashColor);
                                                zonesToAdd.Add(zone);
                                                break;
                                            case ZoneType.Low:
                                                var zone2 = CreateBelowZonePosition(numericYAxis, modelSerie.Zones[0].Min, timingGraphMax, dashColor);
                                                zonesToAdd.Add(zone2);
                                                break;
                                            case ZoneType.Both:
                                                var zone3 = CreateBelowZonePosition(numericYAxis, modelSerie.Zones[0].Min, timingGraphMax, dashColor);
                                                zonesToAdd.Add(zone3);

                                                var zone4 = CreateAboveZonePosition(numericYAxis, modelSerie.Zones[0].Max, timingGraphMax, dashColor);
                                                zonesToAdd.Add(zone4);
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                AnalyticsService.TrackException(e, "TALDATRAReportDetailsChartFragment:CreateZonesForToggledLineSeries");
            }

            return zonesToAdd;
        }

        /// <summary>
        /// Removes the icons and bubbles without touching zones, then rebuilds the alarm overlay
        /// series and the icons.
        /// </summary>
        private void DrawOverlays()
        {
            RemoveAllOverlayViewsThatWeAddedExceptZones();
            DrawAlarms();
            DrawOverlayIcons();
        }

        /// <summary>
        /// For each toggled series drawn as a line or step line with a time data source, this draws
        /// comment icons, event icons and, when alarms collapse, one bubble per alarm series. Any
        /// exception is logged and ends the drawing pass.
        /// </summary>
        private void DrawOverlayIcons()
        {
            try
            {
                var toggledSeries = this.chartViewModel.Series.ToList().Where(s => s.IsToggledOn);

                foreach (var modelSerie in toggledSeries)
                {
                    foreach (var viewModelSerie in dataView.Series.Where(s => s.Name == modelSerie.ID.ToString((System.IFormatProvider)System.Globalization.CultureInfo.InvariantCulture)).ToList())
                    {
                        if (viewModelSerie is LineSeries || viewModelSerie is StepLineSeries)
                        {
                            var dataSource = viewModelSerie.ItemsSource as ChartIsoDataSource;
                            if (dataSource != null)
                            {
                                DrawComments(modelSerie, viewModelSerie, dataSource);

                                var shouldCollapseAlarms = ShouldCollapseAlarms();
                                DrawEvents(modelSerie, viewModelSerie, dataSource, shouldCollapseAlarms);

                                if (shouldCollapseAlarms)
                                {
                                    DrawCollapsedAlarms(modelSerie, viewModelSerie as HorizontalAnchoredCategorySeries, dataSource);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                AnalyticsService.TrackException(e, "TALDATRAReportDetailsChartFragment:DrawOverlayIcons");
            }
        }

        /// <summary>
        /// Each alarm series becomes one bubble at the pixel position of its first point, measured
        /// on the parent series' axes.
        /// </summary>
        private void DrawCollapsedAlarms(Serie modelSerie, HorizontalAnchoredCategorySeries series, ChartIsoDataSource dataSource)
        {
            try
            {
                foreach (var alarmSerie in modelSerie.AlarmSeries)
                {
                    DataPoint firstValue = alarmSerie.Value.Values.First();
                    double xPosInPixels = series.XAxis.ScaleValue(firstValue.XTimeValue.Ticks);
                    double yPosInPixels = series.YAxis.ScaleValue(firstValue.YValue);

                    // This will join all alarms into one single bubble, but the user can then click on the bubble to visualize all of them separately.
                    this.DrawCollapsedAlarmBubble(xPosInPixels, yPosInPixels);
                }
            }
            catch (Exception e)
            {
                AnalyticsService.TrackException(e, "TALDATRAReportDetailsChartFragment:DrawCollapsedAlarms");
            }
        }

        /// <summary>
        /// Draws a small bubble and an icon button for each event at the series' nearest value to
        /// the event time. Events with no nearby value are skipped, as are AlarmOn events when
        /// alarms collapse and icons that would start left of the viewport.
        /// </summary>
        private void DrawEvents(Serie modelSerie, Series dataViewSeries, ChartIsoDataSource dataSource, bool collapseAlarms)
        {
            try
            {
                if (modelSerie.Events == null)
                {
                    return;
                }

                foreach (var serieEvent in modelSerie.Events)
                {
                    if (serieEvent.Type == EventType.AlarmOn && collapseAlarms)
                    {
                        continue;
                    }
                    
                    var timestamp = serieEvent.Time.Ticks;
                    var dataPointValue = ChartSeriesCreator.GetNearestValueForTimestamp(dataSource, serieEvent.Time);
                    if (double.IsNaN(dataPointValue))
                    {
                        continue;
                    }

                    var xAxis = GetSerieXAxis(dataViewSeries);
                    var yAxis = GetSerieYAxis(dataViewSeries);
                    double xPosInPixels = xAxis.ScaleValue(timestamp);
                    double yPosInPixels = yAxis.ScaleValue(dataPointValue);
                    var eventIconSize = DisplayUtil.ConvertFromDipToPixels(Activity, 20);
                    var eventImagePaddingInPixels = DisplayUtil.ConvertFromDipToPixels(Activity, 3);

                    DrawBubble(xPosInPixels, yPosInPixels, eventIconSize / 2);

                    var eventImage = new ImageButton(Context);
                    eventImage.LayoutParameters = new FrameLayout.LayoutParams(eventIconSize + (2 * eventImagePaddingInPixels), eventIconSize + (2 * eventImagePaddingInPixels));
                    // With an icon of 60 px and padding of 9 px, an event at x = 300 gets a left
                    // margin of 300 − 9 − 30 = 261, so the icon is centered on the point.
                    var leftMargin = (int)xPosInPixels - eventImagePaddingInPixels - (eventIconSize / 2);
                    if (leftMargin < this.dataView.ViewportRect.Left)
                    {
                        continue;
                    }
                    (eventImage.LayoutParameters as FrameLayout.LayoutParams).LeftMargin = leftMargin;

                    // The icon normally sits above the point, at y − (icon + padding) − 3 dp. When
                    // that is at or above the top edge, it sits at the point instead and uses the
                    // inverted drawable.
                    var topMargin = (int)yPosInPixels - (eventIconSize + eventImagePaddingInPixels) - DisplayUtil.ConvertFromDipToPixels(Activity, 3);
                    var isAtTopOfChartArea = topMargin <= 0;
                    if (isAtTopOfChartArea)
                    {
                        topMargin = (int)yPosInPixels;
                    }
                    (eventImage.LayoutParameters as FrameLayout.LayoutParams).TopMargin = topMargin;
                    eventImage.SetImageResource(GetImageResourceForEvent(serieEvent.Type, isAtTopOfChartArea));
                    var colorLineSerie = Android.Graphics.Color.ParseColor(modelSerie.ColorCode);
                    eventImage.SetColorFilter(colorLineSerie);
                    eventImage.Alpha = 0.6f;
                    eventImage.SetPadding(eventImagePaddingInPixels, eventImagePaddingInPixels, eventImagePaddingInPixels, eventImagePaddingInPixels);
                    // In C# each foreach iteration has its own serieEvent, so every click handler
                    // captures its own event.
                    eventImage.Click += (s, e) => HandleEventClick(s, e, serieEvent);
                    eventImage.SetBackgroundColor(Android.Graphics.Color.Transparent);

                    chartOverlaysLayout.AddView(eventImage);
                }
            }
            catch (Exception e)
            {
                AnalyticsService.TrackException(e, "TALDATRAReportDetailsChartFragment:DrawEvents");
            }

        }

        /// <summary>
        /// Hit-tests alarm overlays at the bottom center of the tapped icon, then opens the overlay
        /// selection with this one event.
        /// </summary>
        private void HandleEventClick(object s, EventArgs e, Event ev)
        {
            View senderView = (View)s;
            var alarms = DetectOverlayTouch(senderView.GetX() + (senderView.Width / 2), senderView.GetY() + senderView.Height);
            OpenChartOverlays(alarms, null, new[] { ev });
        }

        /// <summary>
        /// Places a comment icon above and to the right of the point, switching to drawables that
        /// sit below the point at the top edge and left of it at the right edge. Icons starting
        /// left of the viewport are skipped. The comment travels with the button as JSON in its
        /// Tag.
        /// </summary>
        private void DrawComments(Serie modelSerie, Series dataViewSeries, ChartIsoDataSource dataSource)
        {
            try
            {
                if (modelSerie.Comments == null)
                {
                    return;
                }

                foreach (var comment in modelSerie.Comments)
                {
                    // The series' short display name is written onto the comment before
                    // serialization, so the copy that CommentClick reads carries it.
                    comment.TagDisplayName = modelSerie.ShortDisplayName;
                    var timestamp = comment.Time.Ticks;
                    var dataPointValue = ChartSeriesCreator.GetNearestValueForTimestamp(dataSource, comment.Time);
                    if (double.IsNaN(dataPointValue))
                    {
                        continue;
                    }

                    var xAxis = GetSerieXAxis(dataViewSeries);
                    var yAxis = GetSerieYAxis(dataViewSeries);
                    double xPosInPixels = xAxis.ScaleValue(timestamp);
                    double yPosInPixels = yAxis.ScaleValue(dataPointValue);

                    this.DrawBubble(xPosInPixels, yPosInPixels);

                    var commentButtonSize = DisplayUtil.ConvertFromDipToPixels(Activity, 20);
                    var commentPaddingInPixels = DisplayUtil.ConvertFromDipToPixels(Activity, 3);

                    var commentButton = new ImageButton(Context);
                    commentButton.LayoutParameters = new FrameLayout.LayoutParams(commentButtonSize + (2 * commentPaddingInPixels), commentButtonSize + (2 * commentPaddingInPixels));
                    (commentButton.LayoutParameters as FrameLayout.LayoutParams).LeftMargin = (int)xPosInPixels - commentPaddingInPixels;
                    (commentButton.LayoutParameters as FrameLayout.LayoutParams).TopMargin = (int)yPosInPixels - (commentButtonSize + commentPaddingInPixels);
                    if ((commentButton.LayoutParameters as FrameLayout.LayoutParams).TopMargin <= 0 && (commentButton.LayoutParameters as FrameLayout.LayoutParams).LeftMargin + commentButtonSize >= dataView.Width)
                    {
                        (commentButton.LayoutParameters as FrameLayout.LayoutParams).TopMargin = (int)yPosInPixels - commentPaddingInPixels;
                        (commentButton.LayoutParameters as FrameLayout.LayoutParams).LeftMargin = (int)xPosInPixels - commentButtonSize;
                        commentButton.SetImageResource(Resource.Drawable.ic_comment_above_on_left);
                    }
                    else if ((commentButton.LayoutParameters as FrameLayout.LayoutParams).TopMargin <= 0)
                    {
                        (commentButton.LayoutParameters as FrameLayout.LayoutParams).TopMargin = (int)yPosInPixels - commentPaddingInPixels;
                        commentButton.SetImageResource(Resource.Drawable.ic_comment_above);
                    }
                    else if ((commentButton.LayoutParameters as FrameLayout.LayoutParams).LeftMargin + commentButtonSize >= dataView.Width)
                    {
                        (commentButton.LayoutParameters as FrameLayout.LayoutParams).LeftMargin = (int)xPosInPixels - commentButtonSize;
                        commentButton.SetImageResource(Resource.Drawable.ic_comment_on_left);
                    }
                    else
                    {
                        commentButton.SetImageResource(Resource.Drawable.ic_comment);
                    }

                    if ((commentButton.LayoutParameters as FrameLayout.LayoutParams).LeftMargin < dataView.ViewportRect.Left)
                    {
                        continue;
                    }
                    commentButton.SetPadding(commentPaddingInPixels, commentPaddingInPixels, commentPaddingInPixels, commentPaddingInPixels);
                    commentButton.Tag = JsonConvert.SerializeObject(comment);
                    commentButton.Click += CommentClick;
                    commentButton.SetBackgroundColor(Android.Graphics.Color.Transparent);

                    this.chartOverlaysLayout.AddView(commentButton);
                    commentButton.BringToFront();
                }
            }
            catch(Exception e)
            {
                AnalyticsService.TrackException(e, "TALDATRAReportDetailsChartFragment:DrawComments");
            }
        }

        /// <summary>
        /// Takes the alarm series and their x-axes out of the chart and empties both tracking
        /// lists; DrawAlarms always calls this before adding new ones.
        /// </summary>
        private void RemoveAlarmOverlays()
        {
            foreach (OverlaySeries overlaySerie in overlaySeries)
            {
                dataView.Series.Remove(overlaySerie.Series); // The dataview we drew the alarms on
            }

            foreach (var axis in overlayAxes)
            {
                dataView.Axes.Remove(axis);
            }

            overlaySeries.Clear();
            overlayAxes.Clear();
        }

        /// <summary>
        /// Unless alarms collapse into bubbles, each alarm series of a toggled series becomes a
        /// translucent, 8-thick line on the parent series' y-axis, with its own time axis. An alarm
        /// is skipped when its parent series is not in the chart as a line or step line.
        /// </summary>
        private void DrawAlarms()
        {
            try
            {
                this.RemoveAlarmOverlays();

                if (this.ShouldCollapseAlarms())
                {
                    return;
                }

                foreach (var modelSerie in chartViewModel.Series)
                {
                    if (modelSerie.IsToggledOn)
                    {
                        // Each alarm drawn on its own serie - copy from corresponding parent serie.
                        foreach (var alarmSerie in modelSerie.AlarmSeries)
                        {
                            // Get corresponding series, since this is the one we will draw the alarms on.
                            var dataViewSerie = dataView.Series.OfType<HorizontalAnchoredCategorySeries>().FirstOrDefault(s => s.Name == modelSerie.ID.ToString((System.IFormatProvider)System.Globalization.CultureInfo.InvariantCulture));

                            var yAxis = dataViewSerie?.YAxis;
                            if (yAxis != null)
                            {
                                Color alarmColor = GetColorFromString(alarmSerie.Value.ColorCode);
                                // Alpha 60 of 255 keeps the underlying data line visible beneath
                                // the alarm overlay.
                                var alphaAlphaAlarmColor = Color.FromArgb(60, alarmColor.R, alarmColor.G, alarmColor.B);

                                HorizontalAnchoredCategorySeries overlaySerie;
                                if (modelSerie.InterpolationType == InterpolationType.Step)
                                {
                                    overlaySerie = new StepLineSeries();
                                }
                                else
                                {
                                    overlaySerie = new LineSeries();
                                }

                                var dataSource = new ChartIsoDataSource(alarmSerie.Value);
                                var xAxis = SetupDateTimeXAxis(dataSource);
                                this.overlayAxes.Add(xAxis);
                                overlaySerie.XAxis = xAxis;
                                overlaySerie.YAxis = yAxis;
                                overlaySerie.Brush = new SolidColorBrush
                                {
                                    Color = alphaAlphaAlarmColor
                                };
                                overlaySerie.Thickness = 8;
                                overlaySerie.MarkerType = MarkerType.None;
                                overlaySerie.ValueMemberPath = "Value";
                                overlaySerie.ItemsSource = dataSource;
                                overlaySerie.Name = alarmSerie.Value.ID.ToString((System.IFormatProvider)System.Globalization.CultureInfo.InvariantCulture);

                                dataView.Series.Add(overlaySerie);
                                this.overlaySeries.Add(new OverlaySeries(alarmSerie.Key, overlaySerie));
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                AnalyticsService.TrackException(e, "TALDATRAReportDetailsChartFragment:DrawAlarms");
            }
        }

        /// <summary>
        /// Returns true as soon as any alarm series of a toggled series has its first and last
        /// points closer, in pixels, than 2% of the viewport height; a 500 px tall viewport gives a
        /// 10 px threshold. Any exception is logged and gives false.
        /// </summary>
        private bool ShouldCollapseAlarms()
        {
            try
            {
                foreach (var modelSerie in chartViewModel.Series.Where(s => s.IsToggledOn))
                {
                    foreach (var alarmSerie in modelSerie.AlarmSeries)
                    {
                        var firstAlarmValue = alarmSerie.Value.Values.First();
                        var lastAlarmValue = alarmSerie.Value.Values.Last();

                        var dataViewSerie = dataView
                                .Series
                                .OfType<HorizontalAnchoredCategorySeries>()
                                .FirstOrDefault(s => s.Name == modelSerie.ID.ToString(System.Globalization.CultureInfo.InvariantCulture));

                        var xAxis = dataViewSerie?.XAxis as CategoryDateTimeXAxis;
                        var yAxis = dataViewSerie?.YAxis;

                        if(xAxis != null && yAxis != null)
                        {
                            // the ViewportRect heights corresponds roughly to the serie heights.
                            // Collapse alarms if the first and last alarm events are within 2%
                            // of the series height.
                            var tooCloseThreshold = dataView.ViewportRect.Height * 0.02;
                            var pixelsBetweenAlarms = GetDistanceBetweenPoints(xAxis, yAxis, firstAlarmValue, lastAlarmValue);

                            if (pixelsBetweenAlarms < tooCloseThreshold)
                            {
                                return true;
                            }

                        }                       
                    }
                }
            }
            catch (Exception e)
            {
                AnalyticsService.TrackException(e, "TALDATRAReportDetailsChartFragment:ShouldCollapseAlarms");
            }
            return false;
        }

        /// <summary>
        /// Makes a zone from the top of the chart (pixel 0) down to the threshold's pixel, capped
        /// at the drawing limit, and hides its top dashed line.
        /// </summary>
        private ChartZone CreateAboveZonePosition(NumericYAxis numericYAxis, double value, double minimumZoneDrawingY, Color dashColor)
        {
            double dashMaximum = numericYAxis.ScaleValue(value);
            dashMaximum = Math.Min(dashMaximum, minimumZoneDrawingY);
            var zone = CreateZone((int)dashMaximum, 0, dashColor);
            zone.TopDashLineVisible = false;

            return zone;
        }

        /// <summary>
        /// Makes a zone from the threshold's pixel down to the drawing limit and hides its bottom
        /// dashed line.
        /// </summary>
        private ChartZone CreateBelowZonePosition(NumericYAxis numericYAxis, double value, double minimumZoneDrawingY, Color dashColor)
        {
            var dashMaximum = numericYAxis.ScaleValue(value);
            double dashMinimum = minimumZoneDrawingY;

            var zone = CreateZone((int)dashMinimum, (int)dashMaximum, dashColor);
            zone.BottomDashLineVisible = false;

            return zone;
        }

        /// <summary>
        /// Draws a 5 dp dark blue dot centered on the point. leftOffset widens the left-edge test,
        /// so a dot is skipped when the icon it goes with would start left of the viewport.
        /// </summary>
        private void DrawBubble(double xPosition, double yPosition, double leftOffset = 0)
        {
            int size = DisplayUtil.ConvertFromDipToPixels(Activity, 5);

            if ((int)(xPosition - (size / 2)) - leftOffset < dataView.ViewportRect.Left)
            {
                return;
            }

            var commentTooltip = new Android.Graphics.Drawables.GradientDrawable();
            commentTooltip.SetShape(Android.Graphics.Drawables.ShapeType.Oval);
            commentTooltip.SetCornerRadii(new float[] { 2, 2, 2, 2 });

            commentTooltip.SetBounds(0, 0, size, size);
            commentTooltip.SetColor(ContextCompat.GetColor(Activity, Resource.Color.dark_blue));

            var commentBubble = new ImageView(Activity);
            commentBubble.SetBackgroundDrawable(commentTooltip);
            commentBubble.LayoutParameters = new FrameLayout.LayoutParams(size, size);
            (commentBubble.LayoutParameters as FrameLayout.LayoutParams).LeftMargin = (int)(xPosition - (size / 2));
            (commentBubble.LayoutParameters as FrameLayout.LayoutParams).TopMargin = (int)(yPosition - (size / 2));

            chartOverlaysLayout.AddView(commentBubble);
            commentBubble.BringToFront();
        }

        /// <summary>
        /// Draws an 8 dp bubble centered on the point, and skips it when its left edge falls left
        /// of the viewport.
        /// </summary>
        private void DrawCollapsedAlarmBubble(double x, double y)
        {
            int size = DisplayUtil.ConvertFromDipToPixels(Activity, 8);
            int left = (int)(x - (size / 2));
            if (left < this.dataView.ViewportRect.Left)
            {
                return;
            }

            var bubbleView = new ChartBubbleView(Activity) { LayoutParameters = new FrameLayout.LayoutParams(size, size) { LeftMargin = left, TopMargin = (int)(y - (size / 2)) } };
            chartOverlaysLayout.AddView(bubbleView);
            bubbleView.BringToFront();
        }

        /// <summary>
        /// min is the lower edge and max the upper edge in pixel y, so the height is min − max; a
        /// max of 100 and a min of 250 give a 150 px zone with top margin 100. It spans the chart
        /// area's width from the viewport's left edge.
        /// </summary>
        private ChartZone CreateZone(int min, int max, Color dashColor)
        {
            var zone = new ChartZone(Activity, dashColor)
            {
                Tag = "Zone",
                LayoutParameters = new FrameLayout.LayoutParams(chartArea.Width, min - max)
            };

            (zone.LayoutParameters as FrameLayout.LayoutParams).LeftMargin = (int)dataView.ViewportRect.Left;

            (zone.LayoutParameters as FrameLayout.LayoutParams).TopMargin = max;
            (zone.LayoutParameters as FrameLayout.LayoutParams).BottomMargin = max + min;

            return zone;
        }

        /// <summary>
        /// Reads the comment back from the button's JSON tag, hit-tests alarms at the button's
        /// top-left corner, and opens the overlay selection with that comment. Failures are logged.
        /// </summary>
        private void CommentClick(object sender, EventArgs e)
        {
            var commentButton = sender as ImageButton;

            try
            {
                var comment = JsonConvert.DeserializeObject<Comment>((string)commentButton.Tag);

                var alarms = DetectOverlayTouch(commentButton.GetX(), commentButton.GetY());
                OpenChartOverlays(alarms, new[] { comment });
            }
            catch (Exception ex)
            {
                AnalyticsService.TrackException(ex, "TALDATRAReportDetailsChartFragment:CommentClick");
            }
        }

        /// <summary>
        /// The view model's static helper computes the display limits for each series; the first
        /// toggled series becomes columns on a y-axis that uses those limits, titled with the
        /// series' axis title.
        /// </summary>
        private void DrawParetoColumnChart(ChartParetoDataSource dataSource, CategoryAxisBase xAxis, List<Serie> series)
        {
            var decoratedSerie = TALDATRAChartViewModel.ComputeAxisLimitForSingleScaleColumnDisplay(series).FirstOrDefault(x => x.DecoratedSerie.IsToggledOn);

            if (decoratedSerie != null)
            {
                var paretoData = new ChartParetoDataSource(decoratedSerie.DecoratedSerie);

                var yAxis = this.AddVerticalAxisForPareto(decoratedSerie);

                var columnSerie = new ColumnSeries
                {
                    XAxis = xAxis,
                    YAxis = yAxis,
                    Brush = new SolidColorBrush { Color = GetColorFromString(decoratedSerie.DecoratedSerie.ColorCode) },
                    MarkerType = MarkerType.None,
                    ValueMemberPath = "Value",
                    ItemsSource = paretoData,
                    Name = decoratedSerie.DecoratedSerie.ID.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    Outline = new SolidColorBrush() { Color = Color.FromArgb(0, 0, 0, 0)} // This hides the outline that Infragistics add when drawing columns.
                };

                columnSerie.YAxis.Title = decoratedSerie.DecoratedSerie.AxisTitle;
                dataView.Series.Add(columnSerie);
            }
        }

        /// <summary>
        /// Pushes the view model's series to the legend adapter and resizes the legend list; does
        /// nothing once OnDestroy has released the adapter.
        /// </summary>
        private void UpdateLegend()
        {
            if (reportDetailsChartFragmentLegendAdapter != null)
            {
                reportDetailsChartFragmentLegendAdapter.Update(chartViewModel.Series);
                UpdateLegendBasedOnOrientation();
            }
        }

        /// <summary>
        /// Category labels come from each point's Label property, drawn at 45 degrees with 80 units
        /// of label extent, and the x-axis is added to the chart.
        /// </summary>
        private CategoryAxisBase SetupParetoCategoryXAxis(List<ChartParetoDataPoint> dataSource)
        {
            var blackBrush = new SolidColorBrush
            {
                Color = Color.FromArgb(255, 0, 0, 0)
            };

            var xAxis = new CategoryXAxis
            {
                Name = "xAxis",
                MajorStrokeThickness = 0, // Hide the black tick lines
                ItemsSource = dataSource,
                LabelVisibility = Visibility.Visible,
                Stroke = blackBrush,
                Label = "Label",
                LabelAngle = 45,
                LabelExtent = 80
            };

            this.dataView.Axes.Add(xAxis);
            return xAxis;
        }

        /// <summary>
        /// Like SetupDateTimeXAxis, but the name includes the row id so each timing line's axis has
        /// its own name.
        /// </summary>
        private CategoryAxisBase SetupDateTimeXAxisForTimingSeries(List<ChartIsoDataPoint> dataSource, int id)
        {
            var blackBrush = new SolidColorBrush
            {
                Color = Color.FromArgb(255, 0, 0, 0)
            };

            var xAxis = new CategoryDateTimeXAxis
            {
                Name = "xAxis" + id.ToString(),
                DisplayType = TimeAxisDisplayType.Discrete,
                MajorStrokeThickness = 0, // Hide the black tick lines
                ItemsSource = dataSource,
                MinimumValue = this.GetAxisMinValue(),
                MaximumValue = this.GetAxisMaxValue(),
                LabelVisibility = Visibility.Collapsed,
                DateTimeMemberPath = "Timestamp",
                Stroke = blackBrush,
            };

            this.dataView.Axes.Add(xAxis);
            return xAxis;
        }

        /// <summary>
        /// Extends the axis one content span before the start. For content from 10:00 to 12:00 the
        /// span is 2 h, so the minimum is 08:00 and GetAxisMaxValue gives 14:00. ToUniversalTime
        /// converts local and unspecified kinds and leaves UTC values unchanged.
        /// </summary>
        private DateTime GetAxisMinValue()
        {
            TimeSpan diff = chartViewModel.ContentEndTime.Subtract(chartViewModel.ContentStartTime);
            DateTime xAxisStartTime = chartViewModel.ContentStartTime.Subtract(diff);
            return xAxisStartTime.ToUniversalTime();
        }

        private DateTime GetAxisMaxValue()
        {
            TimeSpan diff = chartViewModel.ContentEndTime.Subtract(chartViewModel.ContentStartTime);
            DateTime xAxisEndTime = chartViewModel.ContentEndTime.Add(diff);
            return xAxisEndTime.ToUniversalTime();
        }

        /// <summary>
        /// Labels are hidden because the start and end text views show the visible range instead.
        /// Every axis made here has the same name, "xAxis".
        /// </summary>
        private CategoryAxisBase SetupDateTimeXAxis(List<ChartIsoDataPoint> dataSource)
        {
            var blackBrush = new SolidColorBrush
            {
                Color = Color.FromArgb(255, 0, 0, 0)
            };

            var xAxis = new CategoryDateTimeXAxis
            {
                Name = "xAxis",
                DisplayType = TimeAxisDisplayType.Discrete,
                MajorStrokeThickness = 0, // Hide the black tick lines
                ItemsSource = dataSource,
                LabelVisibility = Visibility.Collapsed,
                DateTimeMemberPath = "Timestamp",
                Stroke = blackBrush,
            };
            
            xAxis.MinimumValue = this.GetAxisMinValue();
            xAxis.MaximumValue = this.GetAxisMaxValue();


            this.dataView.Axes.Add(xAxis);
            return xAxis;
        }

        /// <summary>
        /// Sets the decorator's display limits on the returned axis; in single-scale mode that is
        /// the shared axis.
        /// </summary>
        private NumericYAxis AddVerticalAxisForPareto(SerieWithDisplayDataDecorator decoratedSerie)
        {
            var yAxis = this.AddVerticalAxisForPareto(decoratedSerie.DecoratedSerie.ID);
            yAxis.MaximumValue = decoratedSerie.MaxYValueToDisplay;
            yAxis.MinimumValue = decoratedSerie.MinYValueToDisplay;

            return yAxis;
        }

        /// <summary>
        /// Replaces percentageChartYAxis with a new labelled axis on the right, titled "%" and
        /// fixed to 0 to 100, with the shared label formatter.
        /// </summary>
        private NumericYAxis AddPercentageVerticalAxis(string serieId)
        {
            var blackBrush = new SolidColorBrush
            {
                Color = Color.FromArgb(255, 0, 0, 0)
            };


            percentageChartYAxis = new NumericYAxis()
            {
                Name = "yAxis_Cumulative",
                LabelVisibility = Visibility.Visible,
                MajorStrokeThickness = 0, // Hide the black tick lines

                LabelShowFirstLabel = true,
                LabelAngle = 0,

                Title = "%",
                LabelLocation = AxisLabelsLocation.OutsideRight,
                LabelHorizontalAlignment = HorizontalAlignment.Center,

                Stroke = blackBrush,
                LabelTextColor = blackBrush
            };
            
            percentageChartYAxis.SetLabelFontSize(Android.Util.ComplexUnitType.Dip, 13);
            percentageChartYAxis.FormatLabel += this.Vertical_FormatLabel;

            this.dataView.Axes.Add(percentageChartYAxis);

            percentageChartYAxis.MinimumValue = 0;
            percentageChartYAxis.MaximumValue = 100;
            return percentageChartYAxis;
        }

        /// <summary>
        /// In multiscale mode each series gets its own hidden axis; otherwise every series shares
        /// the labelled oneScaleChartYAxis, created on first use after each rebuild.
        /// </summary>
        private NumericYAxis AddVerticalAxisForPareto(string serieId)
        {
            var blackBrush = new SolidColorBrush
            {
                Color = Color.FromArgb(255, 0, 0, 0)
            };

            NumericYAxis yAxis = null;
            if (this.chartViewModel.CurrentActiveChartType == TALDATRAChartViewModel.ChartType.MultiScale)
            {
                yAxis = new NumericYAxis()
                {
                    Name = serieId + "_yAxis",
                    LabelVisibility = Visibility.Collapsed,
                    MajorStrokeThickness = 0, // Hide the black tick lines
                    Stroke = blackBrush
                };

                this.dataView.Axes.Add(yAxis);
            }
            else
            {
                if (oneScaleChartYAxis == null)
                {
                    oneScaleChartYAxis = new NumericYAxis()
                    {
                        Name = "yAxis",
                        LabelVisibility = Visibility.Visible,
                        MajorStrokeThickness = 0, // Hide the black tick lines

                        LabelShowFirstLabel = true,
                        LabelAngle = 0,

                        LabelHorizontalAlignment = HorizontalAlignment.Center,

                        Stroke = blackBrush,
                        LabelTextColor = blackBrush
                    };

                    oneScaleChartYAxis.SetLabelFontSize(Android.Util.ComplexUnitType.Dip, 13);
                    oneScaleChartYAxis.FormatLabel += this.Vertical_FormatLabel;

                    this.dataView.Axes.Add(oneScaleChartYAxis);
                }

                yAxis = oneScaleChartYAxis;
            }

            return yAxis;
        }

        /// <summary>
        /// In multiscale mode the series' own axis takes its limits from the series. The shared
        /// single-scale axis gets no limits here.
        /// </summary>
        private NumericYAxis AddVerticalAxisForLineChart(Serie serie)
        {
            var blackBrush = new SolidColorBrush
            {
                Color = Color.FromArgb(255, 0, 0, 0)
            };

            NumericYAxis yAxis = null;
            if (this.chartViewModel.CurrentActiveChartType == TALDATRAChartViewModel.ChartType.MultiScale)
            {
                yAxis = new NumericYAxis()
                {
                    Name = serie.ID + "_yAxis",
                    LabelVisibility = Visibility.Collapsed,
                    MajorStrokeThickness = 0, // Hide the black tick lines
                    Stroke = blackBrush
                };

                yAxis.MinimumValue = serie.MinimumForYAxis(this.chartViewModel);
                yAxis.MaximumValue = serie.MaximumForYAxis();

                this.dataView.Axes.Add(yAxis);
            }
            else
            {
                if (oneScaleChartYAxis == null)
                {
                    oneScaleChartYAxis = new NumericYAxis()
                    {
                        Name = "yAxis",
                        LabelVisibility = Visibility.Visible,
                        MajorStrokeThickness = 0, // Hide the black tick lines

                        LabelShowFirstLabel = true,
                        LabelAngle = 0,

                        LabelHorizontalAlignment = HorizontalAlignment.Center,

                        Stroke = blackBrush,
                        LabelTextColor = blackBrush
                    };

                    oneScaleChartYAxis.SetLabelFontSize(Android.Util.ComplexUnitType.Dip, 13);
                    oneScaleChartYAxis.FormatLabel += this.Vertical_FormatLabel;

                    this.dataView.Axes.Add(oneScaleChartYAxis);
                }

                yAxis = oneScaleChartYAxis;
            }

            return yAxis;
        }

        /// <summary>
        /// Created once per rebuild and shared by all timing lines. Interval 1 gives a label at
        /// each whole row number; overlay mode hides labels and uses a 0 to 60 range so the rows
        /// stay low under the analog lines, and timing mode uses 0 to 25.
        /// </summary>
        private NumericYAxis AddVerticalAxisForTimingChart(int serieId)
        {
            var blackBrush = new SolidColorBrush
            {
                Color = Color.FromArgb(255, 0, 0, 0)
            };

            if (timingSerieChartYAxis == null)
            {
                timingSerieChartYAxis = new NumericYAxis()
                {
                    Name = "timngYAxis",
                    LabelVisibility = Visibility.Visible,
                    MajorStrokeThickness = 0, // Hide the black tick lines

                    LabelShowFirstLabel = true,
                    LabelAngle = 0,

                    LabelHorizontalAlignment = HorizontalAlignment.Center,

                    Stroke = blackBrush,
                    Interval = 1,
                    LabelTextColor = blackBrush
                };

                timingSerieChartYAxis.SetLabelFontSize(Android.Util.ComplexUnitType.Dip, 13);
                timingSerieChartYAxis.MinimumValue = 0;
                if (chartViewModel.ChartStyle == ChartStyle.TimingAndAnalogOverlay)
                {
                    timingSerieChartYAxis.LabelVisibility = Visibility.Collapsed;
                    timingSerieChartYAxis.MaximumValue = 60;
                }
                else
                {
                    timingSerieChartYAxis.MaximumValue = 25;
                }
                timingSerieChartYAxis.FormatLabel += Vertical_FormatLabel;

                this.dataView.Axes.Add(timingSerieChartYAxis);
            }

            return timingSerieChartYAxis;
        }

        private void Vertical_FormatLabel(object sender, AxisFormatLabelEventArgs e)
        {
            // This will occur each time a serie is toggled - the axes doesn't directly know which series each relate to, causing index errors in the serie.values lists.
            if (removingAxes)
            {
                return;
            }

            // The label's item is the tick value as a double.
            var serie = e.Item as double?;
            double number = serie.Value;

            // In timing style a tick shows the name of the state with that row number, cut to 10
            // characters plus "..."; an 18-character name becomes its first ten characters and
            // "...". Every other style formats the number.
            if (chartViewModel.ChartStyle == ChartStyle.Timing)
            {
                var toggledSerieWithYAxisValue = chartViewModel.Series.FirstOrDefault(x => x.IsToggledOn && ((x as GanttSerie).TimingSeries.Exists(y => y.StateId == number)));

                string legendValueForGivenYCoordinate = string.Empty;

                legendValueForGivenYCoordinate = (toggledSerieWithYAxisValue as GanttSerie)?.TimingSeries.FirstOrDefault(x => x.StateId == number)?.StateName;

                if (legendValueForGivenYCoordinate?.Length > 10)
                {
                    legendValueForGivenYCoordinate = legendValueForGivenYCoordinate.Substring(0, 10) + "...";
                }


                e.Label = legendValueForGivenYCoordinate;
            }
            else
            {
                e.Label = numberFormattingService.FormatNumber(number);
            }
        }

        /// <summary>
        /// Only flips the chart type in the view model; the redraw comes from the
        /// CurrentActiveChartType branch of the property handler when the view model raises it.
        /// </summary>
        private void ScaleImageButtonClick(object sender, EventArgs e)
        {
            this.AnalyticsService.TrackEvent("ChartToggleScaleType");
            chartViewModel.ToggleChartType();
        }

        private void SwitchTimingParetoChart(object sender, EventArgs e)
        {
            this.chartViewModel.ToggleBetweenStateDiagrams();
        }

        /// <summary>
        /// The caption names the style the button switches to: on a Pareto chart it offers the
        /// Gantt view, and otherwise the Pareto view.
        /// </summary>
        private void ChangeToggleParetoTimingButtonImage()
        {
            if (this.chartViewModel.ChartStyle == ChartStyle.Pareto)
            {
                this.timingOrParetoButtonControlText.Text = LocalizationService.Localize("ChartSwitchGantt");
            }
            else
            {
                this.timingOrParetoButtonControlText.Text = LocalizationService.Localize("ChartSwitchPareto");
            }
        }

        /// <summary>
        /// Shows one back button at a time: the one in the Pareto header for a Pareto chart with
        /// series, and the regular one otherwise. Hiding hides both.
        /// </summary>
        private void ToggleNavigationButtonVisibility(bool visible)
        {
            if (visible)
            {
                if (this.chartViewModel?.ChartStyle == ChartStyle.Pareto && this.chartViewModel.Series.Any())
                {
                    this.backNavigationButtonInParetoHeader.Visibility = ViewStates.Visible;
                    this.backNavigationButton.Visibility = ViewStates.Gone;
                }
                else
                {
                    this.backNavigationButton.Visibility = ViewStates.Visible;
                    this.backNavigationButtonInParetoHeader.Visibility = ViewStates.Gone;
                }
            }
            else
            {
                this.backNavigationButton.Visibility = ViewStates.Gone;
                this.backNavigationButtonInParetoHeader.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Returns the alarms whose overlay line passes within 20 dp of the touch point. Touches
        /// outside the viewport, on non-zoomable charts, during loads or while a pan or zoom is
        /// pending find nothing. Exceptions are logged and give the alarms found so far.
        /// </summary>
        private List<Alarm> DetectOverlayTouch(double x, double y)
        {
            var alarms = new List<Alarm>();
            try
            {
                if (x < dataView.ViewportRect.Left || x > dataView.ViewportRect.Right ||
                    y < dataView.ViewportRect.Top || y > dataView.ViewportRect.Bottom ||
                    !chartViewModel.IsChartZoomable() || chartViewModel.IsZooming || chartViewModel.IsRefreshing ||
                    zoomOrPanStarted)
                {
                    return alarms;
                }

                foreach (var overlaySerie in overlaySeries)
                {
                    var dataSource = overlaySerie.Series.ItemsSource as ChartIsoDataSource;

                    var xAxis = GetSerieXAxis(overlaySerie.Series);
                    var yAxis = GetSerieYAxis(overlaySerie.Series);

                    if (xAxis != null && yAxis != null)
                    {
                        double positionInX = xAxis.UnscaleValue(x);

                        var thresHold = DisplayUtil.ConvertFromDipToPixels(Context, 20);

                        // Without using doubles, the addition will be casted into an int.
                        var unscaledPositionInXForLeftThreshHold = xAxis.UnscaleValue(x - thresHold);
                        var unscaledPositionInXForRightThreshold = xAxis.UnscaleValue(x + thresHold);

                        // An overlay is checked further only when the touch's ±20 dp horizontal
                        // band overlaps its time range: the band's left edge is inside it, its
                        // right edge is inside it, or the band covers it entirely.
                        var leftThresholdIsMoreToTheLeftThanFirstTimestamp = unscaledPositionInXForLeftThreshHold >= dataSource[0].Timestamp.Ticks;
                        var leftThresholdIsMoreToTheLeftThanLastTimestamp = unscaledPositionInXForLeftThreshHold <= dataSource.Last().Timestamp.Ticks;

                        var rightThresholdIsMoreToTheLeftThanFirstTimestamp = unscaledPositionInXForRightThreshold >= dataSource[0].Timestamp.Ticks;
                        var rightThresholdIsMoreToTheRightThanLastTimestamp = unscaledPositionInXForRightThreshold <= dataSource.Last().Timestamp.Ticks;
                        
                        if(!(leftThresholdIsMoreToTheLeftThanFirstTimestamp && leftThresholdIsMoreToTheLeftThanLastTimestamp) &&
                           !(rightThresholdIsMoreToTheLeftThanFirstTimestamp && rightThresholdIsMoreToTheRightThanLastTimestamp) &&
                            !(unscaledPositionInXForLeftThreshHold <= dataSource[0].Timestamp.Ticks && 
                            unscaledPositionInXForRightThreshold >= dataSource.Last().Timestamp.Ticks))
                        {
                            continue;
                        }

                        // Check if any overlay points are detected at the user's touched position
                        // first, the position X is converted into a date - in the case of overlays, this applies to alarms.
                        var nearestDateTime = new DateTime((long)positionInX);

                        // The overlay position Y is the value of the alarm on the Y-axis - it's easy to compare it to the position 
                        // that the user clicked on, and check if there's any overlap.
                        double dataPointValue = ChartSeriesCreator.GetNearestValueForTimestamp(dataSource, nearestDateTime);
                        if (double.IsNaN(dataPointValue))
                        {
                            // A NaN value ends the loop, so the remaining overlays are not checked
                            // for this touch.
                            break;
                        }
                        double overlayPositionY = yAxis.ScaleValue(dataPointValue);

                        // The touch must be within 20 dp above or below the overlay's line at that
                        // time.
                        if (y > overlayPositionY - thresHold && y < overlayPositionY + thresHold)
                        {
                            alarms.Add(overlaySerie.Alarm);
                        }
                    }
                }
            }
            catch(Exception e)
            {
                // Application should still function - if not, tap works anymore, need to find the cause.
                AnalyticsService.TrackException(e, "TALDATRAReportDetailsChartFragment.DetectOverlayTouch: Happened occasionnally during dev");
            }

            return alarms;
        }

        /// <summary>
        /// Shows a long toast; OnCreateView routes the view model's callback here through
        /// RunOnUiThread.
        /// </summary>
        private void DisplayTooManyEventsMessage()
        {
            Toast.MakeText(Context, LocalizationService.Localize("MessageTooManyEvents"), ToastLength.Long).Show();
        }
    }
}
