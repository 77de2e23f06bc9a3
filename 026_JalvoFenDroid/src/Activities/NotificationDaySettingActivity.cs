using System;
using Android.App;
using Android.OS;
using Android.Widget;
using Autofac;
using Newtonsoft.Json;
using JalvoFen.Droid.Services;
using JalvoFen.IOC;
using JalvoFen.ServerSchema;
using JalvoFen.ViewModel;

namespace JalvoFen.Droid.Activities
{
    /// <summary>
    /// One weekday's notification hours: never, all day, or from a start to an end time ("HH:mm").
    /// The day comes as the navigation parameter; saving goes back.
    /// </summary>
    [Activity(Label = "@string/app_name")]
    public class NotificationDaySettingActivity : BaseActivity
    {
        private NotificationDaySettingConfigureViewModel viewModel;
        private Switch neverSwitch;
        private Switch allDaySwitch;
        private EditText startEditText;
        private EditText endEditText;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.NotificationDaySetting);

            viewModel = IOCManager.Container.Resolve<NotificationDaySettingConfigureViewModel>();
            viewModel.Initialize(JsonConvert.DeserializeObject<int>(Intent.GetStringExtra(NavigationService.NavigationParameterIntentExtraName)));
            Title = viewModel.DayName;

            neverSwitch = FindViewById<Switch>(Resource.Id.neverSwitch);
            neverSwitch.Text = LocalizationService.Localize("Never");
            neverSwitch.Checked = viewModel.Never;
            allDaySwitch = FindViewById<Switch>(Resource.Id.allDaySwitch);
            allDaySwitch.Text = LocalizationService.Localize("AllDay");
            allDaySwitch.Checked = viewModel.AllDay;
            startEditText = FindViewById<EditText>(Resource.Id.startEditText);
            startEditText.Hint = LocalizationService.Localize("Starts");
            startEditText.Text = $"{viewModel.Start.Hour:00}:{viewModel.Start.Minute:00}";
            endEditText = FindViewById<EditText>(Resource.Id.endEditText);
            endEditText.Hint = LocalizationService.Localize("Ends");
            endEditText.Text = $"{viewModel.End.Hour:00}:{viewModel.End.Minute:00}";

            var saveButton = FindViewById<Button>(Resource.Id.saveButton);
            saveButton.Text = LocalizationService.Localize("Save");
            saveButton.Click += SaveButton_Click;
        }

        private async void SaveButton_Click(object sender, EventArgs e)
        {
            viewModel.Never = neverSwitch.Checked;
            viewModel.AllDay = allDaySwitch.Checked;
            viewModel.Start = ParseMoment(startEditText.Text, viewModel.Start);
            viewModel.End = ParseMoment(endEditText.Text, viewModel.End);
            if (await viewModel.Save())
            {
                Finish();
            }
        }

        /// <summary>
        /// A time typed as "H:mm"; anything else keeps the time there was.
        /// </summary>
        private static Moment ParseMoment(string text, Moment current)
        {
            return TimeSpan.TryParse(text, out var time) && time.TotalHours < 24 ? new Moment { Hour = time.Hours, Minute = time.Minutes } : current;
        }
    }
}
