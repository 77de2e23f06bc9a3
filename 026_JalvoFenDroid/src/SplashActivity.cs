using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Autofac;
using JalvoFen.Droid.Activities;
using JalvoFen.Droid.Services;
using JalvoFen.Interfaces;
using JalvoFen.IOC;


namespace JalvoFen.Droid
{
    /// <summary>
    /// The launcher: readies Xamarin.Forms and the encrypted cache, shows the first-use tour once, runs the log-on flow (sign in,
    /// accept the terms and choose a tenant after a fresh sign-in), then opens the main screen with
    /// the action and extras it was started with (a launcher shortcut's content). Each start of a
    /// signed-in user counts as a session.
    /// </summary>
    [Activity(Label = "@string/app_name", MainLauncher = true)]
    public class SplashActivity : BaseActivity
    {
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Splash);

            Xamarin.Forms.Forms.Init(this, savedInstanceState);
            Xamarin.Forms.DependencyService.Register<INativePage, NativePageItem>();

            try
            {
                await CreateEncryptionKey();
                await ShowFirstUserXp();
                await LogOn();
                IOCManager.Container.Resolve<IUsageStatisticsService>().IncrementSessionCount();
            }
            catch (Exception ex)
            {
                AnalyticsService.TrackException(ex, "SplashActivity.OnCreate");
                await IOCManager.Container.Resolve<GalaSoft.MvvmLight.Views.IDialogService>().ShowError(LocalizationService.Localize("UnexpectedErrorMessage"), LocalizationService.Localize("ApplicationName"), LocalizationService.Localize("ButtonTextOk"), Finish);
                return;
            }

            var intent = new Intent(this, typeof(MainActivity));
            intent.SetAction(Intent?.Action);
            if (Intent?.Extras != null)
            {
                intent.PutExtras(Intent.Extras);
            }

            StartActivity(intent);
            Finish();
        }

        /// <summary>
        /// The key of the encrypted cache (FileAccessService) is made once per installation.
        /// </summary>
        private static async Task CreateEncryptionKey()
        {
            var keyChainService = IOCManager.Container.Resolve<IKeyChainService>();
            if (string.IsNullOrEmpty(await keyChainService.RetrieveKeyChainValue("EncryptionKey")))
            {
                keyChainService.SaveKeyChainValue("EncryptionKey", Guid.NewGuid().ToString("N"));
            }
        }

        /// <summary>
        /// The first start of the app on a device shows the first-use tour; its "Got it" closes it.
        /// </summary>
        private async Task ShowFirstUserXp()
        {
            var userPreferencesService = IOCManager.Container.Resolve<IUserPreferencesService>();
            if (userPreferencesService.DoesKeyExist("FirstUserXpShown"))
            {
                return;
            }

            var ended = new TaskCompletionSource<bool>();
            lock (FormsPageActivity.PendingPages)
            {
                FormsPageActivity.PendingPages.Enqueue(new Forms.Views.FirstUserXpContentPage(() => ended.TrySetResult(true)));
            }

            StartActivity(typeof(FormsPageActivity));
            await ended.Task;
            userPreferencesService.SaveUserPreference("FirstUserXpShown", true);
            IOCManager.Container.Resolve<INativePage>().DismissModalViewController();
        }

        /// <summary>
        /// Signs in (the log-on page shows when nobody is signed in). After a fresh sign-in the
        /// user accepts the terms, then chooses a tenant; refusing the terms signs the user off and
        /// the log-on page shows again. Log off clears the tenant count, which marks a fresh
        /// sign-in.
        /// </summary>
        private async Task LogOn()
        {
            var logOnService = IOCManager.Container.Resolve<ILogOnService>();
            var userPreferencesService = IOCManager.Container.Resolve<IUserPreferencesService>();
            while (true)
            {
                var token = await logOnService.RetrieveAccessToken();
                IOCManager.Container.Resolve<ActivityService>().CurrentActivity = this;
                if (userPreferencesService.DoesKeyExist("NumberOfTALDATRATenants"))
                {
                    return;
                }

                var accepted = await IOCManager.Container.Resolve<IConsentDialogService>().ShowConsentDialog(token);
                IOCManager.Container.Resolve<ActivityService>().CurrentActivity = this;
                if (!accepted)
                {
                    logOnService.LogOff();
                    continue;
                }

                await IOCManager.Container.Resolve<ITenantPicker>().SelectTenant(token);
                await UseChosenTenant();
                return;
            }
        }

        /// <summary>
        /// Gets a token for the tenant just chosen and keeps the tenant's name for the settings.
        /// </summary>
        internal static async Task UseChosenTenant()
        {
            await IOCManager.Container.Resolve<ILogOnService>().ForceUpdateRefreshToken();
            var sessionDetails = await IOCManager.Container.Resolve<IDataAccessService>().GetUserDetails();
            IOCManager.Container.Resolve<IUserPreferencesService>().SaveUserPreference("SelectedTenantName", sessionDetails?.TenantName ?? string.Empty);
        }
    }
}
