/*
 * Shows one report's details in a swipeable pager of tabs: grid, quick view and chart, or just
 * grid and chart for TABLE reports. OnCreate restores the selected report from saved state, builds
 * the view models from the Autofac container around a shared selection service, and then builds
 * the pager and tabs. Tab changes flow from the ViewPager's PageSelected event into the adapter's
 * SelectedTabIndex, which UpdateTabIcons reads to highlight the active tab. View model change
 * handlers are attached in OnResume and detached in OnPause, and they drive a single offline
 * banner and the toolbar title. Orientation changes are handled in place: portrait shows the bars
 * and tabs, and landscape goes fullscreen.
 */
using System;
using System.ComponentModel;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Google.Android.Material.Tabs;
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using AndroidX.AppCompat.Widget;
using Android.Views;
using Android.Widget;
using Autofac;
using GalaSoft.MvvmLight.Views;
using Newtonsoft.Json;
using JalvoFen.Droid.Utilities;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.ServerSchema;
using JalvoFen.ViewModel;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace JalvoFen.Droid.Activities.ReportDetails
{
    /// <summary>
    /// Rotation and screen-size changes do not recreate the activity. They arrive in
    /// OnConfigurationChanged instead, which only re-applies the bar and tab visibility.
    /// </summary>
    [Activity(Label = "", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class ReportDetailsActivity : BaseActivity, IMotionEventProvider
    {
        /// <summary>
        /// Bundle key for the JSON of the currently selected report. It is written in
        /// OnSaveInstanceState and read back in OnCreate.
        /// </summary>
        private const string ReportInfoBundleKey = "REPORT_INFO";

        /// <summary>
        /// Overwritten in OnCreate from the report's type string. It decides whether a quick view
        /// model exists and how RefreshData reloads.
        /// </summary>
        private ReportType reportType = ReportType.Tag;

        private ReportDetailsTabAdapter tabAdapter;

        private ViewPager viewPager;

        private TabLayout tabLayout;

        private View offlineBannerView;

        private TextView offlineBannerTextView;

        /// <summary>
        /// Kept so OnPause can dismiss an open dialog. It is replaced on every time-filter tap.
        /// </summary>
        private TimeFilterDialog timeFilterDialog;
        
        public ReportDetailsViewModel ReportDetailsViewModel { get; private set; }

        public QuickViewViewModel QuickViewViewModel { get; private set; }

        public ChartViewModel ChartViewModel { get; private set; }

        public GridViewViewModel GridViewViewModel { get; private set; }

        public ISelectionService SelectionService { get; private set; }

        private IDataAccessService DataAccessService { get; set; }

        /// <summary>
        /// Part of IMotionEventProvider. This class never sets it itself.
        /// </summary>
        public MotionEvent LastLongPressInfo { get; set; }

        /// <summary>
        /// These tab and navigation actions are assigned in OnCreate and stay null until then.
        /// </summary>
        public Action SelectChartTabAction { get; private set; }

        public Action SelectQuickViewTabAction { get; private set; }

        public Action SelectGridTabAction { get; private set; }

        public Action GoBackAction { get; private set; }

        /// <summary>
        /// True only for TABLE reports, and set in InitializeTabPages. When true, the chart tab
        /// moves from index 2 to index 1.
        /// </summary>
        public bool HideQuickView { get; private set; }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            switch (item.ItemId)
            {
                case Resource.Id.RefreshMenuItem:
                    RefreshData();
                    return true;
                case Resource.Id.TimeFilterMenuItem:
                    HandleTimeFilterTap();
                    return true;
                case Android.Resource.Id.Home:
                    Finish();
                    return true;
                default:
                    return base.OnOptionsItemSelected(item);
            }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            if (menu != null)
            {
                MenuInflater.Inflate(Resource.Menu.report_details_menu, menu);

                // Classic-content reports get no time filter item. The null check covers a menu
                // request before the view model exists.
                if (ReportDetailsViewModel != null && ReportDetailsViewModel.ReportMetadata.IsClassicContent)
                {
                    menu.FindItem(Resource.Id.TimeFilterMenuItem).SetVisible(false);
                }
            }

            return true;
        }

        public void RefreshData()
        {
            // Skips the call while a refresh is running. For TABLE reports QuickViewViewModel is
            // null, so this check is not applied.
            if (QuickViewViewModel != null && (QuickViewViewModel.IsRefreshing || ReportDetailsViewModel.IsRefreshing))
            {
                return;
            }

            RunOnUiThread(async () =>
            {
                // Tag and List reports reload in one of two ways. A History chart with a custom
                // start and end reloads exactly its current window. Anything else refreshes the
                // quick view. TABLE reports reload everything with no timeframe override.
                if (reportType == ReportType.Tag || reportType == ReportType.List)
                {
                    if (ChartViewModel.ChartStyle == ChartStyle.History && ReportDetailsViewModel.IsUsingCustomStartAndEnd)
                    {
                        await ChartViewModel.UpdateForPanAndZoom(ChartViewModel.ContentStartTime, ChartViewModel.ContentEndTime);
                    }
                    else
                    {
                        await QuickViewViewModel.Refresh();
                    }
                }
                else
                {
                    await ReportDetailsViewModel.RefreshAllData(TimeframeType.None);
                }
            });
        }

        /// <summary>
        /// Called with the chart's new visible range. It follows the same in-progress guard as
        /// RefreshData and logs an analytics event such as "PanOrZoomPortrait".
        /// </summary>
        public void AfterPanOrZoom(DateTime startTime, DateTime endTime)
        {
            if (QuickViewViewModel != null && (QuickViewViewModel.IsRefreshing || ReportDetailsViewModel.IsRefreshing))
            {
                return;
            }

            RunOnUiThread(async () =>
            {
                await ChartViewModel.UpdateForPanAndZoom(startTime, endTime);
                AnalyticsService.TrackEvent("PanOrZoom" + (this.IsPortrait() ? "Portrait" : "Landscape"));
            });
        }

        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);

            AdjustDisplayBasedOnOrientation();
        }

        /// <summary>
        /// Parses the alert JSON and marks the matching alert rows for selection on the next
        /// refresh. Only Tag and List reports have a quick view, so only they scroll it to the
        /// alert's row.
        /// </summary>
        public void HandleAlertNotification(string alertNotification)
        {
            var notification = JsonConvert.DeserializeObject<AlertNotification>(alertNotification);
            ReportDetailsViewModel.ShouldAutomaticallySelectRowsInAlertsOnNextRefresh = true;
            ReportDetailsViewModel.SelectedAlertNotification = notification;

            if (reportType == ReportType.Tag || reportType == ReportType.List)
            {
                QuickViewViewModel.TagToScrollTo = notification.RowName;
            }
        }

        public void HandleTimeFilterTap()
        {
            // A new dialog is made for every tap. Its callbacks apply the chosen timeframe and
            // re-apply the orientation-based display.
            timeFilterDialog = new TimeFilterDialog(
                LocalizationService,
                ApplyTimeFilter,
                AdjustDisplayBasedOnOrientation);
            timeFilterDialog.Show(FragmentManager, "timefilter");

            string orientation = this.IsPortrait() ? "Portrait" : "Landscape";
            AnalyticsService.TrackEvent($"TimeFilter{orientation}");
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // A saved report from an earlier instance is put back into the selection service
            // first, so the null check below sees it.
            var currentlySelectedService = IOCManager.Container.Resolve<ICurrentlySelectedService>();
            if (savedInstanceState != null)
            {
                var savedReportInfo = savedInstanceState.GetString(ReportInfoBundleKey);
                if (savedReportInfo != null)
                {
                    currentlySelectedService.Report = JsonConvert.DeserializeObject<ReportInfo>(savedReportInfo);
                }
            }

            // With no selected report there is nothing to show. The activity finishes before any
            // layout or view model is built.
            if (IOCManager.Container.Resolve<ICurrentlySelectedService>().Report == null)
            {
                AnalyticsService.TrackException("ReportDetailsActivity.OnCreate: There is no currently selected report.");
                Finish();
                return;
            }

            SetContentView(Resource.Layout.report_details);

            var toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            offlineBannerView = FindViewById(Resource.Id.offline_banner);
            offlineBannerTextView = (TextView)offlineBannerView.FindViewById(Resource.Id.offline_text);

            SelectionService = IOCManager.Container.Resolve<ISelectionService>();
            DataAccessService = IOCManager.Container.Resolve<IDataAccessService>();

            // The selection service is passed by parameter name, so this view model shares the
            // same instance as the quick view, chart and grid models.
            ReportDetailsViewModel = IOCManager.Container.Resolve<ReportDetailsViewModel>(new NamedParameter("selectionService", SelectionService));

            // Maps the report type string: "TAG" gives Tag, "TABLE" gives Table, and any other
            // value, including null, gives List.
            if (ReportDetailsViewModel.ReportMetadata.ReportInfoModel.ReportType == "TAG")
            {
                reportType = ReportType.Tag;
            }
            else if (ReportDetailsViewModel.ReportMetadata.ReportInfoModel.ReportType == "TABLE")
            {
                reportType = ReportType.Table;
            }
            else
            {
                reportType = ReportType.List;
            }

            // Only Tag and List reports get a quick view model. For TABLE reports it stays null,
            // which matches HideQuickView.
            if (reportType == ReportType.Tag || reportType == ReportType.List)
            {
                QuickViewViewModel = ReportDetailsDisplayViewModelFactory.CreateQuickViewViewModel(ReportDetailsViewModel, SelectionService);
            }

            ChartViewModel = new ChartViewModel(
                ReportDetailsViewModel,
                SelectionService,
                LocalizationService,
                currentlySelectedService,
                IOCManager.Container.Resolve<IDateFormatterService>(),
                DataAccessService,
                AnalyticsService,
                IOCManager.Container.Resolve<IChartSeriesCreator>(),
                IOCManager.Container.Resolve<INavigationService>(),
                IOCManager.Container.Resolve<IDialogService>());

            GridViewViewModel = ReportDetailsDisplayViewModelFactory.CreateGridViewViewModel(reportType, ReportDetailsViewModel, SelectionService);

            SelectChartTabAction = SelectChartTab;
            SelectQuickViewTabAction = SelectQuickViewTab;
            SelectGridTabAction = SelectGridTab;
            GoBackAction = GoBack;

            // An alert passed through the intent is applied before the tabs are built, so the
            // fragments start with its selection flags already set.
            string alertNotification = Intent.GetStringExtra("NavigationParameter");
            if (alertNotification != null)
            {
                HandleAlertNotification(alertNotification);
            }

            InitializeTabPages(ChartViewModel);

            // The title is updated again whenever ReportMetadata changes.
            SupportActionBar.Title = ReportDetailsViewModel.ReportMetadata.Name1;
        }

        protected override void OnResume()
        {
            base.OnResume();

            // The handlers are attached here and detached in OnPause, so the banner and title
            // change only while the activity is in the foreground.
            ReportDetailsViewModel.PropertyChanged += ReportDetailsViewModelViewModelPropertyChanged;
            ChartViewModel.PropertyChanged += ChartViewModelPropertyChanged;
            // Makes this activity's report the selected one again, in case another screen changed
            // the selection while this one was paused.
            IOCManager.Container.Resolve<ICurrentlySelectedService>().Report = ReportDetailsViewModel.ReportMetadata.ReportInfoModel;

            AdjustDisplayBasedOnOrientation();
        }

        protected override void OnPause()
        {
            ReportDetailsViewModel.PropertyChanged -= ReportDetailsViewModelViewModelPropertyChanged;
            ChartViewModel.PropertyChanged -= ChartViewModelPropertyChanged;

            // Closes any time-filter dialog when the activity leaves the foreground.
            if (timeFilterDialog != null)
            {
                timeFilterDialog.Dismiss();
            }

            base.OnPause();
        }

        protected override void OnDestroy()
        {
            // Drops the view models and disposes the adapter, pager and tab layout. PageSelected
            // is unhooked before the pager is disposed.
            ReportDetailsViewModel = null;
            QuickViewViewModel = null;
            ChartViewModel = null;
            GridViewViewModel = null;
            SelectionService = null;

            if (tabAdapter != null)
            {
                tabAdapter.Dispose();
                tabAdapter = null;
            }

            if (viewPager != null)
            {
                viewPager.PageSelected -= ViewPager_PageSelected;
                viewPager.Dispose();
                viewPager = null;
            }

            if (tabLayout != null)
            {
                tabLayout.Dispose();
                tabLayout = null;
            }

            GC.Collect();

            base.OnDestroy();
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            // Saves the selected report as JSON so OnCreate can restore it if the activity is
            // recreated.
            string currentlySelectedReportInfo = JsonConvert.SerializeObject(IOCManager.Container.Resolve<ICurrentlySelectedService>().Report);
            outState.PutString(ReportInfoBundleKey, currentlySelectedReportInfo);
        }

        private void AdjustDisplayBasedOnOrientation()
        {
            // Portrait shows the action bar and tabs and clears all system UI flags. Landscape
            // hides both and goes fullscreen. Below API 19 it uses the Fullscreen window flag with
            // low-profile bars. From API 19 on it uses sticky immersive mode, which hides the
            // status and navigation bars and keeps the layout stable.
            if (this.IsPortrait())
            {
                tabLayout.Visibility = ViewStates.Visible;
                SupportActionBar.Show();

                if ((int)Android.OS.Build.VERSION.SdkInt < 19)
                {
                    Window.ClearFlags(WindowManagerFlags.Fullscreen);
                }

                Window.DecorView.SystemUiVisibility = 0;
            }
            else
            {
                SupportActionBar.Hide();
                tabLayout.Visibility = ViewStates.Gone;

                if ((int)Android.OS.Build.VERSION.SdkInt < 19)
                {
                    Window.AddFlags(WindowManagerFlags.Fullscreen);
                    Window.DecorView.SystemUiVisibility = (StatusBarVisibility)SystemUiFlags.LowProfile;
                }
                else
                {
                    int uiOptions = (int)SystemUiFlags.LayoutStable
                                    | (int)SystemUiFlags.LayoutHideNavigation
                                    | (int)SystemUiFlags.LayoutFullscreen
                                    | (int)SystemUiFlags.HideNavigation
                                    | (int)SystemUiFlags.Fullscreen
                                    | (int)SystemUiFlags.ImmersiveSticky;

                    Window.DecorView.SystemUiVisibility = (StatusBarVisibility)uiOptions;
                }
            }
        }

        private void InitializeTabPages(ChartViewModel chartViewModel)
        {
            // TABLE reports have no quick view page, so the adapter gets two pages instead of
            // three.
            if (ReportDetailsViewModel.ReportMetadata.ReportInfoModel.ReportType == "TABLE")
            {
                HideQuickView = true;
            }

            tabAdapter = new ReportDetailsTabAdapter(SupportFragmentManager, HideQuickView);

            viewPager = FindViewById<ViewPager>(Resource.Id.report_details_view_pager);
            // A limit of 2 keeps every page within two positions of the current one alive. With at
            // most three pages, no page is ever destroyed by swiping.
            viewPager.OffscreenPageLimit = 2;

            viewPager.Adapter = tabAdapter;
            viewPager.PageSelected += ViewPager_PageSelected;

            tabLayout = FindViewById<TabLayout>(Resource.Id.report_details_tab_layout);
            tabLayout.TabMode = TabLayout.ModeFixed;
            tabLayout.TabGravity = TabLayout.GravityFill;
            tabLayout.SetupWithViewPager(viewPager);

            // The tabs need their custom views before UpdateTabIcons runs, because it reads each
            // tab's CustomView text.
            SetupTabItems();
            UpdateTabIcons();

            // The first tab shown is the quick view (index 1). When the quick view is hidden, it
            // is the grid (index 0).
            int initialTabIndex = 1;
            if (HideQuickView)
            {
                initialTabIndex = 0;
            }

            // Icons were drawn above while SelectedTabIndex was still 0. Moving from page 0 to
            // page 1 raises PageSelected, which redraws the icons for tab 1.
            tabAdapter.SelectedTabIndex = initialTabIndex;
            viewPager.SetCurrentItem(initialTabIndex, false);
        }

        private void SelectChartTab()
        {
            // The chart is the last page: index 2 with the quick view, or 1 without it.
            int chartTabIndex = 2;
            if (HideQuickView)
            {
                chartTabIndex = 1;
            }

            tabAdapter.SelectedTabIndex = chartTabIndex;
            viewPager.SetCurrentItem(chartTabIndex, false);
        }

        private void SelectQuickViewTab()
        {
            // Does nothing when the quick view page doesn't exist.
            if (!HideQuickView)
            {
                const int QuickViewTabIndex = 1;
                tabAdapter.SelectedTabIndex = QuickViewTabIndex;
                viewPager.SetCurrentItem(QuickViewTabIndex, false);
            }
        }

        private void SelectGridTab()
        {
            const int GridTabIndex = 0;
            tabAdapter.SelectedTabIndex = GridTabIndex;
            viewPager.SetCurrentItem(GridTabIndex, false);
        }

        private void GoBack()
        {
            IOCManager.Container.Resolve<INavigationService>().GoBack();
        }

        /// <summary>
        /// Keeps the adapter's selected index in step with swipes and tab taps, then redraws the
        /// highlight.
        /// </summary>
        private void ViewPager_PageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            tabAdapter.SelectedTabIndex = e.Position;

            UpdateTabIcons();
        }

        private void ReportDetailsViewModelViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Both view models write to the same banner, so whichever one changes last decides
            // what is shown.
            if (e.PropertyName == nameof(ReportDetailsViewModel.OfflineData))
            {
                if (ReportDetailsViewModel.OfflineData)
                {
                    offlineBannerTextView.Text = ReportDetailsViewModel.DisplayMessage;
                    offlineBannerView.Visibility = ViewStates.Visible;
                }
                else
                {
                    offlineBannerView.Visibility = ViewStates.Gone;
                }
            }
            else if (e.PropertyName == nameof(ReportDetailsViewModel.ReportMetadata))
            {
                // Keeps the toolbar title in step when the report metadata is replaced.
                SupportActionBar.Title = ReportDetailsViewModel.ReportMetadata.Name1;
            }
        }

        /// <summary>
        /// Like the report handler, but the chart supplies its own offline message.
        /// </summary>
        private void ChartViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ChartViewModel.OfflineData))
            {
                if (ChartViewModel.OfflineData)
                {
                    offlineBannerTextView.Text = ChartViewModel.OfflineMessage;
                    offlineBannerView.Visibility = ViewStates.Visible;
                }
                else
                {
                    offlineBannerView.Visibility = ViewStates.Gone;
                }
            }
        }

        private void UpdateTabIcons()
        {
            // First every tab gets its inactive icon. Then the selected one is switched to its
            // active icon. For example, with the quick view hidden the chart is at index 1, so
            // case 1 uses the active line chart icon.
            tabLayout.GetTabAt(0).SetIcon(Resource.Drawable.clipboard);

            int tabIndex = 1;
            if (!HideQuickView)
            {
                tabLayout.GetTabAt(1).SetIcon(Resource.Drawable.crystalball);
                tabIndex = 2;
            }

            tabLayout.GetTabAt(tabIndex).SetIcon(Resource.Drawable.linechart);

            switch (tabAdapter.SelectedTabIndex)
            {
                case 0:
                    tabLayout.GetTabAt(0).SetIcon(Resource.Drawable.clipboardactive);
                    break;
                case 1:
                    tabLayout.GetTabAt(1).SetIcon(HideQuickView ? Resource.Drawable.linechartactive : Resource.Drawable.crystalballactive);
                    break;
                case 2:
                    tabLayout.GetTabAt(2).SetIcon(Resource.Drawable.linechartactive);
                    break;
            }

            // The selected tab's label is orange and every other label is white. This reads
            // CustomView, which SetupTabItems must have set.
            for (int i = 0; i < tabLayout.TabCount; ++i)
            {
                TextView tabTextView = tabLayout.GetTabAt(i).CustomView.FindViewById<TextView>(Android.Resource.Id.Text1);

                int colorResourceId = i == tabAdapter.SelectedTabIndex ? Resource.Color.orange : Resource.Color.white;
                tabTextView.SetTextColor(ColorUtil.ColorFromResource(this, colorResourceId));
            }
        }

        private void SetupTabItems()
        {
            for (int i = 0; i < tabLayout.TabCount; ++i)
            {
                // Each tab gets its own inflated view with a null root, and its label is fixed at
                // 13 dip.
                View tabItemView = LayoutInflater.Inflate(Resource.Layout.report_details_tabs, null);
                tabItemView.FindViewById<TextView>(Android.Resource.Id.Text1).SetTextSize(Android.Util.ComplexUnitType.Dip, 13);
                tabLayout.GetTabAt(i).SetCustomView(tabItemView);
            }
        }

        /// <summary>
        /// The timeframe is stored even when RefreshData skips because a refresh is already
        /// running.
        /// </summary>
        private void ApplyTimeFilter(TimeframeType timeframeType)
        {
            ReportDetailsViewModel.ContentTimeframe = timeframeType;

            RefreshData();
        }
    }

    /// <summary>
    /// Pager adapter with two pages (grid, chart) or three (grid, quick view, chart). It builds a
    /// new fragment for each position it is asked for and gives localized tab titles.
    /// SelectedTabIndex is only stored here for the activity to read and write.
    /// </summary>
    public class ReportDetailsTabAdapter : FragmentPagerAdapter
    {
        private readonly bool hideQuickView;

        private readonly ILocalizationService localizationService;

        /// <summary>
        /// Constructor used when a Java-side instance is wrapped. The fields keep their defaults
        /// here: hideQuickView is false and localizationService is null.
        /// </summary>
        public ReportDetailsTabAdapter(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public ReportDetailsTabAdapter(AndroidX.Fragment.App.FragmentManager fragmentManager, bool hideQuickView)
            : base(fragmentManager)
        {
            this.hideQuickView = hideQuickView;
            localizationService = IOCManager.Container.Resolve<ILocalizationService>();
        }

        /// <summary>
        /// Written by the activity on every page change and read by UpdateTabIcons. The adapter
        /// itself doesn't use it.
        /// </summary>
        public int SelectedTabIndex { get; set; }

        /// <summary>
        /// Must agree with the positions GetItem and GetPageTitleFormatted handle.
        /// </summary>
        public override int Count => hideQuickView ? 2 : 3;

        /// <summary>
        /// Positions are grid 0, then quick view 1 and chart 2, or chart 1 when the quick view is
        /// hidden. Any other position returns null.
        /// </summary>
        public override AndroidX.Fragment.App.Fragment GetItem(int position)
        {
            if (hideQuickView)
            {
                switch (position)
                {
                    case 0:
                        return new ReportDetailsGridFragment();
                    case 1:
                        return new ReportDetailsChartFragment();
                    default:
                        return null;
                }
            }

            switch (position)
            {
                case 0:
                    return new ReportDetailsGridFragment();
                case 1:
                    return new ReportDetailsQuickViewFragment();
                case 2:
                    return new ReportDetailsChartFragment();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Titles use the same position layout as GetItem. A position outside it gets an empty
        /// title.
        /// </summary>
        public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
        {
            string title;
            if (hideQuickView)
            {
                switch (position)
                {
                    case 0:
                        title = localizationService.Localize("ShowGridButtonText");
                        break;
                    case 1:
                        title = localizationService.Localize("ShowChartViewButtonText");
                        break;
                    default:
                        title = string.Empty;
                        break;
                }
            }
            else
            {
                switch (position)
                {
                    case 0:
                        title = localizationService.Localize("ShowGridButtonText");
                        break;
                    case 1:
                        title = localizationService.Localize("ShowQuickViewButtonText");
                        break;
                    case 2:
                        title = localizationService.Localize("ShowChartViewButtonText");
                        break;
                    default:
                        title = string.Empty;
                        break;
                }
            }

            return new Java.Lang.String(title);
        }
    }
}
