using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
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
    /// The alert on one tag, row or column: the condition (operator), its threshold or range (or
    /// the state of a discrete tag), whether to notify when back to normal; save, or delete an
    /// alert that is set. What to configure comes as the navigation parameter.
    /// </summary>
    [Activity(Label = "@string/app_name")]
    public class AlertConfigurationActivity : BaseActivity
    {
        private AlertConfigurationViewModel viewModel;
        private Spinner operationSpinner;
        private Spinner stateSpinner;
        private EditText thresholdEditText;
        private EditText threshold2EditText;
        private Switch backToNormalSwitch;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.AlertConfiguration);

            viewModel = IOCManager.Container.Resolve<AlertConfigurationViewModel>();
            viewModel.Initialize(JsonConvert.DeserializeObject<Dictionary<string, object>>(Intent.GetStringExtra(NavigationService.NavigationParameterIntentExtraName)));
            Title = LocalizationService.Localize("AlertTitle");

            FindViewById<TextView>(Resource.Id.title1).Text = viewModel.FormattedAlertName;
            FindViewById<TextView>(Resource.Id.title2).Text = LocalizationService.Localize("AlertConfigurationNotifyMeWhen");

            operationSpinner = FindViewById<Spinner>(Resource.Id.operationSpinner);
            operationSpinner.Adapter = new ArrayAdapter<string>(this, Resource.Layout.SimpleListItem, viewModel.Operations.Select(o => o.DisplayName).ToList());
            operationSpinner.SetSelection(Math.Max(0, viewModel.GetSelectedOperationIndex()));
            operationSpinner.ItemSelected += (s, e) => ShowThresholds(viewModel.Operations[e.Position]);

            stateSpinner = FindViewById<Spinner>(Resource.Id.stateSpinner);
            stateSpinner.Adapter = new ArrayAdapter<string>(this, Resource.Layout.SimpleListItem, viewModel.DiscreteStates);

            thresholdEditText = FindViewById<EditText>(Resource.Id.thresholdEditText);
            thresholdEditText.Hint = LocalizationService.Localize("AlertConfigurationThresholdHint");
            thresholdEditText.Text = viewModel.ConvertThresholdToSpecifiedCulture(CultureInfo.CurrentCulture, viewModel.Threshold);
            threshold2EditText = FindViewById<EditText>(Resource.Id.threshold2EditText);
            threshold2EditText.Hint = LocalizationService.Localize("AlertConfigurationRangeHighHint");
            threshold2EditText.Text = viewModel.ConvertThresholdToSpecifiedCulture(CultureInfo.CurrentCulture, viewModel.Threshold2);

            backToNormalSwitch = FindViewById<Switch>(Resource.Id.backToNormalSwitch);
            backToNormalSwitch.Text = LocalizationService.Localize("AlertConfigurationNotifyWhenBackToNormal");
            backToNormalSwitch.Checked = viewModel.NotifyWhenBackToNormal;

            var saveButton = FindViewById<Button>(Resource.Id.saveButton);
            saveButton.Text = LocalizationService.Localize("AlertSave");
            saveButton.Click += async (s, e) => await viewModel.ConfigureAlert(thresholdEditText.Text, threshold2EditText.Text, operationSpinner.SelectedItemPosition, stateSpinner.SelectedItemPosition, CultureInfo.CurrentCulture, backToNormalSwitch.Checked);

            var deleteButton = FindViewById<Button>(Resource.Id.deleteButton);
            deleteButton.Text = LocalizationService.Localize("AlertDelete");
            deleteButton.Visibility = viewModel.IsAlertConfigured ? ViewStates.Visible : ViewStates.Gone;
            deleteButton.Click += async (s, e) => await viewModel.DeleteAlertSetting();

            if (viewModel.SelectedOperation != null)
            {
                ShowThresholds(viewModel.SelectedOperation);
            }
        }

        /// <summary>
        /// Discrete tags choose a state; ranges take two values; changes and zones take none.
        /// </summary>
        private void ShowThresholds(AlertConfigOperator operation)
        {
            var discrete = viewModel.AlertType == AlertType.DISCRETETAG;
            var acronym = operation.OperatorAcronym;
            var range = acronym == AlertConfigOperator.OUTSIDERANGE || acronym == AlertConfigOperator.WITHINRANGE;
            var valueless = acronym == AlertConfigOperator.CHANGES || acronym == AlertConfigOperator.ENTERZONE || acronym == AlertConfigOperator.EXITZONE;
            stateSpinner.Visibility = discrete ? ViewStates.Visible : ViewStates.Gone;
            thresholdEditText.Visibility = discrete || valueless ? ViewStates.Gone : ViewStates.Visible;
            threshold2EditText.Visibility = range ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
