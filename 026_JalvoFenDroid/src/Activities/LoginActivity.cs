using System;
using System.ComponentModel;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Autofac;
using JalvoFen.Droid.UserControls;
using JalvoFen.Droid.Utilities;
using JalvoFen.IOC;
using JalvoFen.ViewModel;

namespace JalvoFen.Droid.Activities
{
    /// <summary>
    /// The log-on page: email and password (or the demo account), the region to use when the
    /// account has tenants in several, and a password reset. The tokens it gets go to Callback,
    /// which LogOnService sets before showing the page.
    /// </summary>
    [Activity(Label = "@string/app_name")]
    public class LoginActivity : BaseActivity
    {
        private LoginViewModel viewModel;
        private EditText emailEditText;
        private EditText passwordEditText;
        private TextView errorTextView;
        private ListView regionListView;
        private WaitingIndicator waitingIndicator;

        public static Action<AuthenticationInfo> Callback { get; set; }

        /// <summary>
        /// Leaving the log-on page leaves the app: nothing can be shown before a sign-in.
        /// </summary>
        public override void OnBackPressed()
        {
            FinishAffinity();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Login);

            viewModel = IOCManager.Container.Resolve<LoginViewModel>();
            viewModel.Callback = authenticationInfo => Callback?.Invoke(authenticationInfo);
            viewModel.PropertyChanged += ViewModel_PropertyChanged;

            emailEditText = FindViewById<EditText>(Resource.Id.emailEditText);
            emailEditText.Hint = LocalizationService.Localize("Email");
            passwordEditText = FindViewById<EditText>(Resource.Id.passwordEditText);
            passwordEditText.Hint = LocalizationService.Localize("Password");
            errorTextView = FindViewById<TextView>(Resource.Id.errorTextView);
            waitingIndicator = FindViewById<WaitingIndicator>(Resource.Id.WaitingIndicator);

            regionListView = FindViewById<ListView>(Resource.Id.regionListView);
            regionListView.ItemClick += (s, e) => viewModel.SelectRegion(viewModel.Regions[e.Position]);

            var loginButton = FindViewById<Button>(Resource.Id.loginButton);
            loginButton.Text = LocalizationService.Localize("Login");
            loginButton.Click += LoginButton_Click;

            var demoButton = FindViewById<Button>(Resource.Id.demoButton);
            demoButton.Text = LocalizationService.Localize("TryItNow");
            demoButton.Click += DemoButton_Click;

            var resetPasswordButton = FindViewById<Button>(Resource.Id.resetPasswordButton);
            resetPasswordButton.Text = LocalizationService.Localize("ResetPassword");
            resetPasswordButton.Click += ResetPasswordButton_Click;
        }

        protected override void OnDestroy()
        {
            if (viewModel != null)
            {
                viewModel.PropertyChanged -= ViewModel_PropertyChanged;
            }

            base.OnDestroy();
        }

        private async void LoginButton_Click(object sender, EventArgs e)
        {
            this.HideKeyboard();
            viewModel.UserName = emailEditText.Text;
            viewModel.Password = passwordEditText.Text;
            await viewModel.LogIn();
        }

        private async void DemoButton_Click(object sender, EventArgs e)
        {
            await viewModel.LogInAsDemo();
        }

        private async void ResetPasswordButton_Click(object sender, EventArgs e)
        {
            var resetPasswordViewModel = IOCManager.Container.Resolve<ResetPasswordViewModel>();
            resetPasswordViewModel.UserName = emailEditText.Text;
            if (await resetPasswordViewModel.ResetPassword())
            {
                Toast.MakeText(this, LocalizationService.Localize("ResetPasswordEmailSent"), ToastLength.Long).Show();
            }
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RunOnUiThread(() =>
            {
                switch (e.PropertyName)
                {
                    case nameof(LoginViewModel.IsBusy):
                        if (viewModel.IsBusy)
                        {
                            waitingIndicator.Show();
                        }
                        else
                        {
                            waitingIndicator.Hide();
                        }

                        break;
                    case nameof(LoginViewModel.ErrorMessage):
                        errorTextView.Text = viewModel.ErrorMessage;
                        errorTextView.Visibility = string.IsNullOrEmpty(viewModel.ErrorMessage) ? ViewStates.Gone : ViewStates.Visible;
                        break;
                    case nameof(LoginViewModel.Regions):
                        // Several regions: the user picks the one to use.
                        regionListView.Adapter = new ArrayAdapter<string>(this, Resource.Layout.SimpleListItem, viewModel.Regions.Select(r => r.Name).ToList());
                        regionListView.Visibility = viewModel.Regions.Count > 1 ? ViewStates.Visible : ViewStates.Gone;
                        break;
                }
            });
        }
    }
}
