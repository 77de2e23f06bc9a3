using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Autofac;
using JalvoFen.Droid.Activities;
using JalvoFen.Droid.Activities.ReportList;
using JalvoFen.Droid.Services;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using System.Threading.Tasks;

namespace JalvoFen.Droid
{
    /// <summary>
    /// The home screen: the content list, the alerts and the settings, one at a time, chosen in the
    /// bottom bar. Started from a launcher shortcut, it opens the shortcut's content. Then come the
    /// latest banner and, once, the feedback survey.
    /// </summary>
    [Activity(Label = "@string/app_name")]
    public class MainActivity : BaseActivity
    {
        /// <summary>
        /// Opens the alerts of a location (an asset's) instead of the content list.
        /// </summary>
        public const string AlertLocationExtra = "AlertLocation";

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Main);

            var contentTabButton = FindViewById<Button>(Resource.Id.contentTabButton);
            contentTabButton.Text = LocalizationService.Localize("ContentListScreenTitle");
            contentTabButton.Click += (s, e) => Show(new ReportListFragment());

            var alertsTabButton = FindViewById<Button>(Resource.Id.alertsTabButton);
            alertsTabButton.Text = LocalizationService.Localize("AlertsScreenTabBarTitle");
            alertsTabButton.Click += (s, e) => Show(new AlertListFragment());

            var settingsTabButton = FindViewById<Button>(Resource.Id.settingsTabButton);
            settingsTabButton.Text = LocalizationService.Localize("SettingsMenuTitle");
            settingsTabButton.Click += (s, e) => Show(new SettingsFragment());

            ShowFor(Intent);

            if (Intent?.Action == LauncherShortcutManager.ShortcutAction && Intent.HasExtra(LauncherShortcutManager.ContentIdExtra))
            {
                // As the content list opens it: by the content's type (a chart, a dashboard, a graphic).
                System.Enum.TryParse(Intent.GetStringExtra(LauncherShortcutManager.ContentTypeExtra), out Model.ContentType contentType);
                await IOCManager.Container.Resolve<IContentService>().OpenContent(Intent.GetStringExtra(LauncherShortcutManager.ContentIdExtra), contentType);
            }

            await IOCManager.Container.Resolve<UpdateService>().HandleUpdate();
            await ShowLatestBanner();
            await IOCManager.Container.Resolve<ISurveyService>().SurveyGeneralFeedback();
        }

        /// <summary>
        /// The latest banner that may show again comes up at the bottom; its button opens its link
        /// and closes it.
        /// </summary>
        private async Task ShowLatestBanner()
        {
            try
            {
                var bannerService = IOCManager.Container.Resolve<IBannerService>();
                await bannerService.CreateBannerData();
                var banner = await bannerService.ShowLatestBanner();
                if (!string.IsNullOrEmpty(banner?.BannerMessage))
                {
                    IOCManager.Container.Resolve<IToastService>().Show(banner.BannerMessage, banner.BannerButtonText, async () =>
                    {
                        IOCManager.Container.Resolve<IExternalApplicationLauncher>().OpenUrl(banner.BannerLink);
                        await bannerService.UpdateBanner(banner);
                    });
                }
            }
            catch (System.Exception ex)
            {
                AnalyticsService.TrackException(ex, "MainActivity.ShowLatestBanner");
            }
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            ShowFor(intent);
        }

        private void ShowFor(Intent intent)
        {
            var alertLocation = intent?.GetStringExtra(AlertLocationExtra);
            // An empty location (after an alert is saved, deleted, suspended or resumed) is the whole alert list.
            Show(alertLocation == null ? new ReportListFragment() : (AndroidX.Fragment.App.Fragment)new AlertListFragment { Location = alertLocation == string.Empty ? null : alertLocation });
        }

        private void Show(AndroidX.Fragment.App.Fragment fragment)
        {
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.mainContent, fragment).Commit();
        }
    }
}
