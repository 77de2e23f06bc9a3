using System;
using System.ComponentModel;
using Android.App;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;
using Autofac;
using Newtonsoft.Json;
using JalvoFen.Droid.Services;
using JalvoFen.Droid.UserControls;
using JalvoFen.Droid.Utilities;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.ServerSchema;
using JalvoFen.ViewModel;
using JalvoFen.ViewModel.TALDATRA;

namespace JalvoFen.Droid.Activities.ReportDetails.TALDATRA
{
    /// <summary>
    /// The content detail screen: the selected content's title, time frame and offline state over
    /// its tabs (quick view, chart and map, which TALDATRAReportDetailsTabAdapter makes), and the
    /// menu to refresh, change the time frame, build an alert from its tags, save or delete it.
    /// Started from a launcher shortcut, it first selects the shortcut's content.
    /// </summary>
    [Activity(Label = "", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public partial class TALDATRAReportDetailsActivity : BaseActivity, IMotionEventProvider
    {
        private const int QuickViewTabIndex = 0;
        private const int ChartTabIndex = 1;
        private const int MapTabIndex = 2;

        private TextView titleTextView;
        private TextView timeFrameTextView;
        private TextView offlineTextView;
        private View headerView;
        private WaitingIndicator waitingIndicator;
        private TimeFilterDialog timeFilterDialog;
        private ICurrentlySelectedService currentlySelectedService;

        public TALDATRAReportDetailsViewModel ViewModel { get; private set; }

        public MotionEvent LastLongPressInfo { get; set; }

        public Action SelectQuickViewTabAction { get; private set; }

        public Action SelectChartTabAction { get; private set; }

        public Action SelectMapTabAction { get; private set; }

        public Action GoBackAction { get; private set; }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.report_details_menu, menu);
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.RefreshMenuItem:
                    RefreshData();
                    return true;
                case Resource.Id.TimeFilterMenuItem:
                    HandleTimeFilterTap();
                    return true;
                case Resource.Id.AddAlertMenuItem:
                    RunOnUiThread(async () => await ViewModel.AddMulitTagsAlert());
                    return true;
                case Resource.Id.SaveContentMenuItem:
                    RunOnUiThread(async () => await ViewModel.SaveContentXamarinPageNavigation());
                    return true;
                case Resource.Id.DeleteContentMenuItem:
                    ViewModel.DeleteContentXamarin();
                    return true;
                case Android.Resource.Id.Home:
                    Finish();
                    return true;
                default:
                    return base.OnOptionsItemSelected(item);
            }
        }

        /// <summary>
        /// A refresh asked for while one runs is dropped.
        /// </summary>
        public void RefreshData()
        {
            if (ViewModel.IsRefreshing)
            {
                return;
            }

            RunOnUiThread(async () => await ViewModel.RefreshAllData(false));
        }

        public void HandleTimeFilterTap()
        {
            timeFilterDialog = new TimeFilterDialog(LocalizationService, ApplyTimeFilter, RequestDisplayAdjustment);
            timeFilterDialog.Show(FragmentManager, "timefilter");
            AnalyticsService.TrackEvent("TimeFilter" + (this.IsPortrait() ? "Portrait" : "Landscape"));
        }

        /// <summary>
        /// An alert opened from a notification: its rows are selected on the next refresh.
        /// </summary>
        public void HandleAlertNotification(string alertNotification)
        {
            ViewModel.ShouldAutomaticallySelectRowsInAlertsOnNextRefresh = true;
            ViewModel.SelectedAlertNotification = JsonConvert.DeserializeObject<AlertNotification>(alertNotification);
        }

        public async void AddContentTagsAsync(TALDATRAQuickViewModel quickViewModel)
        {
            await ViewModel.SearchTagsXamarinPageNavigation(quickViewModel);
        }

