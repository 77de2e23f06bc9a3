using System;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Autofac;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.ViewModel;

namespace JalvoFen.Droid.Activities
{
    /// <summary>
    /// The settings: who is signed in, in which tenant and region; switching tenant, the quiet
    /// hours of the notifications, analytics opt-out, downloading everything for offline use, and
    /// log off (which goes back to the log-on page).
    /// </summary>
    public class SettingsFragment : BaseFragment
    {
        private SettingsViewModel viewModel;
        private TextView userTextView;
        private TextView tenantTextView;
        private TextView regionTextView;
        private Button switchTenantButton;

        public SettingsFragment()
        {
            FragmentName = "Settings";
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            viewModel = IOCManager.Container.Resolve<SettingsViewModel>();
            FragmentView = inflater.Inflate(Resource.Layout.SettingsFragment, container, false);

            userTextView = FragmentView.FindViewById<TextView>(Resource.Id.userTextView);
            tenantTextView = FragmentView.FindViewById<TextView>(Resource.Id.tenantTextView);
            regionTextView = FragmentView.FindViewById<TextView>(Resource.Id.regionTextView);

            switchTenantButton = FragmentView.FindViewById<Button>(Resource.Id.switchTenantButton);
            switchTenantButton.Text = LocalizationService.Localize("SwitchTenant");
            switchTenantButton.Click += async (s, e) =>
            {
                await viewModel.SwitchTenant();
                await SplashActivity.UseChosenTenant();
                ShowSession();
            };

            var notificationsButton = FragmentView.FindViewById<Button>(Resource.Id.notificationsButton);
            notificationsButton.Text = LocalizationService.Localize("Notifications");
            notificationsButton.Click += (s, e) => viewModel.OpenNotificationSettings();

            var analyticsSwitch = FragmentView.FindViewById<Switch>(Resource.Id.analyticsSwitch);
            analyticsSwitch.Text = LocalizationService.Localize("OptOutSwitchTitle");
            analyticsSwitch.Checked = viewModel.IsAnalyticsEnabled;
            analyticsSwitch.CheckedChange += (s, e) => viewModel.IsAnalyticsEnabled = e.IsChecked;

            var downloadAllButton = FragmentView.FindViewById<Button>(Resource.Id.downloadAllButton);
            downloadAllButton.Text = LocalizationService.Localize("DownloadAllContent");
            downloadAllButton.Click += async (s, e) => await IOCManager.Container.Resolve<IDownloadAllServiceFacade>().DownloadAll();

            var logOffButton = FragmentView.FindViewById<Button>(Resource.Id.logOffButton);
            logOffButton.Text = LocalizationService.Localize("LogOffButtonText");
            logOffButton.Click += LogOffButton_Click;

            ShowSession();
            return FragmentView;
        }

        private void ShowSession()
        {
            userTextView.Text = viewModel.UserEmail;
            tenantTextView.Text = viewModel.TenantName;
            regionTextView.Text = viewModel.RegionName;
            switchTenantButton.Visibility = viewModel.CanSwitchTenant ? ViewStates.Visible : ViewStates.Gone;
        }

        private void LogOffButton_Click(object sender, EventArgs e)
        {
            viewModel.LogOff();
            var intent = new Intent(Activity, typeof(SplashActivity));
            intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
            StartActivity(intent);
        }
    }
}
