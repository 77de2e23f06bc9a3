using System.Linq;
using Android.App;
using Android.OS;
using Android.Widget;
using Autofac;
using JalvoFen.IOC;
using JalvoFen.ViewModel;

namespace JalvoFen.Droid.Activities
{
    /// <summary>
    /// The quiet hours of the alert notifications: one row per weekday with the hours in which
    /// notifications are accepted; a tap opens the day.
    /// </summary>
    [Activity(Label = "@string/app_name")]
    public class NotificationSettingActivity : BaseActivity
    {
        private NotificationSettingViewModel viewModel;
        private ListView dayListView;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.NotificationSetting);
            Title = LocalizationService.Localize("Notifications");

            viewModel = IOCManager.Container.Resolve<NotificationSettingViewModel>();
            dayListView = FindViewById<ListView>(Resource.Id.dayListView);
            dayListView.ItemClick += (s, e) => viewModel.ConfigureDay(viewModel.Days.OrderBy(d => d.DayOfWeek).ElementAt(e.Position).DayOfWeek);
        }

        /// <summary>
        /// The days are read again each time the screen shows, so a day just changed is up to date.
        /// </summary>
        protected override async void OnResume()
        {
            base.OnResume();
            await viewModel.Refresh();
            var rows = viewModel.Days.OrderBy(d => d.DayOfWeek).Select(d => viewModel.DayName(d.DayOfWeek) + ": " + viewModel.PeriodText(d)).ToList();
            dayListView.Adapter = new ArrayAdapter<string>(this, Resource.Layout.SimpleListItem, rows);
        }
    }
}