        /// <summary>
        /// In landscape the tabs give all the room to the content: the header is hidden.
        /// </summary>
        public void RequestDisplayAdjustment()
        {
            headerView.Visibility = this.IsPortrait() ? ViewStates.Visible : ViewStates.Gone;
        }

        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            RequestDisplayAdjustment();
        }

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.TALDATRA_ReportDetails);

            headerView = FindViewById(Resource.Id.reportDetailsHeader);
            titleTextView = FindViewById<TextView>(Resource.Id.title1);
            timeFrameTextView = FindViewById<TextView>(Resource.Id.title2);
            offlineTextView = FindViewById<TextView>(Resource.Id.offline_text);
            waitingIndicator = FindViewById<WaitingIndicator>(Resource.Id.WaitingIndicator);

            currentlySelectedService = IOCManager.Container.Resolve<ICurrentlySelectedService>();
            ViewModel = new TALDATRAReportDetailsViewModel(IOCManager.Container.Resolve<ILogOnService>(), IOCManager.Container.Resolve<IJalvoFenService>());

            var shortcutContentId = Intent.GetStringExtra(LauncherShortcutManager.ContentIdExtra);
            if (shortcutContentId != null)
            {
                await ViewModel.PrepareContentFromShorcut(shortcutContentId);
            }

            if (currentlySelectedService.Report == null)
            {
                AnalyticsService.TrackException("TALDATRAReportDetailsActivity.OnCreate: There is no currently selected content.");
                Finish();
                return;
            }

            ViewModel.Setup(currentlySelectedService);
            ViewModel.SetupMessenger();
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            ViewModel.actionForBack = () => RunOnUiThread(Finish);

            SelectQuickViewTabAction = () => SelectTab(QuickViewTabIndex);
            SelectChartTabAction = () => SelectTab(ChartTabIndex);
            SelectMapTabAction = () => SelectTab(MapTabIndex);
            GoBackAction = () => IOCManager.Container.Resolve<GalaSoft.MvvmLight.Views.INavigationService>().GoBack();

            titleTextView.Text = ViewModel.Title;
            Title = ViewModel.Title;
            // The refresh starts the content (its details exist once it has started) before the
            // pager makes its pages, as on a device, where the pages come after OnCreate.
            var refresh = ViewModel.RefreshAllData();
            InitializeTabPages();
            RequestDisplayAdjustment();

            await refresh;
            ShowTimeFrame();
        }

        protected override void OnPause()
        {
            timeFilterDialog?.Dismiss();
            base.OnPause();
        }

        protected override void OnDestroy()
        {
            if (ViewModel != null)
            {
                ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
                ViewModel.CleanupMessenger();
            }

            base.OnDestroy();
        }

        /// <summary>
        /// The tabs come from the pages that draw the content (TALDATRAReportDetailsActivity.Tabs.cs).
        /// </summary>
        partial void InitializeTabPages();

        partial void SelectTab(int index);

        private void ApplyTimeFilter(TimeframeType timeFrame)
        {
            RunOnUiThread(async () =>
            {
                await ViewModel.UpdateContentTimeFrame(timeFrame);
                ShowTimeFrame();
            });
        }

        private void ShowTimeFrame()
        {
            var contentDetails = currentlySelectedService.TALDATRADataService.CurrentContentDetails;
            timeFrameTextView.Text = contentDetails == null ? string.Empty : TALDATRAViewModelHelper.LocalizeContentTimeFrame(contentDetails.TimeFrame);
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RunOnUiThread(() =>
            {
                if (e.PropertyName == nameof(ViewModel.IsRefreshing))
                {
                    if (ViewModel.IsRefreshing)
                    {
                        waitingIndicator.Show();
                    }
                    else
                    {
                        waitingIndicator.Hide();
                        // A refresh can follow a new name (a content saved from this screen).
                        titleTextView.Text = Title = ViewModel.Title;
                        ShowTimeFrame();
                    }
                }
                else if (e.PropertyName == nameof(ViewModel.OfflineData) || e.PropertyName == nameof(ViewModel.DisplayMessage))
                {
                    offlineTextView.Text = ViewModel.DisplayMessage;
                    offlineTextView.Visibility = ViewModel.OfflineData ? ViewStates.Visible : ViewStates.Gone;
                }
            });
        }
    }
}
