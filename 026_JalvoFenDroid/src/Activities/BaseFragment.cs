using Android.Content.Res;
using Android.Views;
using AndroidX.Fragment.App;
using Autofac;
using JalvoFen.Interfaces;
using JalvoFen.IOC;

namespace JalvoFen.Droid.Activities
{
    /// <summary>
    /// Base of the app's fragments: the services they use, their view, and the screen name that is
    /// tracked each time the fragment is shown.
    /// </summary>
    public class BaseFragment : Fragment
    {
        public BaseFragment()
        {
            LocalizationService = IOCManager.Container.Resolve<ILocalizationService>();
            AnalyticsService = IOCManager.Container.Resolve<IAnalytics>();
        }

        protected string FragmentName { get; set; }

        protected View FragmentView { get; set; }

        protected ILocalizationService LocalizationService { get; private set; }

        protected IAnalytics AnalyticsService { get; private set; }

        /// <summary>
        /// Whether the fragment has been destroyed; work that finishes late (after a delay or a
        /// download) checks it before touching the fragment's views.
        /// </summary>
        protected bool Destroyed { get; private set; }

        public override void OnDestroy()
        {
            Destroyed = true;
            base.OnDestroy();
        }

        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            AdjustFragmentBaseOnOrientation(newConfig);
        }

        public override void OnResume()
        {
            base.OnResume();
            if (!string.IsNullOrEmpty(FragmentName))
            {
                AnalyticsService.TrackScreen(FragmentName);
            }
        }

        /// <summary>
        /// Lays the fragment out for the new orientation; fragments that differ between portrait
        /// and landscape override it.
        /// </summary>
        protected virtual void AdjustFragmentBaseOnOrientation(Configuration newConfig)
        {
        }
    }
}
