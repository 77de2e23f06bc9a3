using System.Collections.Generic;
using Android.App;
using Android.OS;
using Autofac;
using JalvoFen.Droid.Services;
using JalvoFen.IOC;
using Xamarin.Forms.Platform.Android;

namespace JalvoFen.Droid.Activities
{
    /// <summary>
    /// Shows one Xamarin.Forms page (in a navigation page, so it can push its own) as a screen of
    /// the app; closing the page finishes the activity.
    /// </summary>
    [Activity(Label = "@string/app_name")]
    public class FormsPageActivity : FormsAppCompatActivity
    {
        /// <summary>
        /// The pages asked for, in order; each new activity shows the next one.
        /// </summary>
        internal static readonly Queue<Xamarin.Forms.Page> PendingPages = new Queue<Xamarin.Forms.Page>();

        /// <summary>
        /// The screen the page was shown over.
        /// </summary>
        internal Activity Under { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Under = IOCManager.Container.Resolve<ActivityService>().CurrentActivity;
            IOCManager.Container.Resolve<ActivityService>().CurrentActivity = this;

            Xamarin.Forms.Page page;
            lock (PendingPages)
            {
                page = PendingPages.Count > 0 ? PendingPages.Dequeue() : null;
            }

            if (page == null)
            {
                Finish();
                return;
            }

            Title = page.Title;
            LoadApplication(new Xamarin.Forms.Application { MainPage = new Xamarin.Forms.NavigationPage(page) });
        }

        protected override void OnResume()
        {
            base.OnResume();
            IOCManager.Container.Resolve<ActivityService>().CurrentActivity = this;
        }
    }
}
