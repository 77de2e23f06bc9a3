using Android.OS;
using AndroidX.AppCompat.App;
using Autofac;
using JalvoFen.Droid.Services;
using JalvoFen.Interfaces;
using JalvoFen.IOC;

namespace JalvoFen.Droid.Activities
{
    /// <summary>
    /// Base of the app's screens: while one is created or shown it is the current activity that the
    /// services show their dialogs and navigate from, and its key the navigation's current page.
    /// </summary>
    public class BaseActivity : AppCompatActivity
    {
        protected ILocalizationService LocalizationService { get; private set; }

        protected IAnalytics AnalyticsService { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            LocalizationService = IOCManager.Container.Resolve<ILocalizationService>();
            AnalyticsService = IOCManager.Container.Resolve<IAnalytics>();
            IOCManager.Container.Resolve<ActivityService>().CurrentActivity = this;
        }

        protected override void OnResume()
        {
            base.OnResume();
            IOCManager.Container.Resolve<ActivityService>().CurrentActivity = this;
            var navigationService = (NavigationService)IOCManager.Container.Resolve<GalaSoft.MvvmLight.Views.INavigationService>();
            navigationService.CurrentPageKey = navigationService.KeyOf(GetType());
        }
    }
}
