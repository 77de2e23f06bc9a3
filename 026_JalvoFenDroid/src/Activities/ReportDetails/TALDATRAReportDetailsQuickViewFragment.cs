/*
 * Shows a report's quick-view tab: a list of tags with a header row holding the title and
 * last-updated text, a blank footer, pull-to-refresh, landscape-only navigation buttons and a
 * long-press popup offering tag info or delete. OnCreateView builds the views, creates the view
 * model and subscribes to its PropertyChanged. OnActivityCreated then captures the host activity
 * and attaches the adapter, and click handlers that use reportDetailsActivity or quickViewAdapter
 * rely on that order. View-model changes are moved onto the UI thread to drive the refresh
 * spinner, the header and row redraws. Because of the header row, a list position p maps to tag
 * index p - 1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using AndroidX.SwipeRefreshLayout.Widget;
using Android.Views;
using Android.Widget;
using JalvoFen.Droid.Activities.ReportDetails.TALDATRA;
using JalvoFen.Droid.Utilities;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.Utilities;
using JalvoFen.ViewModel;
using JalvoFen.ViewModel.TALDATRA;
using Android.Views.Animations;
using Google.Android.Material.FloatingActionButton;
using JalvoFen.Droid.UserControls;
using GalaSoft.MvvmLight.Helpers;
using Autofac;

namespace JalvoFen.Droid.Activities.ReportDetails
{
    public class TALDATRAReportDetailsQuickViewFragment : BaseFragment
    {
        /// <summary>
        /// The header sits at position 0, tags at positions 1 to Tags.Count, and the footer at
        /// Tags.Count + 1.
        /// </summary>
        private ListView reportDetailTagListView;
        private View headerView, view;

        private ImageView reportInformationButton;
        private ImageButton refreshButton, timerangePickerButton, chartNavigationButton, mapNavigationButton, backNavigationButton;
        private View navigationPane;

        /// <summary>
        /// Assigned in OnActivityCreated, so it is null before then.
        /// </summary>
        private TALDATRAReportDetailsActivity reportDetailsActivity;
        private TALDATRAQuickViewModel quickViewViewModel;
        private ILocalizationService localizationService;

        private ObservableAdapter<TALDATRATagViewModel> quickViewAdapter;
        private SwipeRefreshLayout refresher;

        protected FloatingActionButton AddTags { get; set; }

        /// <summary>
        /// Set by a long press and read later by the popup's info and delete handlers.
        /// lastLongPressedIndex is the raw list position, which still counts the header.
        /// </summary>
        private BaseTagViewModel lastLongPressedTag;
        private int lastLongPressedIndex;
        private AlertPopupWindow popupActionMenu;
        private HintPopupWindow hintPopup;

        /// <summary>
        /// SplitText caches keyed by full text, kept per orientation because the available width
        /// differs between portrait and landscape.
        /// </summary>
        private List<SplitText> availableSplitsPortrait = new List<SplitText>();
        private List<SplitText> availableSplitsLandscape = new List<SplitText>();

        public TALDATRAReportDetailsQuickViewFragment()
        {
            FragmentName = "ReportDetailsQuickView";
        }

        /// <summary>
        /// When the tab becomes visible, the alert hint is offered unless the DataHubEnable
        /// preference is true. A missing key counts as false. The header is refreshed only while
        /// attached to an activity. When the tab is hidden, the spinner is cleared only if the view
        /// model is not still refreshing.
        /// </summary>
        public override bool UserVisibleHint
        {
            get { return base.UserVisibleHint; }
            set
            {
                base.UserVisibleHint = value;

                if (value)
                {
                    bool dataHubEnabled = false;

                    if (IOCManager.Container.Resolve<IUserPreferencesService>().DoesKeyExist("DataHubEnable"))
                    {
                        dataHubEnabled = IOCManager.Container.Resolve<IUserPreferencesService>().RetrieveBoolUserPreference("DataHubEnable");
                    }

                    if (!dataHubEnabled)
                    {
                        ShowHintViewIfNeeded();
                    }

                    if (Activity != null)
                    {
                        UpdateHeaderView();
                    }
                }
                else
                {
                    // makes sure that the refresh spinner disappears when this fragment is no longer visible to the user
                    if (quickViewViewModel != null && !quickViewViewModel.IsRefreshing)
                    {
                        SetRefresherState(false);
                    }
                }
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // Inflated with no parent, so the root layout's own layout params from the XML are not
            // applied.
            view = inflater.Inflate(Resource.Layout.ReportDetailsQuickViewLayout, null);

            localizationService = IOCManager.Container.Resolve<ILocalizationService>();

            reportDetailTagListView = view.FindViewById<ListView>(Resource.Id.tagReportTagList);

            // keep a little space after the last item to balance the view a bit
            View footer = new View(Activity);
            // SetMinimumHeight takes pixels, so the gap's visual height varies with screen
            // density.
            footer.SetMinimumHeight(300);
            reportDetailTagListView.AddFooterView(footer);
            reportDetailTagListView.SetFooterDividersEnabled(false);

            AddTags = view.FindViewById<FloatingActionButton>(Resource.Id.report_details_tag_add);
            // The handler uses reportDetailsActivity, which is assigned only in OnActivityCreated.
            AddTags.Click += (object sender, EventArgs args) =>
            {
                reportDetailsActivity.AddContentTagsAsync(quickViewViewModel);
            };

            // Added here, before OnActivityCreated sets the adapter, so the header occupies list
            // position 0, which the click handlers and the delete index arithmetic assume.
            AddHeaderView();

            refresher = view.FindViewById<SwipeRefreshLayout>(Resource.Id.tagReportTagListRefresher);
            refresher.SetColorSchemeResources(Resource.Color.colorAccent);
            refresher.Refresh += RefreshAsync;

            refreshButton = view.FindViewById<ImageButton>(Resource.Id.tagReportRefreshButton);
            refreshButton.Click += RefreshButtonClick;

            timerangePickerButton = view.FindViewById<ImageButton>(Resource.Id.tagReportTimerangePickerButton);
            timerangePickerButton.Click += TimerangeButtonClick;

            chartNavigationButton = view.FindViewById<ImageButton>(Resource.Id.tagReportShowChartButton);
            chartNavigationButton.Click += GoToChart;

            mapNavigationButton = view.FindViewById<ImageButton>(Resource.Id.tagReportShowMapButton);
            mapNavigationButton.Click += GoToMap;

            ImageView backNavigationButtonImage = view.FindViewById<ImageButton>(Resource.Id.tagReportBackNavigationImage);
            backNavigationButtonImage.SetColorFilter(ColorUtil.ColorFromResource(Activity, Resource.Color.colorButton));

            backNavigationButton = view.FindViewById<ImageButton>(Resource.Id.tagReportBackNavigationButton);
            backNavigationButton.Click += GoBackNavigation;

            navigationPane = view.FindViewById(Resource.Id.tagReportNavigationPane);

            quickViewViewModel = new TALDATRAQuickViewModel(IOCManager.Container.Resolve<ILocalizationService>(),
                IOCManager.Container.Resolve<IAlertService>(),
                IOCManager.Container.Resolve<IAnalytics>(),
                IOCManager.Container.Resolve<ICurrentlySelectedService>().TALDATRASelectionService,
                IOCManager.Container.Resolve<ICurrentlySelectedService>().TALDATRADataService,
                IOCManager.Container.Resolve<IReportDataProcessor>());

            // Subscribed before Setup, so any property change Setup raises already reaches the
            // handler.
            quickViewViewModel.PropertyChanged += QuickViewViewModel_PropertyChanged;

            quickViewViewModel.Setup();

            return view;
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            // A direct cast, so hosting this fragment in any other activity throws
            // InvalidCastException here.
            reportDetailsActivity = (TALDATRAReportDetailsActivity)Activity;

            // In portrait, the navigation pane and back button are hidden and the add-tags button
            // is shown. Later rotations are handled in AdjustFragmentBaseOnOrientation, which sets
            // both states explicitly.
            if (Activity.IsPortrait())
            {
                if (AddTags != null)
                {
                    AddTags.Visibility = ViewStates.Visible;
                }
                navigationPane.Visibility = ViewStates.Gone;
                backNavigationButton.Visibility = ViewStates.Gone;
            }
            else
            {
                if (AddTags != null)
                {
                    AddTags.Visibility = ViewStates.Gone;
                }
            }

            UpdateHeaderView();

            // The adapter reads rows from the view model's Tags and builds each one through
            // GetReportDetailListAdapter. It is also kept in quickViewAdapter so
            // NotifyDataSetChanged and GetItemViewType can be reached later.
            var adapter = new TALDATRAQuickViewAdapter()
            {
                DataSource = quickViewViewModel.Tags,
                GetTemplateDelegate = GetReportDetailListAdapter
            };

            reportDetailTagListView.Adapter = quickViewAdapter = adapter;
        }

        public override void OnDetach()
        {
            base.OnDetach();

            // OnDetach runs after OnDestroy in the fragment lifecycle, so Cleanup is called here a
            // second time on the same view model.
            quickViewViewModel.Cleanup();
        }

        public override void OnResume()
        {
            // List and popup handlers are attached on resume and removed in OnPause, keeping each
            // subscribed once while the fragment is in the foreground. A popup created while
            // resumed subscribes itself in the long-press handler.
            reportDetailTagListView.ItemLongClick += ReportDetailTagListView_ItemLongClick;
            reportDetailTagListView.ItemClick += ReportDetailTagListView_ItemClick;

            if (popupActionMenu != null)
            {
                popupActionMenu.ClickInfoPopup += InfoPopup_Click;
                popupActionMenu.ClickDeleteTagPopup += DeleteTagPopup_Click;
            }

            base.OnResume();
        }

        public override void OnPause()
        {
            reportDetailTagListView.ItemLongClick -= ReportDetailTagListView_ItemLongClick;
            reportDetailTagListView.ItemClick -= ReportDetailTagListView_ItemClick;

            if (popupActionMenu != null)
            {
                popupActionMenu.ClickInfoPopup -= InfoPopup_Click;
                popupActionMenu.ClickDeleteTagPopup -= DeleteTagPopup_Click;
            }

            base.OnPause();
        }

        /// <summary>
        /// Unsubscribes handlers and disposes the Java-backed views and adapters, nulling each
        /// field. Every step is null-guarded, so a partly built view does not throw here.
        /// </summary>
        public override void OnDestroy()
        {
            if (refresher != null)
            {
                refresher.Refresh -= RefreshAsync;
                refresher.Dispose();
                refresher = null;
            }

            if (quickViewViewModel != null)
            {
                quickViewViewModel.Cleanup();
                quickViewViewModel.PropertyChanged -= QuickViewViewModel_PropertyChanged;
            }

            if (reportDetailTagListView != null)
            {
                reportDetailTagListView.Adapter.Dispose();
                reportDetailTagListView.Adapter = null;
                reportDetailTagListView.Dispose();
                reportDetailTagListView = null;
            }

            if (headerView != null)
            {
                headerView.Dispose();
                headerView = null;
            }

            if (quickViewAdapter != null)
            {
                quickViewAdapter.Dispose();
                quickViewAdapter = null;
            }

            localizationService = null;
            popupActionMenu = null;

            if (hintPopup != null)
            {
                hintPopup.Dispose();
                hintPopup = null;
            }

            if (view != null)
            {
                view.Dispose();
                view = null;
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

            if (chartNavigationButton != null)
            {
                chartNavigationButton.Click -= GoToChart;
                chartNavigationButton.Dispose();
                chartNavigationButton = null;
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

            if (navigationPane != null)
            {
                navigationPane.Dispose();
                navigationPane = null;
            }

            base.OnDestroy();
        }

        /// <summary>
        /// Returns the cached split for this exact text in the current orientation, or builds and
        /// caches a new one. Only the text is the key, so the size, margin and ellipsis arguments
        /// matter only on the first request. For example, if "Flow" is first split at 200 px wide
        /// in portrait, a later portrait request at 300 px still returns the 200 px split.
        /// </summary>
        public SplitText RequestSplitText(string text, int viewWidthInPixels, int viewHeightInPixels, EllipseType ellipseType,
            bool justifyLeft, ITextMeasurer textMeasurer, int marginX, int marginY)
        {
            List<SplitText> availableSplits = Activity.IsPortrait() ? availableSplitsPortrait : availableSplitsLandscape;

            SplitText split = availableSplits.FirstOrDefault(s => s.FullText == text);
            if (split == null)
            {
                split = new SplitText(text, viewWidthInPixels, viewHeightInPixels, ellipseType, justifyLeft, textMeasurer, marginX, marginY);
                availableSplits.Add(split);
            }

            return split;
        }

        /// <summary>
        /// Runs on configuration change. Both branches set visibility explicitly, then the header
        /// is rewritten because its title format depends on orientation.
        /// </summary>
        protected override void AdjustFragmentBaseOnOrientation(Configuration newConfig)
        {
            if (Activity.IsPortrait())
            {
                if (AddTags != null)
                {
                    AddTags.Visibility = ViewStates.Visible;
                }
                navigationPane.Visibility = ViewStates.Gone;
                backNavigationButton.Visibility = ViewStates.Gone;
            }
            else
            {
                if (AddTags != null)
                {
                    AddTags.Visibility = ViewStates.Gone;
                }
                navigationPane.Visibility = ViewStates.Visible;
                backNavigationButton.Visibility = ViewStates.Visible;
            }

            UpdateHeaderView();
        }

        private void QuickViewViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // PropertyChanged may be raised off the UI thread, and all of the work below touches
            // views.
            Activity.RunOnUiThread(() =>
            {
                // turn off refresher if refreshing was completed
                if (e.PropertyName == "IsRefreshing" && !quickViewViewModel.IsRefreshing)
                {
                    // When refreshing ends, rows are redrawn with the new data, the spinner is
                    // hidden and the header's title and timestamp are updated.
                    if (quickViewAdapter != null)
                    {
                        quickViewAdapter.NotifyDataSetChanged();
                    }

                    SetRefresherState(false);
                    UpdateHeaderView();
                }
                else if (e.PropertyName == "IsRefreshing" && quickViewViewModel.IsRefreshing)
                {
                    SetRefresherState(true);
                }
                else if (e.PropertyName == "AlertConfigUpdated")
                {
                    quickViewAdapter.NotifyDataSetChanged();
                }
            });
        }

        /// <summary>
        /// Finds the first tag whose Name equals tagName and selects its index. A null name or no
        /// match leaves the list unchanged, and any exception is reported to analytics rather than
        /// rethrown.
        /// </summary>
        private void ScrollToRow(string tagName)
        {
            try
            {
                if (tagName != null)
                {
                    TALDATRATagViewModel tag = quickViewViewModel.Tags.FirstOrDefault(x => x.Name == tagName);

                    if (tag != null)
                    {
                        int index = quickViewViewModel.Tags.IndexOf(tag);
                        reportDetailTagListView.SetSelection(index);
                    }
                }
            }
            catch (Exception ex)
            {
                IOCManager.Container.Resolve<IAnalytics>().TrackException(ex, "Exception occurred when scrolling to tag.");
            }
        }

        /// <summary>
        /// The header is inflated and added once. reportInformationButton is looked up from it so
        /// the header's views can be reached later.
        /// </summary>
        private void AddHeaderView()
        {
            headerView = Activity.LayoutInflater.Inflate(Resource.Layout.TagDetailViewHeaderLayout, null);
            reportDetailTagListView.AddHeaderView(headerView);

            reportInformationButton = headerView.FindViewById<ImageView>(Resource.Id.reportInformationButton);
        }

        /// <summary>
        /// In portrait the title line shows only ContentAdditionalInfo. In landscape it shows
        /// ContentTitle, " - ", then the info, so "Pump A" and "Last 24h" give "Pump A - Last 24h".
        /// The timestamp is appended directly after the localized "Updated" text, with no separator
        /// added here.
        /// </summary>
        private void UpdateHeaderView()
        {
            if (Activity.IsPortrait())
            {
                headerView.FindViewById<TextView>(Resource.Id.reportingConfigTitle).Text = quickViewViewModel.ContentAdditionalInfo;
            }
            else
            {
                headerView.FindViewById<TextView>(Resource.Id.reportingConfigTitle).Text = quickViewViewModel.ContentTitle + " - " + quickViewViewModel.ContentAdditionalInfo;
            }

            headerView.FindViewById<TextView>(Resource.Id.reportInformationText).Text = localizationService.Localize("Updated") + quickViewViewModel.LastUpdatedTimestamp;
        }

        /// <summary>
        /// Row factory called by the adapter. A recycled convertView is reused as is. A new one is
        /// inflated by view type (0 means the analog layout) and given a holder chosen by the tag's
        /// runtime type, so the two must agree. Every call then rebinds the holder stored in Tag to
        /// tagViewModel, passing RequestSplitText for name layout. If Tag is not a
        /// TALDATRAQuickViewBaseItemViewHolder, the 'as' cast yields null and the call throws.
        /// </summary>
        private View GetReportDetailListAdapter(int position, BaseTagViewModel tagViewModel, View convertView)
        {
            if (convertView == null)
            {
                if (quickViewAdapter.GetItemViewType(position) == 0)
                    convertView = Activity.LayoutInflater.Inflate(Resource.Layout.ReportDetailsQuickViewAnalogItemLayout, null);
                else
                    convertView = Activity.LayoutInflater.Inflate(Resource.Layout.ReportDetailsQuickViewItemLayout, null);

                var tagNameTextView = convertView.FindViewById<EllipsizingTextView>(Resource.Id.anaReportDetailItemTagName);
                // The name view's own margins are zeroed, so the split measurement uses the full
                // view width.
                tagNameTextView.MarginLeft = 0;
                tagNameTextView.MarginRight = 0;

                var selectedIndicatorView = convertView.FindViewById<View>(Resource.Id.anaReportDetailItemSelected);
                var alertIndicatorView = convertView.FindViewById<ImageView>(Resource.Id.alertBellIndicator);
                var latestReadValueTextView = convertView.FindViewById<TextView>(Resource.Id.anaReportDetailItemLatestReadValue);
                TALDATRAQuickViewBaseItemViewHolder v;

                // Analog tags get a holder with a tappable sparkline. Every other tag type gets a
                // state holder that shows a percent-in-state value.
                if (tagViewModel is TALDATRAAnalogTagViewModel)
                {
                    var sparklineGraphView = convertView.FindViewById<QuickViewSparkline>(Resource.Id.anaReportDetailItemSparkline);
                    v = new TALDATRAQuickViewAnalogItemViewHolder()
                    {
                        SparklineGraphView = sparklineGraphView,
                        OnSparkLineClickAction = OnSparklineClick
                    };
                }
                else
                {
                    var percentInStateTextView = convertView.FindViewById<TextView>(Resource.Id.modelingItemPercentInState);
                    v = new TALDATRAQuickViewStateItemViewHolder()
                    {
                        PercentInStateTextView = percentInStateTextView,
                        LocalizationService = localizationService
                    };
                }

                v.TagNameTextView = tagNameTextView;
                v.LatestReadValueTextView = latestReadValueTextView;
                v.SelectedIndicatorView = selectedIndicatorView;
                v.AlertIndicatorView = alertIndicatorView;

                convertView.Tag = v;
            }

            (convertView.Tag as TALDATRAQuickViewBaseItemViewHolder).UpdateAssociatedTag(tagViewModel, RequestSplitText);

            return convertView;
        }

        /// <summary>
        /// A sparkline tap selects that tag in the view model, then switches to the chart tab so
        /// the chart opens on the chosen tag.
        /// </summary>
        private void OnSparklineClick(BaseTagViewModel tagViewModel)
        {
            AnalyticsService.TrackEvent("SparklineDrillthrough");
            quickViewViewModel.OnTagSelected((TALDATRATagViewModel)tagViewModel);
            reportDetailsActivity.SelectChartTabAction();
        }

        private void GoBackNavigation(object sender, EventArgs e)
        {
            AnalyticsService.TrackEvent("QuickViewNavigateBackLandscape");
            reportDetailsActivity.GoBackAction.Invoke();
        }

        private void GoToChart(object sender, EventArgs e)
        {
            AnalyticsService.TrackEvent("QuickViewShowChartLandscape");
            reportDetailsActivity.SelectChartTabAction.Invoke();
        }

        private void GoToMap(object sender, EventArgs e)
        {
            AnalyticsService.TrackEvent("QuickViewShowMapLandscape");
            reportDetailsActivity.SelectMapTabAction.Invoke();
        }

        /// <summary>
        /// Refresh goes through the activity. The spinner state comes back through the view model's
        /// IsRefreshing change.
        /// </summary>
        private void RefreshButtonClick(object sender, EventArgs e)
        {
            AnalyticsService.TrackEvent("QuickViewRefreshLandscape");
            reportDetailsActivity.RefreshData();
        }

        private void TimerangeButtonClick(object sender, EventArgs e)
        {
            (reportDetailsActivity as TALDATRAReportDetailsActivity).HandleTimeFilterTap();
        }

        /// <summary>
        /// Long press opens the action popup for a tag row. Position 0 (header) and positions past
        /// Tags.Count (footer) are ignored. Position 3, for example, maps to Tags[2]. The popup is
        /// created lazily and subscribed once at creation. It appears near the touch point recorded
        /// by the activity, shifted up 100 dp and left 80 dp, or 40 dp when the narrower popup
        /// without the info button is used.
        /// </summary>
        private void ReportDetailTagListView_ItemLongClick(object sender, AdapterView.ItemLongClickEventArgs e)
        {
            if (e.Position == 0) //Header row
            {
                return;
            }

            if (e.Position > quickViewViewModel.Tags.Count) //Footer row
            {
                return;
            }

            lastLongPressedIndex = e.Position;
            var xCoordinate = (int)((this.Activity as TALDATRAReportDetailsActivity).LastLongPressInfo.GetX());
            var yCoordinate = (int)((this.Activity as TALDATRAReportDetailsActivity).LastLongPressInfo.GetY());
            lastLongPressedTag = quickViewViewModel.Tags[e.Position - 1];

            if (popupActionMenu == null)
            {
                popupActionMenu = new AlertPopupWindow(Activity);
                popupActionMenu.ClickInfoPopup += InfoPopup_Click;
                popupActionMenu.ClickDeleteTagPopup += DeleteTagPopup_Click;
            }

            popupActionMenu.InfoIndicatorText = localizationService.Localize("ViewInfo");
            popupActionMenu.ShowInfoButton = lastLongPressedTag.HasDisplayInfo;

            // Stops before showing a popup window for an activity that is already closing.
            if (Activity.IsClosed())
            {
                return;
            }

            if (popupActionMenu.ShowInfoButton)
            {
                popupActionMenu.ShowAtLocation(sender as View, GravityFlags.Left | GravityFlags.Top,
                    xCoordinate - DisplayUtil.ConvertFromDipToPixels(Activity, 80), yCoordinate - DisplayUtil.ConvertFromDipToPixels(Activity, 100));
            }
            else
            {
                //info button hidden, shift the pop-up position for the new width
                popupActionMenu.ShowAtLocation(sender as View, GravityFlags.Left | GravityFlags.Top,
                    xCoordinate - DisplayUtil.ConvertFromDipToPixels(Activity, 40), yCoordinate - DisplayUtil.ConvertFromDipToPixels(Activity, 100));
            }
        }

        /// <summary>
        /// The popup stays open until the view model has finished opening the info screen.
        /// </summary>
        private async void InfoPopup_Click(object sender, EventArgs e)
        {
            await quickViewViewModel.OpenTagInformationScreen(lastLongPressedTag);
            popupActionMenu.Dismiss();
        }

        private async void DeleteTagPopup_Click(object sender, EventArgs e)
        {
            // the header row occupies the first index position in the list and we need to subtract for the tag index
            await quickViewViewModel.OnDeleteTagAction(lastLongPressedIndex - 1);
            popupActionMenu.Dismiss();
        }

        /// <summary>
        /// A tap toggles the selection of the tapped tag. The header, an empty or null list, and
        /// the footer (position Tags.Count + 1) are all ignored.
        /// </summary>
        private void ReportDetailTagListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            if (e.Position == 0) //Header row
            {
                return;
            }

            if (quickViewViewModel.Tags != null && quickViewViewModel.Tags.Count > 0 && e.Position <= quickViewViewModel.Tags.Count)
            {
                TALDATRATagViewModel tagViewModel = quickViewViewModel.Tags[e.Position - 1];
                quickViewViewModel.ToggleSelection(tagViewModel);
            }
        }


        /// <summary>
        /// Pull-to-refresh handler. It contains no await, so it runs synchronously despite the
        /// async signature.
        /// </summary>
        private async void RefreshAsync(object sender, System.EventArgs e)
        {
            AnalyticsService.TrackEvent("PullToRefreshQuickView");
            reportDetailsActivity.RefreshData();
        }

        private void SetRefresherState(bool showRefresh)
        {
            // fixes a bug with setting refreshing=false that requires us to send the refresh refresher command from inside a Post command of the layout
            if (refresher != null)
            {
                refresher.Post(new Java.Lang.Runnable(() =>
                {
                    // Checked again inside the runnable because OnDestroy may have nulled
                    // refresher before the posted code runs.
                    if (refresher != null)
                    {
                        refresher.Refreshing = showRefresh;
                    }
                }));
            }
        }

        /// <summary>
        /// Shows the alert-configuration hint 1.5 s after becoming visible, if the view model asks
        /// for it. The async lambda yields during the delay instead of blocking the UI thread.
        /// Destroyed is checked afterwards because the fragment may be gone by then. The popup is
        /// created once and reused. HintWasDisplayed is called only after it is actually shown, so
        /// an early return leaves the hint pending.
        /// </summary>
        private void ShowHintViewIfNeeded()
        {
            if (quickViewViewModel != null && quickViewViewModel.ShouldShowAlertConfigurationHint)
            {
                Activity.RunOnUiThread(async () =>
                {
                    await Task.Delay(1500);

                    if (Destroyed) { return; }

                    if (hintPopup == null)
                    {
                        hintPopup = new HintPopupWindow(Context);
                    }

                    hintPopup.HintText = localizationService.Localize("AlertConfigurationHintForTagReportInQuickView");
                    hintPopup.HintCloseText = localizationService.Localize("HintViewOkButtonText");

                    if (Activity.IsClosed())
                    {
                        return;
                    }

                    hintPopup.ShowAtLocation(View, GravityFlags.Fill, 0, 0);

                    quickViewViewModel.HintWasDisplayed();
                });
            }
        }
    }
}
