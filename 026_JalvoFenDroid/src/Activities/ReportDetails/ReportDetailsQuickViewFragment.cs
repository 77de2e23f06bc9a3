/*
 * Shows a report's tags as a scrolling list with a header row, per-tag latest values and
 * sparklines, inside a ReportDetailsActivity that owns both view models. OnCreateView inflates the
 * layout and wires the toolbar buttons; OnActivityCreated then takes the view models from the host
 * activity, binds the adapter to QuickViewViewModel.Tags and starts a refresh. Changes to
 * IsRefreshing on the view model drive the swipe spinner, a list redraw and a one-time scroll to a
 * requested tag. List and popup handlers are attached in OnResume and removed in OnPause, and
 * OnDestroy unsubscribes and disposes everything. A long press on a row opens a popup menu whose
 * alert and info buttons act on the tag remembered from that press.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.App;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;
using Autofac;
using GalaSoft.MvvmLight.Helpers;
using Java.Lang;
using JalvoFen.Droid.UserControls;
using JalvoFen.Droid.Utilities;
using JalvoFen.IOC;
using JalvoFen.Utilities;
using JalvoFen.ViewModel;
using Context = Android.Content.Context;
using Exception = System.Exception;
using View = Android.Views.View;

namespace JalvoFen.Droid.Activities.ReportDetails
{
    /// <summary>
    /// Fragment for the tag list tab; it relies on its host being a ReportDetailsActivity and calls
    /// that activity for tab switches, back navigation, data refresh and the time filter.
    /// </summary>
    public class ReportDetailsQuickViewFragment : BaseFragment
    {
        /// <summary>
        /// Caches of text splits keyed by FullText, one per orientation, because the same text is
        /// measured against different row widths in portrait and landscape.
        /// </summary>
        private readonly List<SplitText> availableSplitsPortrait = new List<SplitText>();
        private readonly List<SplitText> availableSplitsLandscape = new List<SplitText>();
        private ReportDetailsViewModel reportDetailsViewModel;
        private ListView reportDetailTagListView;
        private View headerView;
        private QuickViewViewModel quickViewViewModel;
        private View view;
        private Interfaces.ILocalizationService localizationService;
        private ObservableAdapter<TagViewModel> quickViewAdapter;
        private AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout refresher;
        /// <summary>
        /// Set by each long press and read later by the popup's alert and info handlers, so those
        /// handlers act on the row that opened the popup.
        /// </summary>
        private TagViewModel lastLongPressedTag;
        /// <summary>
        /// Created on the first long press; its click handlers are attached at creation and again
        /// in each OnResume after OnPause removed them.
        /// </summary>
        private AlertPopupWindow popupActionMenu;
        private HintPopupWindow hintPopup;
        private ImageView reportInformationButton;
        private ImageButton refreshButton;
        private ImageButton timerangePickerButton;
        private ImageButton chartNavigationButton;
        private ImageButton gridNavigationButton;
        private ImageButton backNavigationButton;
        private View navigationPane;
        private ReportDetailsActivity reportDetailsActivity;

        public ReportDetailsQuickViewFragment()
        {
            FragmentName = "ReportDetailsQuickView";
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // The layout is inflated without a parent, so its root layout parameters come from the
            // layout file only.
            view = inflater.Inflate(Resource.Layout.ReportDetailsQuickViewFragmentPhone, null);
            // Must be resolved before AddHeaderView, which reads localized column labels.
            localizationService = IOCManager.Container.Resolve<Interfaces.ILocalizationService>();

            reportDetailTagListView = view.FindViewById<ListView>(Resource.Id.reportDetailsTagListView);
            // The header is added before any adapter is set in OnActivityCreated; it takes list
            // position 0, so item click handlers subtract 1 to index Tags.
            AddHeaderView();

            refresher = view.FindViewById<AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout>(Resource.Id.recycler_refresher);
            refresher.SetColorSchemeResources(Resource.Color.swipe_refresh_color);
            // Pull-to-refresh runs RefreshAsync; it is removed again in OnDestroy.
            refresher.Refresh += RefreshAsync;

            refreshButton = view.FindViewById<ImageButton>(Resource.Id.refreshButton);
            refreshButton.Click += RefreshButtonClick;
            timerangePickerButton = view.FindViewById<ImageButton>(Resource.Id.timerangePickerButton);
            timerangePickerButton.Click += TimerangeButtonClick;
            gridNavigationButton = view.FindViewById<ImageButton>(Resource.Id.gridNavigationButton);
            gridNavigationButton.Click += GoToGridView;
            chartNavigationButton = view.FindViewById<ImageButton>(Resource.Id.chartNavigationButton);
            chartNavigationButton.Click += GoToChart;
            backNavigationButton = view.FindViewById<ImageButton>(Resource.Id.backNavigationButton);
            backNavigationButton.Click += GoBackNavigation;
            navigationPane = view.FindViewById<View>(Resource.Id.navigationPane);
            return view;
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            // Cast fails with an exception if the host is any other activity type.
            reportDetailsActivity = (ReportDetailsActivity)Activity;
            // The navigation pane and back button are only for landscape;
            // AdjustFragmentBaseOnOrientation toggles them on later rotations.
            if (Activity.IsPortrait())
            {
                navigationPane.Visibility = ViewStates.Gone;
                backNavigationButton.Visibility = ViewStates.Gone;
            }

            if (reportDetailsActivity.ReportDetailsViewModel != null)
            {
                // Classic content has no time range choice, so its picker button is hidden.
                if ((reportDetailsActivity.ReportDetailsViewModel).ReportMetadata.IsClassicContent)
                {
                    timerangePickerButton.Visibility = ViewStates.Gone;
                }
            }

            reportDetailsViewModel = reportDetailsActivity.ReportDetailsViewModel;
            quickViewViewModel = reportDetailsActivity.QuickViewViewModel;
            // Called after quickViewViewModel is assigned so the string-tag column labels can be
            // applied on the first pass.
            UpdateHeaderView();
            quickViewViewModel.PropertyChanged += QuickViewViewModel_PropertyChanged;
            // Rows are built by GetReportDetailListAdapter from Tags; the adapter is also kept in
            // a field so PropertyChanged handling can call NotifyDataSetChanged.
            reportDetailTagListView.Adapter = quickViewAdapter = quickViewViewModel.Tags.GetAdapter(GetReportDetailListAdapter);
            // The refresh is not awaited here; its end is seen through the IsRefreshing change
            // handled in QuickViewViewModel_PropertyChanged.
            quickViewViewModel.Refresh();
            ShowHintViewIfNeeded();
        }

        public override void OnResume()
        {
            // Attaching here and detaching in OnPause keeps exactly one subscription per handler
            // across pause and resume cycles.
            reportDetailTagListView.ItemLongClick += ReportDetailTagListView_ItemLongClick;
            reportDetailTagListView.ItemClick += ReportDetailTagListView_ItemClick;
            reportDetailsViewModel.PropertyChanged += ReportDetailsViewModelViewModelPropertyChanged;

            // The popup exists only after a first long press, so a fragment resumed before that
            // has nothing to reattach.
            if (popupActionMenu != null)
            {
                popupActionMenu.ClickAlertPopup += AlertPopup_Click;
                popupActionMenu.ClickInfoPopup += InfoPopup_Click;
            }

            // Set by AddHeaderView from the header layout; null when that layout lacks the button.
            if (reportInformationButton != null)
            {
                reportInformationButton.Click += ReportInformationButton_Click;
            }

            base.OnResume();
        }

        public override void OnPause()
        {
            reportDetailTagListView.ItemLongClick -= ReportDetailTagListView_ItemLongClick;
            reportDetailTagListView.ItemClick -= ReportDetailTagListView_ItemClick;
            reportDetailsViewModel.PropertyChanged -= ReportDetailsViewModelViewModelPropertyChanged;

            if (popupActionMenu != null)
            {
                popupActionMenu.ClickAlertPopup -= AlertPopup_Click;
                popupActionMenu.ClickInfoPopup -= InfoPopup_Click;
            }

            if (reportInformationButton != null)
            {
                reportInformationButton.Click -= ReportInformationButton_Click;
            }

            base.OnPause();
        }

        public override void OnDestroy()
        {
            // The refresher is unsubscribed and nulled first, so runnables already posted by
            // SetRefresherState find null and do nothing.
            if (refresher != null)
            {
                refresher.Refresh -= RefreshAsync;
                refresher.Dispose();
                refresher = null;
            }

            if (quickViewViewModel != null)
            {
                quickViewViewModel.PropertyChanged -= QuickViewViewModel_PropertyChanged;
                // Tags are cleared on the view model, which is shared with the host activity and
                // outlives this fragment.
                quickViewViewModel.ClearTags();

                quickViewViewModel = null;
            }

            reportDetailsViewModel = null;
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

            if (navigationPane != null)
            {
                navigationPane.Dispose();
                navigationPane = null;
            }

            base.OnDestroy();
        }

        /// <summary>
        /// Runs on configuration change; besides the navigation pane it rewrites the header, whose
        /// title is shorter in portrait.
        /// </summary>
        protected override void AdjustFragmentBaseOnOrientation(Configuration newConfig)
        {
            if (Activity.IsPortrait())
            {
                navigationPane.Visibility = ViewStates.Gone;
                backNavigationButton.Visibility = ViewStates.Gone;
            }
            else
            {
                navigationPane.Visibility = ViewStates.Visible;
                backNavigationButton.Visibility = ViewStates.Visible;
            }

            UpdateHeaderView();
        }

        private void QuickViewViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // When a refresh finishes the rows are redrawn, the spinner is hidden and any pending
            // scroll target is applied; when one starts only the spinner is shown.
            if (e.PropertyName == nameof(QuickViewViewModel.IsRefreshing) && !quickViewViewModel.IsRefreshing)
            {
                quickViewAdapter.NotifyDataSetChanged();
                SetRefresherState(false);

                ScrollToRow(quickViewViewModel.TagToScrollTo);
            }
            else if (e.PropertyName == nameof(QuickViewViewModel.IsRefreshing) && quickViewViewModel.IsRefreshing)
            {
                SetRefresherState(true);
            }
            else if (e.PropertyName == "AlertConfigUpdated")
            {
                quickViewAdapter.NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// Finds the tag by name in Tags and selects its index; for Tags [A, B, C] and tagName "B"
        /// the index is 1.
        /// </summary>
        private void ScrollToRow(string tagName)
        {
            try
            {
                if (tagName != null)
                {
                    var tag = quickViewViewModel.Tags.FirstOrDefault(x => x.Name == tagName);
                    if (tag != null)
                    {
                        var index = quickViewViewModel.Tags.IndexOf(tag);

                        reportDetailTagListView.SetSelection(index);
                    }
                }
            }
            catch (Exception e)
            {
                IOCManager.Container.Resolve<Interfaces.IAnalytics>().TrackException(e, "Exception occurred when scrolling to tag.");
            }

            // Cleared in every case, so a requested scroll target is used for only one refresh.
            quickViewViewModel.TagToScrollTo = null;
        }

        private void AddHeaderView()
        {
            // Inflated with the activity's inflater because the fragment's inflater is only
            // available inside OnCreateView.
            headerView = Activity.LayoutInflater.Inflate(Resource.Layout.ReportTagsHeaderView, null);
            reportDetailTagListView.AddHeaderView(headerView);

            // Column labels are upper-cased with the current UI culture so the casing follows the
            // user's language rules.
            headerView.FindViewById<TextView>(Resource.Id.tagReportTagsLabel).Text = localizationService.Localize("Tag").ToUpper(CultureInfo.CurrentUICulture);
            headerView.FindViewById<TextView>(Resource.Id.tagReportValueLabel).Text = localizationService.Localize("LatestRead").ToUpper(CultureInfo.CurrentUICulture);
            headerView.FindViewById<TextView>(Resource.Id.tagReportChartLabel).Text = localizationService.Localize("Trend").ToUpper(CultureInfo.CurrentUICulture);
            // Kept so OnResume and OnPause can attach its click handler and the refresh handler
            // can show or hide it.
            reportInformationButton = headerView.FindViewById<ImageView>(Resource.Id.reportInformationButton);
        }

        private void ReportDetailsViewModelViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // New metadata changes the title and labels, so the header is rebuilt.
            if (e.PropertyName == "ReportMetadata")
            {
                UpdateHeaderView();
            }
            else if (e.PropertyName == nameof(ReportDetailsViewModel.IsRefreshing) && !reportDetailsViewModel.IsRefreshing)
            {
                if (reportDetailsViewModel.InformationIsVisible)
                {
                    reportInformationButton.Visibility = ViewStates.Visible;
                }
                else
                {
                    reportInformationButton.Visibility = ViewStates.Invisible;
                }
            }
        }

        private void UpdateHeaderView()
        {
            // Portrait shows only ContentAdditionalInfo; landscape prefixes Name1, so Name1
            // "Plant" and info "Shift A" give "Plant - Shift A".
            if (Activity.IsPortrait())
            {
                headerView.FindViewById<TextView>(Resource.Id.reportDetailName).Text = reportDetailsViewModel.ReportMetadata.ContentAdditionalInfo;
            }
            else
            {
                headerView.FindViewById<TextView>(Resource.Id.reportDetailName).Text = reportDetailsViewModel.ReportMetadata.Name1 + " - " + reportDetailsViewModel.ReportMetadata.ContentAdditionalInfo;
            }

            // The localized word and the date are joined with no separator, so any spacing must
            // come from the localized text.
            headerView.FindViewById<TextView>(Resource.Id.reportDetailLastUpdatedTime).Text = localizationService.Localize("Updated") + reportDetailsViewModel.ReportMetadata.UpdatedDateTime;

            // String-tag reports show states instead of numbers, so the value and chart columns
            // are renamed; the else branch restores the defaults when the type changes back.
            if (quickViewViewModel != null && quickViewViewModel.ReportMetadata.ReportType == nameof(ReportType.STRINGTAG))
            {
                headerView.FindViewById<TextView>(Resource.Id.tagReportValueLabel).Text = localizationService.Localize("CurrentState").ToUpper(CultureInfo.CurrentUICulture);
                headerView.FindViewById<TextView>(Resource.Id.tagReportChartLabel).Text = localizationService.Localize("PercentageState").ToUpper(CultureInfo.CurrentUICulture);
            }
            else
            {
                headerView.FindViewById<TextView>(Resource.Id.tagReportValueLabel).Text = localizationService.Localize("LatestRead").ToUpper(CultureInfo.CurrentUICulture);
                headerView.FindViewById<TextView>(Resource.Id.tagReportChartLabel).Text = localizationService.Localize("Trend").ToUpper(CultureInfo.CurrentUICulture);
            }
        }

        /// <summary>
        /// Row factory for the adapter: a null convertView gets a new layout and a view holder
        /// stored in its Tag, and a recycled one reuses that holder.
        /// </summary>
        private View GetReportDetailListAdapter(int position, TagViewModel tagViewModel, View convertView)
        {
            if (convertView == null)
            {
                convertView = Activity.LayoutInflater.Inflate(Resource.Layout.ReportDetailSparklineTablet, null);
                var tagNameTextView = convertView.FindViewById<EllipsizingTextView>(Resource.Id.cellTagNameLabel);
                // Margins are zeroed on each new cell's name label, so the row layout alone sets
                // its spacing.
                tagNameTextView.MarginLeft = 0;
                tagNameTextView.MarginRight = 0;

                var latestReadValueTextView = convertView.FindViewById<TextView>(Resource.Id.cellLatestReadValueLabel);
                var quickViewPercentInStateView = convertView.FindViewById<QuickViewPercentInState>(Resource.Id.quickViewPercentInState);
                var sparklineView = convertView.FindViewById<QuickViewSparkline>(Resource.Id.sparklineView);
                var selectedIndicatorView = convertView.FindViewById<View>(Resource.Id.cellSelectedIndicator);
                var alertIndicatorView = convertView.FindViewById<ImageView>(Resource.Id.alertIndicatorView);

                convertView.Tag = new ReportDetailsQuickViewItemViewHolder
                {
                    TagNameTextView = tagNameTextView,
                    LatestReadValueTextView = latestReadValueTextView,
                    QuickViewPercentInStateView = quickViewPercentInStateView,
                    SparklineGraphView = sparklineView,
                    SelectedIndicatorView = selectedIndicatorView,
                    AlertIndicatorView = alertIndicatorView,
                    OnSparkLineClickAction = OnSparklineClick
                };
            }

            var holder = convertView.Tag as ReportDetailsQuickViewItemViewHolder;
            // Rebinding on every call is needed because a recycled view still shows the tag it
            // last held.
            holder.UpdateAssociatedTag(tagViewModel, RequestSplitText);

            return convertView;
        }

        /// <summary>
        /// Returns a cached split for the text when one exists in the current orientation's list;
        /// otherwise it builds one from the given size and margins and stores it.
        /// </summary>
        public SplitText RequestSplitText(string text, int viewWidthInPixels, int viewHeightInPixels, EllipseType ellipseType, bool justifyLeft, Interfaces.ITextMeasurer textMeasurer, int marginX, int marginY)
        {
            var availableSplitsToSearch = Activity.IsPortrait() ? availableSplitsPortrait : availableSplitsLandscape;

            // The lookup is by text only, so a later request for "Pump 1" with a different width
            // gets the split made for the first width used in that orientation.
            var desiredSplit = availableSplitsToSearch.FirstOrDefault(s => s.FullText == text);

            if (desiredSplit == null)
            {
                desiredSplit = new SplitText(text, viewWidthInPixels, viewHeightInPixels, ellipseType, justifyLeft, textMeasurer, marginX, marginY);
                availableSplitsToSearch.Add(desiredSplit);
            }

            return desiredSplit;
        }

        private void OnSparklineClick(BaseTagViewModel tagViewModel)
        {
            // A sparkline tap selects its tag and jumps to the chart tab; the as-cast passes null
            // when the tag is not a TagViewModel.
            AnalyticsService.TrackEvent("SparklineDrillthrough");

            quickViewViewModel.OnTagSelected(tagViewModel as TagViewModel);
            reportDetailsActivity.SelectChartTabAction();
        }

        private void GoBackNavigation(object sender, EventArgs e)
        {
            AnalyticsService.TrackEvent("QuickViewNavigateBackLandscape");
            reportDetailsActivity.GoBackAction();
        }

        private void GoToGridView(object sender, EventArgs e)
        {
            AnalyticsService.TrackEvent("QuickViewShowGridLandscape");
            reportDetailsActivity.SelectGridTabAction();
        }

        private void GoToChart(object sender, EventArgs e)
        {
            AnalyticsService.TrackEvent("QuickViewShowChartLandscape");
            reportDetailsActivity.SelectChartTabAction();
        }

        private void RefreshButtonClick(object sender, EventArgs e)
        {
            AnalyticsService.TrackEvent("QuickViewRefreshLandscape");
            reportDetailsActivity.RefreshData();
        }

        private void TimerangeButtonClick(object sender, EventArgs e)
        {
            reportDetailsActivity.HandleTimeFilterTap();
        }

        /// <summary>
        /// Shows the alert and info popup near the last touch point for the long-pressed tag row.
        /// </summary>
        private void ReportDetailTagListView_ItemLongClick(object sender, AdapterView.ItemLongClickEventArgs e)
        {
            //e.Position = 0 is header position
            if (e.Position == 0)
            {
                return;
            }

            // The list event carries no coordinates, so the touch point is taken from the
            // activity's LastLongPressInfo.
            var xCoordinate = (int)(Activity as ReportDetailsActivity).LastLongPressInfo.GetX();
            var yCoordinate = (int)(Activity as ReportDetailsActivity).LastLongPressInfo.GetY();

            // Subtracting 1 skips the header row; list position 3 maps to Tags[2].
            lastLongPressedTag = quickViewViewModel.Tags[e.Position - 1];
            var alertConfigurationDisplayText = quickViewViewModel.ChooseAddAlertButtonText(lastLongPressedTag);

            if (popupActionMenu == null)
            {
                popupActionMenu = new AlertPopupWindow(Activity);
                popupActionMenu.ClickAlertPopup += AlertPopup_Click;
                popupActionMenu.ClickInfoPopup += InfoPopup_Click;
            }

            // Text and info-button state are refreshed on each press because the same popup is
            // reused for every row.
            popupActionMenu.AlertConfigurationText = alertConfigurationDisplayText;
            popupActionMenu.InfoIndicatorText = localizationService.Localize("ViewInfo");
            popupActionMenu.ShowInfoButton = lastLongPressedTag.HasDisplayInfo;

            // Showing a popup on a closing activity is skipped; the popup state set above is
            // simply kept for the next press.
            if (Activity.IsClosed())
            {
                return;
            }

            // With the info button the popup is wider, so it is shifted 80 dp left instead of 40
            // dp; both cases place it 100 dp above the touch.
            if (popupActionMenu.ShowInfoButton)
            {
                popupActionMenu.ShowAtLocation(sender as View, GravityFlags.Top | GravityFlags.Left, xCoordinate - DisplayUtil.ConvertFromDipToPixels(Activity, 80), yCoordinate - DisplayUtil.ConvertFromDipToPixels(Activity, 100));
            }
            else
            {
                popupActionMenu.ShowAtLocation(sender as View, GravityFlags.Top | GravityFlags.Left, xCoordinate - DisplayUtil.ConvertFromDipToPixels(Activity, 40), yCoordinate - DisplayUtil.ConvertFromDipToPixels(Activity, 100));
            }
        }

        private async void ReportInformationButton_Click(object sender, EventArgs e)
        {
            await reportDetailsViewModel.OpenReportInformationScreen();
        }

        /// <summary>
        /// The popup is dismissed only after the info screen call completes.
        /// </summary>
        private async void InfoPopup_Click(object sender, EventArgs e)
        {
            await quickViewViewModel.OpenInformationScreen(lastLongPressedTag);
            popupActionMenu.Dismiss();
        }

        private async void AlertPopup_Click(object sender, EventArgs e)
        {
            // Outside TAG reports a tag of undefined type cannot take an alert, so a toast
            // explains this instead of opening the alert screen.
            if (reportDetailsViewModel.ReportMetadata.ReportType != nameof(ReportType.TAG) && lastLongPressedTag.TagModel.TagType == ServerSchema.TagType.TAGTYPE_UNDEFINED)
            {
                var toastText = LocalizationService.Localize("DialogAlertSettingTagTypeUnknownText");
                Toast.MakeText(Activity, toastText, ToastLength.Long).Show();
            }
            else 
            {
                await quickViewViewModel.OpenAlertConfigurationScreen(lastLongPressedTag.TagModel);
            }

            // Dismissed on both branches so the popup never stays open after a choice.
            popupActionMenu.Dismiss();
        }

        /// <summary>
        /// A tap toggles selection on the tapped tag; the header row at position 0 is ignored.
        /// </summary>
        private void ReportDetailTagListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // e.Position = 0 is header position
            if (e.Position == 0)
            {
                return;
            }

            var tagViewModel = quickViewViewModel.Tags[e.Position - 1];

            if (tagViewModel.IsSelected)
            {
                quickViewViewModel.OnTagDeselected(tagViewModel);
            }
            else
            {
                quickViewViewModel.OnTagSelected(tagViewModel);
            }
        }

        /// <summary>
        /// Pull-to-refresh path; the spinner is hidden after the awaited refresh as well as by the
        /// IsRefreshing handler.
        /// </summary>
        private async void RefreshAsync(object sender, EventArgs e)
        {
            AnalyticsService.TrackEvent("PullToRefreshQuickView");
            await quickViewViewModel.Refresh();
            SetRefresherState(false);
        }

        /// <summary>
        /// Posts the spinner change to the refresher's own message queue, so it runs on the UI
        /// thread after pending layout work.
        /// </summary>
        private void SetRefresherState(bool showRefresh)
        {
            if (refresher != null)
            {
                refresher.Post(new Runnable(() =>
                {
                    // Checked again inside the runnable because OnDestroy can null the refresher
                    // between posting and running.
                    if (refresher != null)
                    {
                        refresher.Refreshing = showRefresh;
                    }
                }));
            }
        }

        /// <summary>
        /// Shows the alert-configuration hint once, 1.5 seconds after the list appears, when the
        /// view model asks for it.
        /// </summary>
        private void ShowHintViewIfNeeded()
        {
            if (quickViewViewModel == null || !quickViewViewModel.ShouldShowAlertConfigurationHint)
            {
                return;
            }

            Activity.RunOnUiThread(async () =>
            {
                await System.Threading.Tasks.Task.Delay(1500);

                // After the delay the fragment may already be destroyed, in which case nothing is
                // shown.
                if (Destroyed)
                {
                    return;
                }

                // The hint window is created on first use and disposed in OnDestroy.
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

                // The hint fills the fragment's root view; after it is shown the view model is
                // told, so it can record that the hint was displayed.
                hintPopup.ShowAtLocation(View, GravityFlags.Fill, 0, 0);
                quickViewViewModel.HintWasDisplayed();
            });
        }
    }
}
