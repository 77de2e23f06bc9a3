/*
 * Shows the series of a ChartViewModel as a column, line, Pareto or Gantt chart on one
 * DataChartView that is shared by every chart fragment of the application, and lets the user drag
 * a cursor, read values in the legend, see and add comments, and zoom or pan the time axis.
 * OnCreateView builds the view tree and wraps the shared chart in a touch-handling frame,
 * OnActivityCreated binds the activity's view model, and OnResume/OnPause attach and detach the
 * shared chart and its event handlers. Any change in the view model goes through UpdateScreen,
 * which clears all series and axes and rebuilds them with the Draw* and axis helpers. Cursor state
 * (cursorPositionInX, chartWidth, chartLeft, isChartReady, orientationChanged) is shared between
 * the touch handler, the chart's RefreshCompleted event and the tooltip code. After a pan or zoom,
 * a 500 ms debounce timer passes the visible time range to the activity.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using AndroidX.Core.Content;
using AndroidX.Core.View;
using AndroidX.RecyclerView.Widget;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Autofac;
using Infragistics.Controls.Charts;
using Infragistics.Core;
using Newtonsoft.Json;
using JalvoFen.Droid.UserControls;
using JalvoFen.Droid.Utilities;
using JalvoFen.IOC;
using JalvoFen.Interfaces;
using JalvoFen.ServerSchema;
using JalvoFen.ViewModel;
using ChartType = JalvoFen.ViewModel.ChartViewModel.ChartType;
using Color = Infragistics.Core.Graphics.Color;

namespace JalvoFen.Droid.Activities.ReportDetails
{
    /// <summary>
    /// Works only inside ReportDetailsActivity: OnActivityCreated casts Activity to that type and
    /// every navigation, refresh and time-range handler forwards to it.
    /// </summary>
    public class ReportDetailsChartFragment : BaseFragment
    {
        public ReportDetailsChartFragment()
        {
            FragmentName = "ReportDetailsChartView";
        }

        /// <summary>
        /// Subscribes to the view model's PropertyChanged only while the fragment is visible, so
        /// hidden pages of the activity do not rebuild their chart. Each time it becomes visible it
        /// hides the cursor, rebuilds from the current series and makes the waiting indicator match
        /// IsRefreshing. Before OnActivityCreated has set chartViewModel, neither branch does
        /// anything.
        /// </summary>
        public override bool UserVisibleHint
        {
            get { return base.UserVisibleHint; }
            set
            {
                // The base setter runs first so the visibility state is already updated when
                // UpdateScreen runs below.
                base.UserVisibleHint = value;

                if (value && chartViewModel != null)
                {
                    chartViewModel.PropertyChanged += ChartViewModel_PropertyChanged;
                    DimCursor(true);
                    UpdateScreen();
                    if (chartViewModel.IsRefreshing)
                    {
                        waitingIndicator.Show();
                    }
                    else
                    {
                        waitingIndicator.Hide();
                    }
                }
                else
                {
                    // Hiding the indicator here keeps a spinner from staying on a page that no
                    // longer receives the IsRefreshing change that would hide it.
                    if (chartViewModel != null)
                    {
                        chartViewModel.PropertyChanged -= ChartViewModel_PropertyChanged;
                        waitingIndicator.Hide();
                    }
                }
            }
        }

        /// <summary>
        /// Builds the whole view tree, wires every button click, and puts the shared chart, the
        /// cursor line and the tooltip into one touch frame. The returned view is what
        /// OnActivityCreated later reads through View.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // Both formatters come from the IoC container and are used for axis labels, tooltip
            // times and the start/end text views.
            numberFormattingService = IOCManager.Container.Resolve<INumberFormatterService>();
            dateFormatterService = IOCManager.Container.Resolve<IDateFormatterService>();

            // Inflated with a null parent, so layout parameters declared on the layout's root
            // element are not applied.
            var view = inflater.Inflate(Resource.Layout.report_details_chart_fragment, null);
            chartWithAxisLayout = view.FindViewById<RelativeLayout>(Resource.Id.chartWithAxisLayout);

            paretoTimerangeHeader = view.FindViewById<FrameLayout>(Resource.Id.paretoTimerangeHeader);
            // Stays hidden until DrawParetoChart shows it; UpdateScreen hides it again on every
            // rebuild.
            paretoTimerangeHeader.Visibility = ViewStates.Gone;
            paretoTimerangeHeaderText = paretoTimerangeHeader.FindViewById<TextView>(Resource.Id.paretoTimerangeHeaderText);
            paretoTimerangeHeaderText.SetTextSize(ComplexUnitType.Dip, 14f);

            // One DataChartView is created once and reused by every chart fragment. It is kept in
            // JalvoFenApplication.
            if (JalvoFenApplication.DataChart == null)
            {
                // Created once, with the application context so it can outlive this fragment and
                // its activity, and made transparent so the layout behind it shows through.
                JalvoFenApplication.DataChart = new DataChartView(Activity.ApplicationContext);
                JalvoFenApplication.DataChart.SetBackgroundColor(Android.Graphics.Color.Transparent);
            }
            else
            {
                // The chart still sits in the frame of an earlier fragment; detaching it also
                // clears its series and axes so this fragment starts empty.
                RemoveDataChartFromParent();
            }

            dataView = JalvoFenApplication.DataChart;
            // The chart's own crosshair is turned off because the fragment draws its own cursor
            // line and tooltip.
            dataView.CrosshairVisibility = Visibility.Collapsed;
            dataView.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

            chartXAxisStartTimeTextView = view.FindViewById<TextView>(Resource.Id.chartXAxisStartTimeTextView);
            chartXAxisStartTimeTextView.Visibility = ViewStates.Visible;
            chartXAxisEndTimeTextView = view.FindViewById<TextView>(Resource.Id.chartXAxisEndTimeTextView);
            chartXAxisEndTimeTextView.Visibility = ViewStates.Visible;

            scaleImageButton = view.FindViewById<ImageButton>(Resource.Id.chartScaleImageButton);
            scaleImageButton.Click += ScaleImageButtonClick;

            scaleImageButtonLandscape = view.FindViewById<ImageButton>(Resource.Id.scaleImageButtonLandscape);
            scaleImageButtonLandscape.Click += ScaleImageButtonClick;

            timingOrParetoButtonControl = view.FindViewById<ImageButton>(Resource.Id.timingOrParetoButtonControl);
            timingOrParetoButtonControl.Click += SwitchTimingParetoChart;

            timingOrParetoButtonControlLandscape = view.FindViewById<ImageButton>(Resource.Id.timingOrParetoButtonControlLandscape);
            timingOrParetoButtonControlLandscape.Click += SwitchTimingParetoChart;

            timingOrParetoButtonControlText = view.FindViewById<TextView>(Resource.Id.timingOrParetoButtonControlText);
            timingOrParetoButtonControlText.Text = LocalizationService.Localize("ChartSwitchGantt");

            refreshButton = view.FindViewById<ImageButton>(Resource.Id.refreshButton);
            refreshButton.Click += RefreshButtonClick;

            timerangePickerButton = view.FindViewById<ImageButton>(Resource.Id.timerangePickerButton);
            timerangePickerButton.Click += TimerangeButtonClick;

            quickViewNavigationButton = view.FindViewById<ImageButton>(Resource.Id.quickViewNavigationButton);
            quickViewNavigationButton.Click += GoToQuickView;

            gridNavigationButton = view.FindViewById<ImageButton>(Resource.Id.gridNavigationButton);
            gridNavigationButton.Click += GoToGridView;

            backNavigationButton = view.FindViewById<ImageButton>(Resource.Id.chartBackImageButton);
            backNavigationButton.Click += GoBackNavigation;

            backNavigationButtonInParetoHeader = view.FindViewById<ImageButton>(Resource.Id.paretoTimerangeHeaderBackButton);
            backNavigationButtonInParetoHeader.Click += GoBackNavigation;

            navigationPane = view.FindViewById(Resource.Id.navigatetionPane);

            chartArea = view.FindViewById<FrameLayout>(Resource.Id.chartWithAxisArea);
            // ChartFrameLayout surrounds the chart so touches can be taken for the cursor before
            // the chart uses them for zoom and pan.
            chartTouchHandlerFrame = new ChartFrameLayout(Activity);
            chartActivityRootLayout = view.FindViewById<FrameLayout>(Resource.Id.chartActivityRootLayout);
            legendLayout = chartActivityRootLayout.FindViewById(Resource.Id.chartLegendRecyclerView);
            chartTouchHandlerFrame.LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            chartArea.AddView(chartTouchHandlerFrame);

            // Handle touch on DataChart
            chartTouchHandlerFrame.HandleTouch = HandleFrameTouch;
            // InterceptFrameTouch returns isUsingCursor, so once a drag has started on the cursor
            // the frame keeps the rest of the gesture from the chart.
            chartTouchHandlerFrame.InterceptTouch = InterceptFrameTouch;
            // Add DataChart after handling touch as defined
            chartTouchHandlerFrame.AddView(dataView);

            // Setup draggable cursor
            cursorLine = new View(Activity)
            {
                LayoutParameters = new FrameLayout.LayoutParams(DisplayUtil.ConvertFromDipToPixels(Activity, 2), FrameLayout.LayoutParams.MatchParent)
            };
            // The cursor is a 2 dp wide, full-height view; UpdateToolTip moves it by setting its
            // left margin.
            cursorLine.SetBackgroundColor(ColorUtil.ColorFromResource(Context, Resource.Color.cursorActive));
            cursorLine.Animation = AnimationUtils.LoadAnimation(Context, Resource.Animation.fadein);
            chartTouchHandlerFrame.AddView(cursorLine);

            cursorAddButtonLayout = inflater.Inflate(Resource.Layout.add_comment_button, null);
            // The add-comment button goes into the root layout, not the chart frame, so it can be
            // placed below the legend; PositionAddCommentButton sets its margins.
            cursorAddButtonLayout.FindViewById(Resource.Id.addCommentButton).Click += CursorTooltipButton_Click;

            // Setup draggable cursor tooltip
            cursorToolTip = new TextView(Context)
            {
                LayoutParameters = new FrameLayout.LayoutParams(FrameLayout.LayoutParams.WrapContent, FrameLayout.LayoutParams.WrapContent)
            };
            // Padding is in raw pixels, not dp.
            cursorToolTip.SetPadding(5, 5, 5, 5);
            cursorToolTip.SetTextColor(Android.Graphics.Color.White);
            cursorToolTip.SetSingleLine(true);
            cursorToolTip.SetBackgroundResource(Resource.Drawable.bg_cursor_linename_active);
            cursorToolTip.Animation = AnimationUtils.LoadAnimation(Context, Resource.Animation.fadein);
            chartTouchHandlerFrame.AddView(cursorToolTip);

            chartActivityRootLayout.AddView(cursorAddButtonLayout);
            // The cursor starts hidden until a refresh of a zoomable chart centres it or the user
            // touches the chart.
            DimCursor(true);

            waitingIndicator = view.FindViewById<WaitingIndicator>(Resource.Id.waitingIndicator);
            // Comment dots and bubble buttons are drawn into this full-size layer above the chart
            // area; bringing it to the front keeps the buttons tappable over the chart.
            commentLayout = new FrameLayout(Activity) { LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent) };
            chartArea.AddView(commentLayout);
            commentLayout.BringToFront();

            return view;
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            // The cast throws if the fragment is hosted by any other activity.
            reportDetailsActivity = (ReportDetailsActivity)Activity;

            // The navigation pane is only used in landscape; AdjustFragmentBaseOnOrientation
            // toggles it again on later rotations.
            if (reportDetailsActivity.IsPortrait())
            {
                navigationPane.Visibility = ViewStates.Gone;
                ToggleNavigationButtonVisibility(false);
            }

            if (reportDetailsActivity.HideQuickView)
            {
                quickViewNavigationButton.Visibility = ViewStates.Gone;
            }

            // Classic content has no time range to pick, so its picker button is removed.
            if (reportDetailsActivity.ReportDetailsViewModel != null && reportDetailsActivity.ReportDetailsViewModel.ReportMetadata.IsClassicContent)
            {
                timerangePickerButton.Visibility = ViewStates.Gone;
            }

            chartViewModel = reportDetailsActivity.ChartViewModel;
            // Setup is called before NoSelectionText and the series are read below.
            chartViewModel.Setup();

            chartNoSelectionTextView = View.FindViewById<TextView>(Resource.Id.chartNoSelectionTextView);
            chartNoSelectionTextView.Text = chartViewModel.NoSelectionText;

            chartLegendRecyclerView = View.FindViewById<RecyclerView>(Resource.Id.chartLegendRecyclerView);
            reportDetailsChartFragmentLegendAdapter = new ReportDetailsChartFragmentLegendAdapter();
            // Legend toggles come back through SerieToggled, which applies the Pareto
            // single-selection rule and rebuilds the chart.
            reportDetailsChartFragmentLegendAdapter.SerieToggled += ReportDetailsChartFragmentLegendAdapter_SerieToggled;
            chartLegendRecyclerView.SetAdapter(reportDetailsChartFragmentLegendAdapter);

            // Starts with one column; UpdateLegendBasedOnOrientation switches between one and two
            // columns.
            gridLayoutManager = new GridLayoutManager(Context, 1);
            chartLegendRecyclerView.SetLayoutManager(gridLayoutManager);
            // CommentsRefreshed can be raised off the UI thread, so drawing the comments is posted
            // to it.
            chartViewModel.CommentsRefreshed += (s, args) =>
            {
                Activity.RunOnUiThread(() =>
                                       {
                                           DrawComments();
                                       });
            };
        }

        /// <summary>
        /// Turns the cursor's x pixel into a time on the date-time x axis of the first series and
        /// asks the view model to add a comment at that time. It returns without doing anything
        /// unless series 0 is a LineSeries on a CategoryDateTimeXAxis, which is how only iso-time
        /// line and Gantt charts are drawn.
        /// </summary>
        private void CursorTooltipButton_Click(object sender, EventArgs e)
        {

            if (dataView == null || dataView.Series.Count == 0)
            {
                return;
            }

            if (!(dataView.Series[0] is LineSeries))
            {
                return;
            }

            var lineSeries = dataView.Series[0] as LineSeries;

            if (!(lineSeries.XAxis is CategoryDateTimeXAxis))
            {
                return;
            }

            var xAxis = lineSeries.XAxis as CategoryDateTimeXAxis;

            // UnscaleValue maps the pixel back to an axis value, which is then used directly as
            // DateTime ticks.
            var timeInMilliseconds = xAxis.UnscaleValue(cursorPositionInX);

            var kind = DateTimeKind.Utc;

            // Gantt times are built as local time and all other chart types as UTC; UpdateToolTip
            // and UpdateLabelsOnXAxis use the same rule, so a new comment gets the time the
            // tooltip showed.
            if (chartViewModel.ChartStyle == ChartStyle.GanttChart)
            {
                kind = DateTimeKind.Local;
            }

            var time = new DateTime((long)timeInMilliseconds, kind);

            chartViewModel.AddNewComment(time);
        }

        public override void OnDetach()
        {
            base.OnDetach();
            // Lets the view model release what Setup in OnActivityCreated prepared.
            chartViewModel.Cleanup();
        }

        /// <summary>
        /// Attaches the shared chart to this fragment's frame. It first removes the chart from any
        /// parent, since an Android view can have only one parent and adding it while it still has
        /// one throws.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            RemoveDataChartFromParent();
            // These handlers are removed again in OnPause, so only the resumed fragment reacts to
            // refreshes and window changes of the shared chart.
            dataView.RefreshCompleted += DataView_RefreshCompleted;
            dataView.ActualWindowRectChanged += DataView_ActualWindowRectChanged;
            chartTouchHandlerFrame.AddView(JalvoFenApplication.DataChart);
            // Adding the chart put it on top of the frame's children, so the cursor line and
            // tooltip are raised above it again.
            cursorLine.BringToFront();
            cursorToolTip.BringToFront();
            UpdateScreen();
            commentLayout.Visibility = ViewStates.Visible;
        }
        /// <summary>
        /// Undoes OnResume in reverse: hides comments, detaches and clears the shared chart, hides
        /// cursor and spinner, and removes the chart handlers.
        /// </summary>
        public override void OnPause()
        {
            commentLayout.Visibility = ViewStates.Invisible;
            RemoveDataChartFromParent();
            DimCursor(true);
            waitingIndicator.Hide();
            dataView.RefreshCompleted -= DataView_RefreshCompleted;
            dataView.ActualWindowRectChanged -= DataView_ActualWindowRectChanged;

            if (zoomTimer != null)
            {
                // Change(-1, -1) disarms the timer (-1 is Timeout.Infinite), so a pending
                // AfterPanOrZoom does not fire while the fragment is paused; a new timer is
                // created on the next pan or zoom.
                zoomTimer.Change(-1, -1);
                zoomTimer = null;
            }

            base.OnPause();
        }

        public override void OnDestroy()
        {
            // Set first so that PropertyChanged, UpdateScreen, DimCursor, HideLegend and the
            // deferred AfterPanOrZoom callback all return early from now on.
            destroyed = true;
            dataView.RefreshCompleted -= DataView_RefreshCompleted;
            if (chartViewModel != null)
            {
                // Clears the view model's series so the next fragment does not show stale data.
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

            // Each view is disposed and its field set to null, and every button click handler is
            // removed first so the disposed objects keep no reference to this fragment.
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

            if (gridNavigationButton != null)
            {
                gridNavigationButton.Click -= GoToGridView;
                gridNavigationButton.Dispose();
                gridNavigationButton = null;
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
                // The shared chart is taken out of the frame before the frame is disposed, because
                // the chart outlives this fragment and is reused by the next one.
                chartTouchHandlerFrame.RemoveView(dataView);
                chartTouchHandlerFrame.Dispose();
                chartTouchHandlerFrame = null;
            }

            dataView = null;
            reportDetailsActivity = null;
            base.OnDestroy();
        }

        /// <summary>
        /// Runs on rotation. Dimming with false only unfocuses the cursor on zoomable charts; there
        /// orientationChanged asks the next RefreshCompleted to move the cursor proportionally into
        /// the new viewport. The scale, timing/Pareto and navigation controls are redone for the
        /// new orientation.
        /// </summary>
        protected override void AdjustFragmentBaseOnOrientation(Configuration newConfig)
        {
            DimCursor(false);
            UpdateScaleControls();
            UpdateTimingOrParetoControls();
            if (chartViewModel.IsChartZoomable())
            {
                orientationChanged = true;
            }

            if (reportDetailsActivity.IsPortrait())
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
        /// True when the two values differ by less than the precision; with the default 0.00001,
        /// 0.333331 and 0.33333 count as equal, while 0.3334 and 0.33333 do not.
        /// </summary>
        private static bool DoubleEqualsWithinPrecisionThreshold(double num1, double num2, double precision = 0.00001)
        {
            return Math.Abs(num2 - num1) < precision;
        }

        /// <summary>
        /// Called each time the chart finishes drawing. The first refresh after DrawChart (which
        /// clears isChartReady) of a zoomable chart centres the cursor and shows the add-comment
        /// button; after a rotation the cursor is moved proportionally instead. Then the comment
        /// markers are removed and either redrawn from cached comments or refreshed, in which case
        /// CommentsRefreshed redraws them.
        /// </summary>
        private void DataView_RefreshCompleted(object sender, EventArgs e)
        {
            if (!isChartReady && chartViewModel != null && chartViewModel.IsChartZoomable())
            {
                ShowCursorCentered();
                cursorAddButtonLayout.Visibility = ViewStates.Visible;
                isChartReady = true;
            }
            else if (orientationChanged)
            {
                CalculateNewCursorPosition();
                UpdateToolTip(false);

                orientationChanged = false;
            }

            if (!chartViewModel.CanHaveComments())
            {
                // Checked after the cursor code above has made the button visible, so charts that
                // cannot have comments never show it.
                cursorAddButtonLayout.Visibility = ViewStates.Gone;
            }

            // Marker positions are pixel positions from the previous layout, so they are cleared
            // before any redraw.
            commentLayout.RemoveAllViews();
            if (chartViewModel.CommentsMustBeRefreshed)
            {
                chartViewModel.RefreshTagComments();
            }
            else
            {
                DrawComments();
            }
        }


        #region UI helper functions

        /// <summary>
        /// Returns true to take the gesture from the chart while the cursor is being dragged.
        /// </summary>
        private bool InterceptFrameTouch(MotionEvent ev)
        {
            return isUsingCursor;
        }

        /// <summary>
        /// A touch counts as hitting the cursor when it is within 40 dp on either side of the line;
        /// for example at 3x density that is 120 px.
        /// </summary>
        private bool IsTouchingCursor(MotionEvent.PointerCoords coords)
        {
            var cursorSensitivity = DisplayUtil.ConvertFromDipToPixels(Context, 40);
            return Math.Abs(coords.X - cursorLine.GetX()) < cursorSensitivity;
        }

        /// <summary>
        /// Handles the touch frame's events. Lifting the finger, a button release or a second
        /// finger ends a cursor drag and gives zoom back to zoomable charts. A single finger going
        /// down starts a drag only when no refresh or zoom is running, and moves then follow the
        /// finger.
        /// </summary>
        private void HandleFrameTouch(MotionEvent ev)
        {
            var coords = new MotionEvent.PointerCoords();
            ev.GetPointerCoords(0, coords);
            if (ev.Action == MotionEventActions.Up || ev.Action == MotionEventActions.ButtonRelease || ev.PointerCount > 1)
            {
                isUsingCursor = false;
                // On a zoomable chart the cursor stays visible but unfocused after release; on
                // other charts it stays as it is.
                var isZoomable = chartViewModel.IsChartZoomable();
                if (isZoomable)
                {
                    DimCursor(false);
                }

                if (!chartViewModel.IsRefreshing && !chartViewModel.IsZooming)
                {
                    // Zoom is not re-enabled while a refresh or zoom load runs; the IsRefreshing
                    // and IsZooming handlers turn it back on when they end.
                    dataView.IsHorizontalZoomEnabled = isZoomable;
                }
            }
            else if ((ev.Action == MotionEventActions.Down || ev.Action == MotionEventActions.Down || ev.Action == MotionEventActions.PointerDown) && ev.PointerCount == 1)
            {
                // On a zoomable chart only a touch near the line grabs the cursor, so other
                // touches still pan and zoom; on a non-zoomable chart a touch anywhere grabs it.
                isUsingCursor = !chartViewModel.IsRefreshing && !chartViewModel.IsZooming && (IsTouchingCursor(coords) || !chartViewModel.IsChartZoomable());
                if (isUsingCursor)
                {
                    // Horizontal zoom is switched off during the drag so the chart does not pan
                    // under the finger.
                    dataView.IsHorizontalZoomEnabled = false;
                    MoveCursor(coords, true);
                    AnalyticsService.TrackEvent($"ChartCursorTouched{(reportDetailsActivity.IsPortrait() ? "Portrait" : "Landscape")}");
                }
            }
            else if (ev.Action == MotionEventActions.Move && ev.PointerCount == 1 && isUsingCursor)
            {
                MoveCursor(coords, true);
            }
        }

        /// <summary>
        /// Redraws the cursor, tooltip and legend for cursorPositionInX. A position outside the
        /// viewport hides the cursor on non-zoomable charts and is clamped to the nearest edge on
        /// zoomable ones. Each series is asked for its item under the cursor: date-time line series
        /// give the time as tooltip text and their value in effect at that time, category series
        /// give their value and series 0's label. The tooltip is then centred on the cursor but
        /// kept inside the viewport.
        /// </summary>
        private void UpdateToolTip(bool isMoving)
        {
            double newX = cursorPositionInX;
            string tooltipText = string.Empty;
            if (newX < dataView.ViewportRect.Left || newX > dataView.ViewportRect.Right)
            {
                if (!chartViewModel.IsChartZoomable())
                {
                    DimCursor(true);
                    return;
                }
            }

            SetCursorVisibility(true);
            if (newX < dataView.ViewportRect.Left)
            {
                newX = dataView.ViewportRect.Left;
            }

            if (newX > dataView.ViewportRect.Right)
            {
                newX = dataView.ViewportRect.Right;
            }

            var position = new Infragistics.Core.Point(newX, 0);
            // The clamped newX is used for the lookup, so on a zoomable chart a cursor left beyond
            // the edge reads the edge value.
            for (int i = 0; i < dataView.Series.Count; i++)
            {
                var serie = dataView.Series[i];
                var item = serie.GetItemFromSeriesPixel(position);
                var chartIsoDataPoint = item as ChartIsoDataPoint;
                var chartDataPoint = item as ChartDataPoint;
                var lineSeries = serie as LineSeries;
                // The range band drawn beside a line has no LineSeries type, and category series
                // return ChartDataPoint items, so each series takes at most one of the two
                // branches.
                if (chartIsoDataPoint != null && lineSeries != null)
                {
                    var xAxis = lineSeries.XAxis as CategoryDateTimeXAxis;
                    if (xAxis != null)
                    {
                        var timeInMilliseconds = xAxis.UnscaleValue(newX);

						if (lineSeries.ItemsSource is ChartIsoDataSource itemSource)
						{
							// Replaces the item the chart picked with the last point whose
							// timestamp ticks are at or before the cursor time, so the legend
							// shows the value in effect at the cursor. Before the first point this
							// gives null and WriteLegend leaves that series' legend unchanged.
							chartIsoDataPoint = itemSource.LastOrDefault(p => p.Timestamp.Ticks <= timeInMilliseconds);

							var kind = DateTimeKind.Utc;
							if (chartViewModel.ChartStyle == ChartStyle.GanttChart)
							{
								kind = DateTimeKind.Local;
							}
							var time = new DateTime((long)timeInMilliseconds, kind);

							tooltipText = dateFormatterService.GetFormattedDateTime(time);
							WriteLegend(serie, chartIsoDataPoint);
						}
                    }
                }
                else if (chartDataPoint != null && !(serie is RangeAreaSeries))
                {
                    WriteLegend(serie, chartDataPoint);
                    var firstItem =
                        dataView.Series[0].GetItemFromSeriesPixel(position) as ChartDataPoint;
                    // The label always comes from series 0, so all category series show the same
                    // category text.
                    tooltipText = firstItem != null ? firstItem.Label : string.Empty;

                }

            }

            // Pushes the legend values written above into the legend adapter.
            UpdateLegend();

            cursorToolTip.Text = tooltipText;

            SetCursorFocus(isMoving);

            // Measuring with unspecified constraints gives the tooltip's natural width for the new
            // text, which the margin calculation below needs.
            cursorToolTip.Measure(0, 0);
            var halfTextBoxWidth = cursorToolTip.MeasuredWidth / 2;

            int toolTipMargin;

            // Example with a viewport from 0 to 1000 px and a 200 px tooltip (half 100): a cursor
            // at 50 gives margin 0, at 950 gives 800, and at 500 gives 400, centring the tooltip
            // on the cursor.
            if (newX <= dataView.ViewportRect.Left + halfTextBoxWidth)
            {
                toolTipMargin = (int)dataView.ViewportRect.Left;
            }
            else if (newX >= dataView.ViewportRect.Right - halfTextBoxWidth)
            {
                toolTipMargin = (int)(dataView.ViewportRect.Right - cursorToolTip.MeasuredWidth);
            }
            else
            {
                toolTipMargin = (int)newX - halfTextBoxWidth;
            }

            // Keeps the whole cursor line inside the viewport when it sits at the right edge.
            if ((newX + cursorLine.Width) > dataView.ViewportRect.Right)
            {
                newX = dataView.ViewportRect.Right - cursorLine.Width;
            }

            PositionAddCommentButton(newX, halfTextBoxWidth, toolTipMargin);

            (cursorToolTip.LayoutParameters as FrameLayout.LayoutParams).LeftMargin = toolTipMargin;
            (cursorLine.LayoutParameters as FrameLayout.LayoutParams).LeftMargin = (int)newX;
        }

        /// <summary>
        /// Places the add-comment button just right of the tooltip, at the tooltip's left margin
        /// plus its full width plus 5 dp. In portrait, when the cursor is within half the tooltip
        /// width plus 20 dp of the right edge, the button is mirrored with ScaleX -1 and placed at
        /// the tooltip's left margin so it stays on screen. Its top is 20 dp above the bottom of
        /// the legend. The cursorPositionInX parameter hides the field of the same name.
        /// </summary>
        private void PositionAddCommentButton(double cursorPositionInX, int halfTextBoxWidth, int toolTipLeftMargin)
        {
            var additionalX = 2 * halfTextBoxWidth + DisplayUtil.ConvertFromDipToPixels(Activity, 5);
            cursorAddButtonLayout.ScaleX = 1;
            if (reportDetailsActivity.IsPortrait() && cursorPositionInX >= dataView.ViewportRect.Right - halfTextBoxWidth - DisplayUtil.ConvertFromDipToPixels(Activity, 20))
            {
                additionalX = 0;
                cursorAddButtonLayout.ScaleX = -1;
            }
            (cursorAddButtonLayout.LayoutParameters as FrameLayout.LayoutParams).TopMargin = legendLayout.Bottom - DisplayUtil.ConvertFromDipToPixels(Activity, 20);
            (cursorAddButtonLayout.LayoutParameters as FrameLayout.LayoutParams).LeftMargin = toolTipLeftMargin + additionalX;
        }

        /// <summary>
        /// Entry point for both finger moves and CalculateNewCursorPosition. With no series on the
        /// chart the cursor is left where it is; a missing chart is reported to analytics instead
        /// of throwing.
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
            // isUserTouch decides whether the cursor is drawn focused or faded after the update.
            UpdateToolTip(isUserTouch);
        }

        /// <summary>
        /// A focused cursor has the active colours and a fully opaque add-comment button, with the
        /// chart frame in front so drags reach it. An unfocused cursor turns inactive, its button
        /// fades out over one second after a two second delay, and the comment layer comes to the
        /// front so comment buttons can be tapped. Cancelling the running animation first stops an
        /// earlier fade from hiding the button during a new drag.
        /// </summary>
        private void SetCursorFocus(bool isFocused)
        {
            if (isFocused)
            {
                cursorAddButtonLayout.Animate().Cancel();
                cursorAddButtonLayout.Alpha = 1;
                cursorLine.SetBackgroundColor(ColorUtil.ColorFromResource(Context, Resource.Color.cursorActive));
                cursorToolTip.SetBackgroundResource(Resource.Drawable.bg_cursor_linename_active);
                chartTouchHandlerFrame.BringToFront();
            }
            else
            {
                cursorLine.SetBackgroundColor(ColorUtil.ColorFromResource(Context, Resource.Color.cursorInactive));
                cursorToolTip.SetBackgroundResource(Resource.Drawable.bg_cursor_linename_inactive);
                cursorAddButtonLayout.Animate().SetStartDelay(2000).SetDuration(1000).Alpha(0);
                commentLayout.BringToFront();
            }

            // Elevation keeps the tooltip and line above the other children while focused and
            // below them otherwise.
            int elevation = isFocused ? 1 : -1;
            ViewCompat.SetElevation(cursorToolTip, elevation);
            ViewCompat.SetElevation(cursorLine, elevation);
        }



        /// <summary>
        /// Runs on every change of the chart's visible window. It updates the start/end time labels
        /// at once and then debounces: each change re-arms a 500 ms one-shot timer, so
        /// AfterPanOrZoom runs only after the window has been still for 500 ms. Changes during a
        /// zoom or refresh, and the two windows SetWindowPositionAndScale sets (1/3 and 1/3 for
        /// zoomable, 0 and 1 for full), are ignored so a rebuild does not look like a user zoom.
        /// </summary>
        private void DataView_ActualWindowRectChanged(object sender, Infragistics.Controls.RectChangedEventArgs e)
        {
            startOffsetX = e.NewRect.Left;
            zoomScale = e.NewRect.Width;

            UpdateLabelsOnXAxis();

            if (chartViewModel.IsZooming || chartViewModel.IsRefreshing ||
                (DoubleEqualsWithinPrecisionThreshold(dataView.ActualWindowPositionHorizontal, 0.33333) && DoubleEqualsWithinPrecisionThreshold(dataView.ActualWindowScaleHorizontal, 0.33333)) ||
                (DoubleEqualsWithinPrecisionThreshold(dataView.ActualWindowPositionHorizontal, 0.0) && DoubleEqualsWithinPrecisionThreshold(dataView.ActualWindowScaleHorizontal, 1.0)))
            {
                return;
            }

            if (zoomTimer == null)
            {
                // Created lazily; OnPause disarms it and drops the reference.
                zoomTimer = new Timer(AfterPanOrZoom, null, 500, Timeout.Infinite);
            }

            zoomOrPanStarted = true;
            zoomTimer.Change(500, Timeout.Infinite);
        }

        /// <summary>
        /// Reads the times at the left and right edges of the viewport from the date-time x axis of
        /// series 0 and shows them in the start/end text views. The same values are kept in
        /// startTime and endTime for AfterPanOrZoom. Charts without such an axis (column, category
        /// line, Pareto) keep the labels DrawChart set.
        /// </summary>
        private void UpdateLabelsOnXAxis()
        {
            if (dataView == null || dataView.Series.Count == 0)
            {
                return;
            }

            if (!(dataView.Series[0] is LineSeries))
            {
                return;
            }

            var lineSeries = dataView.Series[0] as LineSeries;

            if (!(lineSeries.XAxis is CategoryDateTimeXAxis))
            {
                return;
            }

            var xAxis = lineSeries.XAxis as CategoryDateTimeXAxis;

            var startPos = dataView.ViewportRect.Left;
            var endPos = dataView.ViewportRect.Left + dataView.ViewportRect.Width;
            var startUnixTime = xAxis.UnscaleValue(startPos);
            var endUnixTime = xAxis.UnscaleValue(endPos);

            // A zero from UnscaleValue leaves the labels and the stored range unchanged.
            if (startUnixTime == 0 || endUnixTime == 0)
            {
                return;
            }

			var kind = DateTimeKind.Utc;
			if (chartViewModel.ChartStyle == ChartStyle.GanttChart)
			{
				kind = DateTimeKind.Local;
			}

            startTime = new DateTime((long)startUnixTime, kind);
            endTime = new DateTime((long)endUnixTime, kind);

            chartXAxisStartTimeTextView.Text = dateFormatterService.GetFormattedDateTime(startTime);
            chartXAxisEndTimeTextView.Text = dateFormatterService.GetFormattedDateTime(endTime);
        }

        /// <summary>
        /// Runs on a thread-pool thread when the debounce timer fires. It clears zoomOrPanStarted
        /// so one gesture is reported once, then switches to the UI thread and hands the last
        /// stored time range to the activity. Zoom stays off until IsRefreshing or IsZooming turns
        /// false or the user lifts a finger.
        /// </summary>
        private void AfterPanOrZoom(object state)
        {
            if (!zoomOrPanStarted)
            {
                return;
            }

            zoomOrPanStarted = false;

            // A local copy is taken because OnDestroy can set the field to null before the posted
            // code runs.
            var activity = reportDetailsActivity;
            if (activity == null)
            {
                return;
            }

            activity.RunOnUiThread(() =>
            {
                // Checked again on the UI thread because the fragment may have been destroyed
                // between the timer firing and this code running.
                if (destroyed || dataView == null)
                {
                    return;
                }

                dataView.IsHorizontalZoomEnabled = false;
                activity.AfterPanOrZoom(startTime, endTime);
            });
        }

        /// <summary>
        /// This and the next four click handlers each record an analytics event (except the
        /// time-range one) and hand the action to the host activity.
        /// </summary>
        private void GoBackNavigation(object sender, EventArgs e)
        {
            AnalyticsService.TrackEvent("ChartNavigateBackLandscape");
            reportDetailsActivity.GoBackAction();
        }

        private void GoToGridView(object sender, EventArgs e)
        {
            AnalyticsService.TrackEvent("ChartShowGridLandscape");
            reportDetailsActivity.SelectGridTabAction();
        }

        private void GoToQuickView(object sender, EventArgs e)
        {
            AnalyticsService.TrackEvent("ChartShowQuickViewLandscape");
            reportDetailsActivity.SelectQuickViewTabAction();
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
        /// Sizes the legend list to its rows at 27 dp each: one column in portrait, two in
        /// landscape. Five series give 5 × 27 = 135 dp in portrait and ceil(5 / 2) × 27 = 81 dp in
        /// landscape. The no-selection text is switched to its orientation variant at the same
        /// time.
        /// </summary>
        private void UpdateLegendBasedOnOrientation()
        {
            int newHeight = -1;
            int heightOfElement = 27;
            if (Resources.Configuration.Orientation == Android.Content.Res.Orientation.Portrait)
            {
                chartNoSelectionTextView.Text = chartViewModel.NoSelectionText;
                gridLayoutManager.SpanCount = 1;
                newHeight = chartViewModel.Series.Count * heightOfElement;
            }
            else
            {
                chartNoSelectionTextView.Text = chartViewModel.NoSelectionTextLandscape;
                gridLayoutManager.SpanCount = 2;
                newHeight = (int)(Math.Ceiling(chartViewModel.Series.Count / 2.0) * heightOfElement);
            }

            // The dp height is turned into pixels, and RequestLayout is needed for the new height
            // to take effect.
            chartLegendRecyclerView.LayoutParameters.Height = DisplayUtil.ConvertFromDipToPixels(Context, newHeight);
            View.RequestLayout();
        }

        /// <summary>
        /// Detaches the shared chart from whatever frame holds it and clears its series, axes and
        /// the y-axis label handler, so the next fragment that attaches it starts empty. Nothing is
        /// cleared when the chart has no parent. In this code the chart is only ever added to a
        /// ChartFrameLayout, which is why the parent is cast to FrameLayout.
        /// </summary>
        private void RemoveDataChartFromParent()
        {
            JalvoFenApplication.DataChart.RefreshCompleted -= DataView_RefreshCompleted;
            if (JalvoFenApplication.DataChart != null && JalvoFenApplication.DataChart.Parent != null)
            {
                (JalvoFenApplication.DataChart.Parent as FrameLayout).RemoveView(JalvoFenApplication.DataChart);

                // The handler is removed so the shared axis object no longer calls back into this
                // fragment.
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

        /// <summary>
        /// Called when a legend entry is toggled. In Pareto charts only one series may be on, so
        /// turning one on turns all others off; turning one off changes nothing else. The chart is
        /// then rebuilt and the cursor hidden because the old values no longer apply.
        /// </summary>
        private void ReportDetailsChartFragmentLegendAdapter_SerieToggled(object sender, int position)
        {
            // Only one serie can be active at a time
            if (chartViewModel.ChartStyle == ChartStyle.ParetoCoAnalysis && chartViewModel.Series.ElementAt(position).IsToggledOn)
            {
                for (int i = 0; i < chartViewModel.Series.Count(); i++)
                {
                    if (i != position)
                    {
                        chartViewModel.Series.ElementAt(i).IsToggledOn = false;
                    }
                }
            }

            UpdateScreen();
            DimCursor(true);
        }

        /// <summary>
        /// Reacts to view model changes, all on the UI thread: a new series list or chart type
        /// rebuilds the chart, the refresh and zoom flags show or hide the spinner and switch
        /// horizontal zoom, and a change to Pareto or Gantt relabels the timing/Pareto switch. It
        /// only receives events while the fragment is visible, see UserVisibleHint.
        /// </summary>
        private void ChartViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (destroyed)
            {
                return;
            }

            Activity.RunOnUiThread(() =>
            {
                if (e.PropertyName == nameof(chartViewModel.Series))
                {
                    DimCursor(true);
                    UpdateScreen();
                }
                else if (e.PropertyName == nameof(chartViewModel.CurrentActiveChartType))
                {
                    DimCursor(true);
                    UpdateScreen();
                }
                else if (e.PropertyName == nameof(chartViewModel.IsRefreshing) && chartViewModel.IsRefreshing)
                {
                    waitingIndicator.Show();
                    DimCursor(true);
                    // Zoom is off during a refresh so the user cannot start a new pan on data that
                    // is being replaced.
                    dataView.IsHorizontalZoomEnabled = false;
                }
                else if (e.PropertyName == nameof(chartViewModel.IsRefreshing) && !chartViewModel.IsRefreshing)
                {
                    waitingIndicator.Hide();
                    if (chartViewModel.IsChartZoomable())
                    {
                        dataView.IsHorizontalZoomEnabled = true;
                    }
                }
                else if (e.PropertyName == nameof(chartViewModel.IsZooming) && chartViewModel.IsZooming)
                {
                    waitingIndicator.Show();
                    DimCursor(true);
                }
                else if (e.PropertyName == nameof(chartViewModel.IsZooming) && !chartViewModel.IsZooming)
                {
                    waitingIndicator.Hide();
                    if (chartViewModel.IsChartZoomable())
                    {
                        dataView.IsHorizontalZoomEnabled = true;
                    }

                    // A matching down and up at the centre of the viewport, with the current
                    // uptime as both down and event time, are sent straight to the chart to make
                    // it redraw. They are dispatched to the chart itself, so the surrounding
                    // frame's cursor handlers do not see them.
                    var downTime = SystemClock.UptimeMillis();
                    var eventTime = downTime;

                    // Force redraw of chart
                    var down = MotionEvent.Obtain(downTime, eventTime, MotionEventActions.Down, (float)dataView.ViewportRect.Width / 2, (float)dataView.ViewportRect.Height / 2, 0);
                    var up = MotionEvent.Obtain(downTime, eventTime, MotionEventActions.Up, (float)dataView.ViewportRect.Width / 2, (float)dataView.ViewportRect.Height / 2, 0);
                    dataView.DispatchTouchEvent(down);
                    dataView.DispatchTouchEvent(up);
                }
                else if (e.PropertyName == nameof(chartViewModel.ChartStyle))
                {
                    if (chartViewModel.ChartStyle == ChartStyle.ParetoCoAnalysis || chartViewModel.ChartStyle == ChartStyle.GanttChart)
                    {
                        ChangeToggleParetoTimingButtonImage();
                    }
                }
            });
        }

        /// <summary>
        /// Clears and rebuilds the whole chart from the view model. removingAxes is set while
        /// series and axes are cleared so Vertical_FormatLabel ignores label calls during teardown,
        /// and the shared y axis is dropped so AddVerticalAxis creates a new one. With no series
        /// the chart is hidden and the no-selection text shown instead; the scale and timing/Pareto
        /// buttons are always updated afterwards.
        /// </summary>
        private void UpdateScreen()
        {
            if (destroyed)
            {
                return;
            }

            UpdateLegend();
            removingAxes = true;
            dataView.Series.Clear();
            dataView.Axes.Clear();

            if (oneScaleChartYAxis != null)
            {
                oneScaleChartYAxis.FormatLabel -= Vertical_FormatLabel;
                oneScaleChartYAxis = null;
            }
            removingAxes = false;

            paretoTimerangeHeader.Visibility = ViewStates.Gone;
            // In landscape the back button shown depends on the chart style, since Pareto charts
            // put it in their header.
            if (!reportDetailsActivity.IsPortrait())
            {
                ToggleNavigationButtonVisibility(true);
            }

            if (chartViewModel.Series.Any())
            {
                chartWithAxisLayout.Visibility = ViewStates.Visible;
                chartNoSelectionTextView.Visibility = ViewStates.Invisible;
                DrawChart();
            }
            else
            {
                chartWithAxisLayout.Visibility = ViewStates.Invisible;
                chartNoSelectionTextView.Visibility = ViewStates.Visible;
            }

            UpdateScaleControls();
            UpdateTimingOrParetoControls();
        }

        /// <summary>
        /// The timing/Pareto switch is only offered for Pareto and Gantt charts that have series.
        /// Portrait uses the button with its caption; landscape uses only the landscape button.
        /// </summary>
        private void UpdateTimingOrParetoControls()
        {
            if (chartViewModel.Series.Any() && (chartViewModel.ChartStyle == ChartStyle.ParetoCoAnalysis || chartViewModel.ChartStyle == ChartStyle.GanttChart))
            {
                if (reportDetailsActivity.IsPortrait())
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
        /// Shows the scale toggle in the current orientation's place only when the view model
        /// allows it. The icon is the single-scale one while MultiScale is active and the
        /// multi-scale one for any other type.
        /// </summary>
        private void UpdateScaleControls()
        {
            var viewStatus = chartViewModel.MultiscaleButtonIsVisible ? ViewStates.Visible : ViewStates.Gone;

            if (reportDetailsActivity.IsPortrait())
            {
                scaleImageButton.Visibility = viewStatus;
            }
            else
            {
                scaleImageButton.Visibility = ViewStates.Gone;
                scaleImageButtonLandscape.Visibility = viewStatus;
            }

            if (chartViewModel.CurrentActiveChartType == ChartType.MultiScale)
            {
                scaleImageButton.SetImageResource(Resource.Drawable.icon_scale_singlescale);
                scaleImageButtonLandscape.SetImageResource(Resource.Drawable.icon_scale_singlescale);
            }
            else
            {
                scaleImageButton.SetImageResource(Resource.Drawable.icon_scale_multiscale);
                scaleImageButtonLandscape.SetImageResource(Resource.Drawable.icon_scale_multiscale);
            }
        }

        #endregion

        #region Chart Building

        /// <summary>
        /// Draws the current series for the view model's chart style; styles other than the four
        /// listed add no series. The window is set before the series so a rebuilt zoomable chart
        /// opens on the middle third of its axis. Classic content labels the x axis with series 0's
        /// first and last XLongValue; other content uses the content start and end times.
        /// </summary>
        private void DrawChart()
        {
            var hasZoom = chartViewModel.IsChartZoomable();
            SetWindowPositionAndScale(hasZoom);

            if (chartViewModel.Series.Count > 0)
            {
                // Zoom stays off while a zoom load is running, even on zoomable charts.
                dataView.IsHorizontalZoomEnabled = !chartViewModel.IsZooming && hasZoom;

                switch (chartViewModel.ChartStyle)
                {
                    case ChartStyle.Histogram:
                        DrawColumnChart();
                        break;
                    case ChartStyle.Trend:
                        DrawLineChart();
                        break;
                    case ChartStyle.ParetoCoAnalysis:
                        DrawParetoChart();
                        break;
                    case ChartStyle.GanttChart:
                        DrawTimingDiagram();
                        break;
                }

                if (chartViewModel.Series[0].Values.Count > 0)
                {
                    var firstPoint = chartViewModel.Series[0].Values.First();
                    var lastPoint = chartViewModel.Series[0].Values.Last();
                    if (chartViewModel.IsClassicContent)
                    {
                        chartXAxisStartTimeTextView.Text = firstPoint.XLongValue;
                        chartXAxisEndTimeTextView.Text = lastPoint.XLongValue;
                    }
                    else
                    {
                        chartXAxisStartTimeTextView.Text = dateFormatterService.GetFormattedDateTime(chartViewModel.ContentStartTime);
                        chartXAxisEndTimeTextView.Text = dateFormatterService.GetFormattedDateTime(chartViewModel.ContentEndTime);
                    }
                }

                // Cleared so the next RefreshCompleted centres the cursor again on a zoomable
                // chart.
                isChartReady = false;


            }
        }

        /// <summary>
        /// Puts the cursor in the middle of the viewport: left 40 and width 600 give 40 + 300 =
        /// 340. The viewport width and left are stored as the reference CalculateNewCursorPosition
        /// scales from after a rotation.
        /// </summary>
        private void ShowCursorCentered()
        {
            var viewportWidth = dataView.ViewportRect.Width;
            cursorPositionInX = viewportWidth / 2 + dataView.ViewportRect.Left; ;
            chartWidth = viewportWidth;
            chartLeft = dataView.ViewportRect.Left;
            UpdateToolTip(false);
            SetCursorVisibility(true);
        }

        /// <summary>
        /// Keeps the cursor at the same relative position when the viewport changes size. With an
        /// old viewport at 40 and 600 wide and the cursor at 340, a new viewport at 60 and 1000
        /// wide gives (340 − 40) × 1000 / 600 + 60 = 560. The new viewport then becomes the
        /// reference for the next change.
        /// </summary>
        private void CalculateNewCursorPosition()
        {
            var calculatedXPosition = (cursorPositionInX - chartLeft) * dataView.ViewportRect.Width / (chartWidth) + dataView.ViewportRect.Left;
            var coords = new MotionEvent.PointerCoords() { X = (float)calculatedXPosition };
            MoveCursor(coords, false);
            chartWidth = dataView.ViewportRect.Width;
            chartLeft = dataView.ViewportRect.Left;
        }

        /// <summary>
        /// Writes a point's formatted value into the legend of the model series whose ID equals the
        /// chart series' Name. Names with a suffix ("MinMax", "percentage") match no ID, so band
        /// and cumulative lines never write a legend. In Gantt charts only points whose value
        /// truncates to 999 are written; others leave the legend as it is.
        /// </summary>
        private void WriteLegend(Series serie, ChartDataPoint dataPoint)
        {
            if (dataPoint == null)
            {
                return;
            }

            var modelSerie = chartViewModel.Series.FirstOrDefault(s => s.ID.ToString(CultureInfo.InvariantCulture) == serie.Name);
            if (chartViewModel.ChartStyle == ChartStyle.GanttChart)
            {
                if (modelSerie != null && (int)dataPoint.Value == 999)
                {
                    modelSerie.LegendValue = dataPoint.FormattedValue;
                }
                return;
            }

            if (modelSerie != null)
            {
                modelSerie.LegendValue = dataPoint.FormattedValue;
            }
        }

        /// <summary>
        /// Empties every legend value and refreshes the legend; called whenever the cursor is
        /// hidden so no stale values stay on screen.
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
        /// With false on a zoomable chart the cursor only goes out of focus and stays where it is.
        /// In every other case it is hidden completely, the legend values are cleared and the
        /// add-comment button removed.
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
            var newVisibility = visible ? ViewStates.Visible : ViewStates.Gone;
            cursorLine.Visibility = newVisibility;
            cursorToolTip.Visibility = newVisibility;
        }

        /// <summary>
        /// A zoomable chart opens showing the middle third of its x axis, otherwise the whole axis.
        /// Together with GetAxisMinValue/GetAxisMaxValue, which make date-time axes three times the
        /// content span, the first view of a zoomable chart covers exactly the content range.
        /// DataView_ActualWindowRectChanged treats these two windows as non-user changes.
        /// </summary>
        private void SetWindowPositionAndScale(bool isZoomable)
        {
            dataView.WindowPositionHorizontal = isZoomable ? 1.0 / 3 : 0.0;
            dataView.WindowScaleHorizontal = isZoomable ? 1.0 / 3 : 1.0;
        }

        #region Special Chart Types (Pareto, GanttChart)

        /// <summary>
        /// Draws the first toggled series as a Pareto chart: columns on a category axis with
        /// visible labels and a black cumulative percentage line on a 0–100 axis on the right. The
        /// time labels under the chart are hidden and the content time range is shown in the Pareto
        /// header instead. With no series toggled on, only the header is shown.
        /// </summary>
        private void DrawParetoChart()
        {
            Infragistics.Controls.Charts.CategoryAxisBase xAxis = null;

            chartXAxisStartTimeTextView.Visibility = ViewStates.Gone;
            chartXAxisEndTimeTextView.Visibility = ViewStates.Gone;
            var toggledSerie = chartViewModel.Series.FirstOrDefault(x => x.IsToggledOn);

            if (toggledSerie != null)
            {
                var chartParetoDatasource = new ChartParetoDataSource(toggledSerie);

                if (xAxis == null)
                {
                    // The category axis is built from the same data source as the cumulative line
                    // so the columns and the line share categories.
                    xAxis = SetupParetoCategoryXAxis(chartParetoDatasource);
                }

                var secondAxis = AddPercentageVerticalAxis(toggledSerie.ID);

                DrawParetoColumnChart(chartParetoDatasource, xAxis);

                var cumulativeSeries = dataView.Series;

                var lineSeries = new LineSeries { XAxis = xAxis, YAxis = secondAxis };
                lineSeries.Brush = new Infragistics.Core.Graphics.SolidColorBrush { Color = Infragistics.Core.Graphics.Color.FromArgb(255, 0, 0, 0) };
                lineSeries.MarkerType = MarkerType.None;
                // The line reads each point's PercentageCumulative value against the percentage
                // axis, not the column axis.
                lineSeries.ValueMemberPath = "PercentageCumulative";
                lineSeries.ItemsSource = chartParetoDatasource;
                lineSeries.Name = toggledSerie.ID.ToString(CultureInfo.InvariantCulture) + "percentage";
                cumulativeSeries.Add(lineSeries);
            }

            paretoTimerangeHeaderText.Text = $"{dateFormatterService.GetFormattedDateTime(chartViewModel.ContentStartTime)} - {dateFormatterService.GetFormattedDateTime(chartViewModel.ContentEndTime)}";
            paretoTimerangeHeader.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Draws a Gantt chart: every timing series of each toggled ParetoSerie becomes a 12-thick
        /// horizontal band at its own y level on the shared 0–25 axis. Model series are walked in
        /// reverse order, and every series with a StateId other than 999 gets the next level from a
        /// counter starting at 1, with all its non-NaN values set to that level so the line runs
        /// flat. The cast requires every model series of a Gantt chart to be a ParetoSerie.
        /// </summary>
        private void DrawTimingDiagram()
        {
            chartXAxisStartTimeTextView.Visibility = ViewStates.Visible;
            chartXAxisEndTimeTextView.Visibility = ViewStates.Visible;
            var timingSeriesIdCounter = 1;

            for (int i = chartViewModel.Series.Count - 1; i >= 0; i--)
            {
                var modelSerie = chartViewModel.Series[i];
                if (!modelSerie.IsToggledOn)
                {
                    continue;
                }

                foreach (var timingSerie in (modelSerie as ParetoSerie).TimingSeries)
                {
                    // Timing series with StateId 999 keep their id and values and do not advance
                    // the counter: states A, 999, B get levels 1, 999 and 2.
                    if (timingSerie.StateId != 999)
                    {
                        timingSerie.StateId = timingSeriesIdCounter;
                        timingSerie.Values.ForEach((x) =>
                        {
                            if (!double.IsNaN(x.YValue))
                            {
                                x.YValue = timingSeriesIdCounter;
                            }
                        });
                    }

                    var chartDataPoints = new ChartIsoDataSource(timingSerie);

                    // Each timing series gets its own date-time x axis with the extended content
                    // range, so series with different timestamps still line up in time.
                    var xAxis = SetupDateTimeXAxisForTimingSeries(chartDataPoints, timingSeriesIdCounter);

                    // The post-increment here is the only place the counter advances, after the
                    // level has been used above.
                    var yAxis = AddVerticalAxisForTimingChart(timingSerie.StateId == 999 ? timingSerie.StateId.ToString() : timingSeriesIdCounter++.ToString());
                    var yaxisCollection = dataView.Series;

                    var series = new LineSeries { XAxis = xAxis, YAxis = yAxis };
                    series.Brush = new Infragistics.Core.Graphics.SolidColorBrush { Color = GetColorFromString(modelSerie.ColorCode) };
                    series.Thickness = 12;
                    series.MarkerType = MarkerType.None;
                    series.ValueMemberPath = "Value";
                    series.ItemsSource = chartDataPoints;
                    // Named with the model series ID so WriteLegend and DrawComments can find the
                    // model series again.
                    series.Name = modelSerie.ID.ToString(CultureInfo.InvariantCulture);
                    yaxisCollection.Add(series);
                }
            }

            // Necessary for gantt diagramm
            if (oneScaleChartYAxis != null)
            {
                // Caps the y range by the number of model series: 3 series give 25 − 2 × 2 = 21.
                // The count includes series that are toggled off.
                oneScaleChartYAxis.MaximumValue = 25 - (chartViewModel.Series.Count - 1) * 2;
            }
        }

        #endregion

        /// <summary>
        /// Draws each toggled series as a line, on its own hidden y axis in multi-scale mode or on
        /// the shared labelled axis otherwise. Series with iso timestamps share one date-time x
        /// axis built from the first drawn series' points; other series share a category axis. Each
        /// series ID must parse as an int, otherwise int.Parse throws.
        /// </summary>
        private void DrawLineChart()
        {
            Infragistics.Controls.Charts.CategoryAxisBase xAxis = null;

            foreach (var modelSerie in chartViewModel.Series)
            {
                if (!modelSerie.IsToggledOn)
                {
                    continue;
                }

                var yAxis = AddVerticalAxis(int.Parse(modelSerie.ID));

                if (chartViewModel.HasIsoTimeOnXAxis)
                {
                    var chartDataPoints = new ChartIsoDataSource(modelSerie);

                    if (xAxis == null)
                    {
                        xAxis = SetupDateTimeXAxis(chartDataPoints);
                    }
                    var lineSeriesCollection = dataView.Series;

                    var lineSeries = new LineSeries { XAxis = xAxis, YAxis = yAxis };
                    lineSeries.Brush = new Infragistics.Core.Graphics.SolidColorBrush { Color = GetColorFromString(modelSerie.ColorCode) };
                    lineSeries.MarkerType = MarkerType.None;
                    lineSeries.ValueMemberPath = "Value";
                    lineSeries.ItemsSource = chartDataPoints;
                    lineSeries.Name = modelSerie.ID.ToString(CultureInfo.InvariantCulture);
                    lineSeriesCollection.Add(lineSeries);


                    // A faint min/max band is added only when the view model allows it and at
                    // least one point of the series has a min or max value that is not NaN.
                    if (chartViewModel.ShouldShowMinMaxSeries() && modelSerie.Values.FirstOrDefault(c => !double.IsNaN(c.YMinValue) || !double.IsNaN(c.YMaxValue)) != null)
                    {
                        var color = GetColorFromString(modelSerie.ColorCode);
                        // Same colour as the line but with alpha 30 out of 255, so the band shows
                        // the line through it.
                        color = Color.FromArgb(30, color.R, color.G, color.B);
                        var lineSeriesCollection1 = dataView.Series;
                        var lineSeries1 = new RangeAreaSeries();
                        lineSeries1.XAxis = xAxis;
                        lineSeries1.YAxis = yAxis;
                        lineSeries1.Brush = new Infragistics.Core.Graphics.SolidColorBrush { Color = color };
                        lineSeries1.MarkerBrush = new Infragistics.Core.Graphics.SolidColorBrush { Color = color };
                        lineSeries1.MarkerType = MarkerType.None;
                        lineSeries1.Outline = new Infragistics.Core.Graphics.SolidColorBrush { Color = color };
                        lineSeries1.HighMemberPath = "MaxValue";
                        lineSeries1.LowMemberPath = "MinValue";
                        lineSeries1.ItemsSource = chartDataPoints;
                        // The "MinMax" suffix keeps the band from matching the model series ID, so
                        // it writes no legend value and gets no comment markers.
                        lineSeries1.Name = modelSerie.ID.ToString(CultureInfo.InvariantCulture) + "MinMax";
                        lineSeriesCollection1.Add(lineSeries1);
                    }
                }
                else
                {
                    var chartDataPoints = new ChartDataSource(modelSerie);
                    if (xAxis == null)
                    {
                        xAxis = SetupCategoryXAxis(chartDataPoints);
                    }
                    var lineSeriesCollection = dataView.Series;

                    var lineSeries = new LineSeries { XAxis = xAxis, YAxis = yAxis };
                    lineSeries.Brush = new Infragistics.Core.Graphics.SolidColorBrush { Color = GetColorFromString(modelSerie.ColorCode) };
                    lineSeries.MarkerType = MarkerType.None;
                    lineSeries.ValueMemberPath = "Value";
                    lineSeries.ItemsSource = chartDataPoints;
                    lineSeries.Name = modelSerie.ID.ToString(CultureInfo.InvariantCulture);
                    lineSeriesCollection.Add(lineSeries);
                }
            }
        }

        /// <summary>
        /// Places a marker for each comment of each toggled series on the series' date-time line.
        /// The x position comes from the comment time; the y position is the line's value at that
        /// time, interpolated between the nearest non-NaN points. Each marker is a small dot plus a
        /// bubble button that opens the comment; only series whose data source has iso timestamps
        /// get markers. Any exception is caught and reported, so a failure leaves the markers drawn
        /// so far.
        /// </summary>
        private void DrawComments()
        {
            try
            {
                commentLayout.RemoveAllViews();
                foreach (var modelSerie in chartViewModel.Series)
                {
                    if (!modelSerie.IsToggledOn)
                    {
                        continue;
                    }

                    foreach (var model in
                        dataView.Series.Where(s => s.Name == modelSerie.ID.ToString(CultureInfo.InvariantCulture)))
                    {
                        var serie = model as LineSeries;
                        if (serie == null)
                        {
                            continue;
                        }

                        var dataSource = serie.ItemsSource as ChartIsoDataSource;
                        if (dataSource == null || modelSerie.Comments == null)
                        {
                            continue;
                        }

                        foreach (var comment in modelSerie.Comments)
                        {
                            // Stores the series short name on the comment so it travels with the
                            // serialised comment to OpenComment.
                            comment.TagDisplayName = modelSerie.ShortDisplayName;
                            var commentTimeFrameTicks = comment.Time.Ticks;

                            // Nearest points at or before and at or after the comment time,
                            // skipping NaN gaps so a marker lands on a drawn part of the line.
                            var point1 = dataSource.LastOrDefault(p => p.Timestamp.Ticks <= commentTimeFrameTicks && !double.IsNaN(p.Value));
                            var point2 = dataSource.FirstOrDefault(p => p.Timestamp.Ticks >= commentTimeFrameTicks && !double.IsNaN(p.Value));
                            if (point1 == null && point2 == null)
                            {
                                // Comments on a series with no non-NaN point get no marker.
                                continue;
                            }

                            var xPosition = serie.XAxis.ScaleValue(commentTimeFrameTicks);
                            double value = 0;

                            if (point1 != null && point2 != null && point2.Timestamp.Ticks != point1.Timestamp.Ticks) // Interpolate
                            {
                                // Linear interpolation between the neighbouring non-NaN points by
                                // tick distance. Example: point1 = 10 at tick 100 and point2 = 20
                                // at tick 200 give 15 for a comment at tick 150. If both points
                                // share the comment's tick, point2's value is used instead.
                                value = (point1.Value * (point2.Timestamp.Ticks - commentTimeFrameTicks) + point2.Value * (commentTimeFrameTicks - point1.Timestamp.Ticks)) / (point2.Timestamp.Ticks - point1.Timestamp.Ticks);
                            }
                            else if (point2 == null)
                            {
                                // Comment after the last non-NaN point: the marker takes that
                                // point's value.
                                value = point1.Value;
                            }
                            else
                            {
                                // point2 is not null here: either the comment is before the first
                                // point, or both neighbours have the comment's tick.
                                value = point2.Value;
                            }

                            var yPosition = serie.YAxis.ScaleValue(value);

                            DrawCommentBubble(xPosition, yPosition);

                            // The button is the 20 dp bubble plus 3 dp of border on each side, 26
                            // dp square. By default it is drawn above and to the right of the
                            // point, with the bubble's tail on the point.
                            var dotDimension = DisplayUtil.ConvertFromDipToPixels(Activity, 20);
                            var borderSpace = DisplayUtil.ConvertFromDipToPixels(Activity, 3);
                            var button = new ImageButton(Context);
                            button.LayoutParameters = new FrameLayout.LayoutParams(dotDimension + 2 * borderSpace, dotDimension + 2 * borderSpace);

                            (button.LayoutParameters as FrameLayout.LayoutParams).LeftMargin = (int)xPosition - borderSpace;
                            (button.LayoutParameters as FrameLayout.LayoutParams).TopMargin = (int)yPosition - (dotDimension + borderSpace);

                            // Near the top the bubble is flipped to hang below the point, near the
                            // right edge it is flipped to point left, and the diagonal image is
                            // used when both apply; each case has its own image so the tail still
                            // points at the line.
                            if ((button.LayoutParameters as FrameLayout.LayoutParams).TopMargin <= 0 &&
                                (button.LayoutParameters as FrameLayout.LayoutParams).LeftMargin + dotDimension >= dataView.Width)
                            {
                                (button.LayoutParameters as FrameLayout.LayoutParams).TopMargin = (int)yPosition - borderSpace;
                                (button.LayoutParameters as FrameLayout.LayoutParams).LeftMargin = (int)xPosition - dotDimension;
                                button.SetImageResource(Resource.Drawable.btn_bubble_diagoanal);
                            }
                            else if ((button.LayoutParameters as FrameLayout.LayoutParams).TopMargin <= 0)
                            {
                                (button.LayoutParameters as FrameLayout.LayoutParams).TopMargin = (int)yPosition - borderSpace;
                                button.SetImageResource(Resource.Drawable.btn_bubble_down);
                            }
                            else if ((button.LayoutParameters as FrameLayout.LayoutParams).LeftMargin + dotDimension >= dataView.Width)
                            {
                                (button.LayoutParameters as FrameLayout.LayoutParams).LeftMargin = (int)xPosition - dotDimension;
                                button.SetImageResource(Resource.Drawable.btn_bubble_left);
                            }
                            else
                            {
                                button.SetImageResource(Resource.Drawable.btn_bubble_up);
                            }

                            button.SetPadding(borderSpace, borderSpace, borderSpace, borderSpace);
                            // The comment is stored on the button as JSON so CommentClick can
                            // rebuild it without keeping a reference to the model object.
                            button.Tag = JsonConvert.SerializeObject(comment);
                            button.Click += CommentClick;
                            button.SetBackgroundColor(Android.Graphics.Color.Transparent);

                            commentLayout.AddView(button);

                            button.BringToFront();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AnalyticsService.TrackException(ex, $"{nameof(ReportDetailsChartFragment)}:{nameof(DrawComments)}");
            }
        }

        /// <summary>
        /// Draws a 5 dp dot in the cursor colour centred on the comment's point on the line. The
        /// half size uses integer division, so at 15 px the dot starts 7 px left of and above the
        /// point.
        /// </summary>
        private void DrawCommentBubble(double xPosition, double yPosition)
        {
            var bubbleDimension = DisplayUtil.ConvertFromDipToPixels(Activity, 5);

            var bubble = new GradientDrawable();
            bubble.SetShape(ShapeType.Oval);
            bubble.SetCornerRadii(new float[] { 2, 2, 2, 2 });
            bubble.SetBounds(0, 0, bubbleDimension, bubbleDimension);
            bubble.SetColor(ContextCompat.GetColor(Activity, Resource.Color.cursorActive));

            var bubbleView = new ImageView(Activity);
            bubbleView.SetBackgroundDrawable(bubble);
            bubbleView.LayoutParameters = new FrameLayout.LayoutParams(bubbleDimension, bubbleDimension);

            (bubbleView.LayoutParameters as FrameLayout.LayoutParams).LeftMargin = (int)(xPosition - bubbleDimension / 2);
            (bubbleView.LayoutParameters as FrameLayout.LayoutParams).TopMargin = (int)(yPosition - bubbleDimension / 2);

            commentLayout.AddView(bubbleView);
            bubbleView.BringToFront();
        }

        private void CommentClick(object sender, EventArgs e)
        {
            // Rebuilds the comment from the JSON put into the button's Tag in DrawComments.
            var comment = JsonConvert.DeserializeObject<Comment>((sender as ImageButton).Tag.ToString());
            chartViewModel.OpenComment(comment);
        }

        /// <summary>
        /// Draws the columns of a Pareto chart for the first toggled series, with y limits computed
        /// as for a single-scale column chart. The dataSource parameter is not used: a new
        /// ChartParetoDataSource is built from the decorated series. The column axis gets the
        /// series' axis title, and column outlines are fully transparent.
        /// </summary>
        private void DrawParetoColumnChart(ChartParetoDataSource dataSource, CategoryAxisBase xAxis)
        {
            var seriesListForSingleScale = ChartViewModel.ComputeAxisLimitForSingleScaleColumnDisplay(chartViewModel.Series);

            var toggledSerie = seriesListForSingleScale.FirstOrDefault(x => x.DecoratedSerie.IsToggledOn);

            if (toggledSerie != null)
            {
                var chartParetoDatasource = new ChartParetoDataSource(toggledSerie.DecoratedSerie);

                var series = new ColumnSeries {XAxis = xAxis, YAxis = AddVerticalAxis(toggledSerie)};
                series.Brush = new Infragistics.Core.Graphics.SolidColorBrush { Color = GetColorFromString(toggledSerie.DecoratedSerie.ColorCode) };
                series.MarkerType = MarkerType.None;
                series.ValueMemberPath = "Value";
                series.ItemsSource = chartParetoDatasource;
                series.Name = toggledSerie.DecoratedSerie.ID.ToString(CultureInfo.InvariantCulture);
                series.Outline = new Infragistics.Core.Graphics.SolidColorBrush { Color = Infragistics.Core.Graphics.Color.FromArgb(0, 0, 0, 0) };

                series.YAxis.Title = toggledSerie.DecoratedSerie.AxisTitle;
                dataView.Series.Add(series);
            }
        }

        /// <summary>
        /// Draws each toggled series as columns on one category x axis built from the first drawn
        /// series. Multi-scale mode first finds the largest ratio between positive and negative
        /// values over all series and gives each series its own y limits from it; single-scale mode
        /// computes shared limits. Any other chart type leaves the list empty and draws nothing.
        /// </summary>
        private void DrawColumnChart()
        {
            var seriesListForAxis = new List<SerieWithDisplayDataDecorator>();
            Infragistics.Controls.Charts.CategoryAxisBase xAxis;
            if (chartViewModel.CurrentActiveChartType == ChartType.MultiScale)
            {
                var greatestRatio = ChartViewModel.FindGreatestRatioBetweenPositiveAndNegativeValues(chartViewModel.Series);
                seriesListForAxis = ChartViewModel.ComputeAxisLimitForMultiScaleDisplay(chartViewModel.Series, greatestRatio);
            }
            else if (chartViewModel.CurrentActiveChartType == ChartType.SingleScale)
            {
                seriesListForAxis = ChartViewModel.ComputeAxisLimitForSingleScaleColumnDisplay(chartViewModel.Series);
            }
            // First xAxis we see is the one unless we have y-axis multi-scaling
            xAxis = null;

            foreach (var serieWithData in seriesListForAxis)
            {
                if (serieWithData.DecoratedSerie.IsToggledOn)
                {
                    var chartDataPoints = new ChartDataSource(serieWithData.DecoratedSerie);
                    if (xAxis == null)
                    {
                        xAxis = SetupCategoryXAxis(chartDataPoints);
                    }
                    var yaxisCollection = dataView.Series;

                    var series = new ColumnSeries { XAxis = xAxis, YAxis = AddVerticalAxis(serieWithData) };
                    series.Brush = new Infragistics.Core.Graphics.SolidColorBrush { Color = GetColorFromString(serieWithData.DecoratedSerie.ColorCode) };
                    series.MarkerType = MarkerType.None;
                    series.ValueMemberPath = "Value";
                    series.ItemsSource = chartDataPoints;
                    series.Name = serieWithData.DecoratedSerie.ID.ToString(CultureInfo.InvariantCulture);
                    series.Outline = new Infragistics.Core.Graphics.SolidColorBrush { Color = Infragistics.Core.Graphics.Color.FromArgb(0, 0, 0, 0) };
                    yaxisCollection.Add(series);
                }
            }
        }

        /// <summary>
        /// Does nothing until OnActivityCreated has created the adapter; after that it pushes the
        /// current series into the legend and resizes the list.
        /// </summary>
        private void UpdateLegend()
        {
            if (reportDetailsChartFragmentLegendAdapter == null)
            {
                return;
            }

            reportDetailsChartFragmentLegendAdapter.Update(chartViewModel.Series);
            UpdateLegendBasedOnOrientation();
        }

        #endregion
        #region Axes configuration

        /// <summary>
        /// Category axis for Pareto charts: a label per category, read from each point's Label,
        /// drawn at 45° in an 80 px band, and no major grid lines.
        /// </summary>
        private CategoryAxisBase SetupParetoCategoryXAxis(List<ChartParetoDataPoint> dataSource)
        {
            var axisBrush = new Infragistics.Core.Graphics.SolidColorBrush { Color = Infragistics.Core.Graphics.Color.FromArgb(255, 0, 0, 0) };
            var xAxis = new CategoryXAxis
            {
                Name = "xAxis",
                MajorStrokeThickness = 0,
                ItemsSource = dataSource,
                LabelVisibility = Visibility.Visible,
                Stroke = axisBrush,
                Label = "Label",
                LabelAngle = 45,
                LabelExtent = 80
            };
            dataView.Axes.Add(xAxis);

            return xAxis;
        }

        /// <summary>
        /// Labels stay collapsed because the fragment shows the range in its own start and end text
        /// views; grid lines are 0.1 thick.
        /// </summary>
        private CategoryAxisBase SetupCategoryXAxis(List<ChartDataPoint> dataSource)
        {
            var axisBrush = new Infragistics.Core.Graphics.SolidColorBrush { Color = Infragistics.Core.Graphics.Color.FromArgb(255, 0, 0, 0) };
            var xAxis = new CategoryXAxis
            {
                Name = "xAxis",
                MajorStrokeThickness = 0.1,
                ItemsSource = dataSource,
                LabelVisibility = Visibility.Collapsed,
                Stroke = axisBrush
            };
            dataView.Axes.Add(xAxis);

            return xAxis;
        }

        /// <summary>
        /// Same as SetupDateTimeXAxis but always with the extended content range, and named with id
        /// so each timing series gets its own axis.
        /// </summary>
        private CategoryAxisBase SetupDateTimeXAxisForTimingSeries(List<ChartIsoDataPoint> dataSource, int id)
        {
            var axisBrush = new Infragistics.Core.Graphics.SolidColorBrush { Color = Infragistics.Core.Graphics.Color.FromArgb(255, 0, 0, 0) };
            var xAxis = new CategoryDateTimeXAxis
            {
                Name = "xAxis" + id,
                DisplayType = TimeAxisDisplayType.Discrete,
                MajorStrokeThickness = 0,
                ItemsSource = dataSource,
                MinimumValue = GetAxisMinValue(),
                MaximumValue = GetAxisMaxValue(),
                LabelVisibility = Visibility.Collapsed,
                DateTimeMemberPath = "Timestamp",
                Stroke = axisBrush
            };
            dataView.Axes.Add(xAxis);

            return xAxis;
        }

        /// <summary>
        /// Starts the axis one content span before the content start; with GetAxisMaxValue the axis
        /// covers three spans. Content from 10:00 to 12:00 gives an axis from 08:00 to 14:00. Trend
        /// charts convert the value to UTC; other styles keep its kind, matching the local times
        /// used for Gantt charts.
        /// </summary>
        DateTime GetAxisMinValue()
        {
            var diffInTime = chartViewModel.ContentEndTime.Subtract(chartViewModel.ContentStartTime);
            var startTime = chartViewModel.ContentStartTime.Subtract(diffInTime);
            return chartViewModel.ChartStyle == ChartStyle.Trend ? startTime.ToUniversalTime() : startTime;
        }

        /// <summary>
        /// Ends the axis one content span after the content end; see GetAxisMinValue.
        /// </summary>
        DateTime GetAxisMaxValue()
        {
            var diffInTime = chartViewModel.ContentEndTime.Subtract(chartViewModel.ContentStartTime);
            var endTime = chartViewModel.ContentEndTime.Add(diffInTime);
            return chartViewModel.ChartStyle == ChartStyle.Trend ? endTime.ToUniversalTime() : endTime;
        }

        /// <summary>
        /// Date-time x axis for trend lines. Non-classic content gets the extended range so the
        /// initial window covers the content range; classic content uses the range of the data
        /// itself.
        /// </summary>
        private CategoryAxisBase SetupDateTimeXAxis(List<ChartIsoDataPoint> dataSource)
        {
            var axisBrush = new Infragistics.Core.Graphics.SolidColorBrush { Color = Infragistics.Core.Graphics.Color.FromArgb(255, 0, 0, 0) };
            var xAxis = new CategoryDateTimeXAxis
            {
                Name = "xAxis",
                DisplayType = TimeAxisDisplayType.Discrete,
                MajorStrokeThickness = 0,
                ItemsSource = dataSource,
                LabelVisibility = Visibility.Collapsed,
                DateTimeMemberPath = "Timestamp",
                Stroke = axisBrush
            };
            if (!chartViewModel.IsClassicContent)
            {
                xAxis.MinimumValue = GetAxisMinValue();
                xAxis.MaximumValue = GetAxisMaxValue();
            }
            dataView.Axes.Add(xAxis);

            return xAxis;
        }

        /// <summary>
        /// Creates or reuses the y axis for a decorated series and sets its precomputed limits; in
        /// single-scale mode the shared axis takes the limits of the last series set here.
        /// </summary>
        private NumericYAxis AddVerticalAxis(SerieWithDisplayDataDecorator decoratedSerie)
        {
            var yAxis = AddVerticalAxis(int.Parse(decoratedSerie.DecoratedSerie.ID));
            yAxis.MaximumValue = decoratedSerie.MaxYValueToDisplay;
            yAxis.MinimumValue = decoratedSerie.MinYValueToDisplay;
            return yAxis;
        }

        /// <summary>
        /// Creates the 0–100 axis labelled % on the right for the Pareto cumulative line. It is
        /// kept in percentageChartYAxis and labelled through Vertical_FormatLabel like the main
        /// axis.
        /// </summary>
        private NumericYAxis AddPercentageVerticalAxis(string serieId)
        {
            var axisBrush = new Infragistics.Core.Graphics.SolidColorBrush { Color = Infragistics.Core.Graphics.Color.FromArgb(255, 0, 0, 0) };
            percentageChartYAxis = new NumericYAxis
            {
                Name = "yAxis_Cumulative",
                LabelVisibility = Visibility.Visible,
                MajorStrokeThickness = 0,
                LabelShowFirstLabel = true,
                LabelAngle = 0,
                Title = "%",
                LabelLocation = AxisLabelsLocation.OutsideRight,
                LabelHorizontalAlignment = HorizontalAlignment.Center,
                Stroke = axisBrush,
                LabelTextColor = axisBrush
            };
            percentageChartYAxis.SetLabelFontSize(ComplexUnitType.Dip, 13);
            percentageChartYAxis.FormatLabel += Vertical_FormatLabel;
            dataView.Axes.Add(percentageChartYAxis);

            var yAxis = percentageChartYAxis;
            yAxis.MinimumValue = 0;
            yAxis.MaximumValue = 100;

            return yAxis;
        }

        /// <summary>
        /// In multi-scale mode every series gets a new unlabelled y axis named after its ID.
        /// Otherwise all series share one labelled axis, created on first use after UpdateScreen
        /// dropped the previous one.
        /// </summary>
        private NumericYAxis AddVerticalAxis(int serieId)
        {
            var axisBrush = new Infragistics.Core.Graphics.SolidColorBrush { Color = Infragistics.Core.Graphics.Color.FromArgb(255, 0, 0, 0) };
            NumericYAxis yAxis = null;
            if (chartViewModel.CurrentActiveChartType == ChartType.MultiScale)
            {
                var yAxisSeparate = new NumericYAxis
                {
                    Name = serieId + "_yAxis",
                    LabelVisibility = Visibility.Collapsed,
                    MajorStrokeThickness = 0,
                    Stroke = axisBrush
                };

                yAxis = yAxisSeparate;
                dataView.Axes.Add(yAxis);
            }
            else
            {
                if (oneScaleChartYAxis == null)
                {
                    oneScaleChartYAxis = new NumericYAxis
                    {
                        Name = "yAxis",
                        LabelVisibility = Visibility.Visible,
                        MajorStrokeThickness = 0,
                        LabelShowFirstLabel = true,
                        LabelAngle = 0,
                        LabelHorizontalAlignment = HorizontalAlignment.Center,
                        Stroke = axisBrush,
                        LabelTextColor = axisBrush
                    };

                    oneScaleChartYAxis.SetLabelFontSize(ComplexUnitType.Dip, 13);
                    oneScaleChartYAxis.FormatLabel += Vertical_FormatLabel;
                    dataView.Axes.Add(oneScaleChartYAxis);
                }

                yAxis = oneScaleChartYAxis;
            }

            return yAxis;
        }

        /// <summary>
        /// Returns the shared Gantt y axis, creating it with a 0–25 range and a label at every
        /// whole number, which Vertical_FormatLabel turns into state names. The serieId argument
        /// only matters to callers; an axis made earlier in the same rebuild is reused as it is.
        /// </summary>
        private NumericYAxis AddVerticalAxisForTimingChart(string serieId)
        {
            var axisBrush = new Infragistics.Core.Graphics.SolidColorBrush { Color = Infragistics.Core.Graphics.Color.FromArgb(255, 0, 0, 0) };

            if (oneScaleChartYAxis == null)
            {
                oneScaleChartYAxis = new NumericYAxis
                {
                    Name = "yAxis",
                    LabelVisibility = Visibility.Visible,
                    MajorStrokeThickness = 0,
                    LabelShowFirstLabel = true,
                    LabelAngle = 0,
                    LabelHorizontalAlignment = HorizontalAlignment.Center,
                    Stroke = axisBrush,
                    Interval = 1,
                    LabelTextColor = axisBrush
                };

                oneScaleChartYAxis.SetLabelFontSize(ComplexUnitType.Dip, 13);
                oneScaleChartYAxis.MinimumValue = 0;
                oneScaleChartYAxis.MaximumValue = 25;

                oneScaleChartYAxis.FormatLabel += Vertical_FormatLabel;
                dataView.Axes.Add(oneScaleChartYAxis);
            }

            return oneScaleChartYAxis;
        }

        /// <summary>
        /// Sets the text of each y-axis label. It does nothing while UpdateScreen is clearing axes.
        /// In Gantt charts the value is the level given in DrawTimingDiagram, and the label is the
        /// name of the toggled series' state with that StateId. Other charts format the number with
        /// the number formatter service.
        /// </summary>
        private void Vertical_FormatLabel(object sender, AxisFormatLabelEventArgs e)
        {
            if (removingAxes)
            {
                return;
            }

            double number = (double)e.Item;

            if (chartViewModel.ChartStyle == ChartStyle.GanttChart)
            {
                // must draw state text
                var modelSerie = chartViewModel.Series.FirstOrDefault(x => x.IsToggledOn && (x as ParetoSerie).TimingSeries.Exists(y => y.StateId == number));
                var stateName = modelSerie is ParetoSerie ps ? ps.TimingSeries.FirstOrDefault(x => x.StateId == number)?.StateName.ToString() : string.Empty;
                // Names longer than 10 characters are cut to 10 plus "...": "Maintenance" becomes
                // "Maintenan...".
                if (stateName?.Length > 10)
                {
                    stateName = stateName.Substring(0, 10) + "...";
                }

                e.Label = stateName;
            }
            else
            {
                e.Label = numberFormattingService.FormatNumber(number);
            }

        }

        #endregion

        #region Open new Activity events

        /// <summary>
        /// Only toggles the chart type in the view model; the rebuild follows from the
        /// CurrentActiveChartType change in ChartViewModel_PropertyChanged.
        /// </summary>
        private void ScaleImageButtonClick(object sender, EventArgs e)
        {
            AnalyticsService.TrackEvent("ChartToggleScaleType");
            chartViewModel.ToggleChartType();
        }

        /// <summary>
        /// Switches between the Pareto and Gantt views. The chart is cleared and the spinner shown
        /// before awaiting the view model, which loads the other diagram. When the result is not
        /// Success the spinner is still hidden and a long toast with the offline text is shown.
        /// </summary>
        private async void SwitchTimingParetoChart(object sender, EventArgs e)
        {
            Activity.RunOnUiThread(() => {
                waitingIndicator.Show();
                DimCursor(false);
                dataView.Series.Clear();
                dataView.Axes.Clear();
            });
            var status = await chartViewModel.ToggleBetweenStateDiagrams();

            Activity.RunOnUiThread(() =>
            {
                waitingIndicator.Hide();
                if (status != JalvoFen.Services.DataAccessState.Success)
                {
                    var text = LocalizationService.Localize("DialogDataNotAvailableOfflineText");
                    Android.Widget.Toast.MakeText(Activity, text, ToastLength.Long).Show();
                }
            });

        }

        /// <summary>
        /// The caption names the view the button switches to: Pareto shows the Gantt text, any
        /// other style the Pareto text.
        /// </summary>
        private void ChangeToggleParetoTimingButtonImage()
        {
            if (chartViewModel.ChartStyle == ChartStyle.ParetoCoAnalysis)
            {
                timingOrParetoButtonControlText.Text = LocalizationService.Localize("ChartSwitchGantt");
            }
            else
            {
                timingOrParetoButtonControlText.Text = LocalizationService.Localize("ChartSwitchPareto");
            }
        }

        /// <summary>
        /// Shows at most one back button: in a Pareto chart with series the one in the Pareto
        /// header, otherwise the normal one; false hides both.
        /// </summary>
        private void ToggleNavigationButtonVisibility(bool visible)
        {
            if (visible)
            {
                if (chartViewModel?.ChartStyle == ChartStyle.ParetoCoAnalysis && chartViewModel.Series.Any())
                {
                    backNavigationButtonInParetoHeader.Visibility = ViewStates.Visible;
                    backNavigationButton.Visibility = ViewStates.Gone;
                }
                else
                {
                    backNavigationButton.Visibility = ViewStates.Visible;
                    backNavigationButtonInParetoHeader.Visibility = ViewStates.Gone;
                }
            }
            else
            {
                backNavigationButton.Visibility = ViewStates.Gone;
                backNavigationButtonInParetoHeader.Visibility = ViewStates.Gone;
            }
        }

        #endregion

        /// <summary>
        /// Parses a colour string with System.Drawing.ColorConverter, which accepts names such as
        /// "Red" and hex forms such as "#FF0000", and copies its alpha, red, green and blue into
        /// the chart library's colour type.
        /// </summary>
        private static Color GetColorFromString(string colorCode)
        {
            var netColor = (System.Drawing.Color)new System.Drawing.ColorConverter().ConvertFromString(colorCode);
            return Color.FromArgb((byte)netColor.A, netColor.R, netColor.G, netColor.B);
        }



        #region Member variables

        /// <summary>
        /// The shared chart, the same object as the application's DataChart while this fragment is
        /// alive; OnDestroy sets it to null.
        /// </summary>
        private DataChartView dataView;
        private RelativeLayout chartWithAxisLayout;
        private ChartViewModel chartViewModel;
        private TextView chartNoSelectionTextView;
        private TextView chartXAxisStartTimeTextView;
        private TextView chartXAxisEndTimeTextView;
        private INumberFormatterService numberFormattingService;
        private IDateFormatterService dateFormatterService;
        private ImageButton scaleImageButton;
        /// <summary>
        /// The shared y axis of single-scale and Gantt charts, created lazily by AddVerticalAxis or
        /// AddVerticalAxisForTimingChart and dropped on each rebuild and detach.
        /// </summary>
        private NumericYAxis oneScaleChartYAxis;
        private NumericYAxis percentageChartYAxis;
        private ImageButton scaleImageButtonLandscape;
        private ImageButton timingOrParetoButtonControl;
        private ImageButton timingOrParetoButtonControlLandscape;
        private TextView timingOrParetoButtonControlText;
        private RecyclerView chartLegendRecyclerView;
        private ReportDetailsChartFragmentLegendAdapter reportDetailsChartFragmentLegendAdapter;
        private double zoomScale = 1;
        /// <summary>
        /// Starts as true so axis label requests are ignored until the first UpdateScreen has
        /// cleared and rebuilt the axes.
        /// </summary>
        private bool removingAxes = true;
        private TextView cursorToolTip;
        private View cursorAddButtonLayout;
        private View cursorLine;
        private double startOffsetX;
        /// <summary>
        /// Set by each window change and cleared by AfterPanOrZoom, so a timer firing without a new
        /// change does nothing.
        /// </summary>
        private bool zoomOrPanStarted;
        /// <summary>
        /// True while the user drags the cursor; also decides whether the touch frame intercepts
        /// the gesture.
        /// </summary>
        private bool isUsingCursor;
        /// <summary>
        /// Cursor x in chart pixels; set by touches, ShowCursorCentered and
        /// CalculateNewCursorPosition.
        /// </summary>
        private double cursorPositionInX;
        /// <summary>
        /// Viewport width and left when the cursor was last placed, used to scale its position
        /// after a rotation.
        /// </summary>
        private double chartWidth;
        private double chartLeft;
        /// <summary>
        /// False from DrawChart until the first RefreshCompleted of a zoomable chart has centred
        /// the cursor.
        /// </summary>
        private bool isChartReady;
        private bool orientationChanged;
        private Timer zoomTimer;
        /// <summary>
        /// Visible time range from UpdateLabelsOnXAxis, passed to the activity after a pan or zoom.
        /// </summary>
        private DateTime startTime;
        private DateTime endTime;
        private WaitingIndicator waitingIndicator;
        private ChartFrameLayout chartTouchHandlerFrame;
        private FrameLayout chartActivityRootLayout;
        private View legendLayout;
        private FrameLayout chartArea;
        /// <summary>
        /// Set at the start of OnDestroy; checked by callbacks that can still arrive afterwards.
        /// </summary>
        private bool destroyed;
        private GridLayoutManager gridLayoutManager;
        private ImageButton refreshButton;
        private ImageButton timerangePickerButton;
        private ImageButton quickViewNavigationButton;
        private ImageButton gridNavigationButton;
        private ImageButton backNavigationButton;
        private ImageButton backNavigationButtonInParetoHeader;
        private View navigationPane;
        private View paretoTimerangeHeader;
        private TextView paretoTimerangeHeaderText;
        private ReportDetailsActivity reportDetailsActivity;
        /// <summary>
        /// Layer above the chart for comment dots and buttons; hidden while paused and cleared
        /// before each redraw.
        /// </summary>
        private FrameLayout commentLayout;

        #endregion
    }
}
