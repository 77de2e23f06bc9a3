using System;
using System.Threading.Tasks;
using JalvoFen.Interfaces;

namespace JalvoFen.ViewModel
{
    /// <summary>
    /// The reset password screen: asks the server to send the user a password reset email.
    /// </summary>
    public class ResetPasswordViewModel : BaseViewModel
    {
        private readonly IJalvoFenService jalvoFenService;
        private readonly IInternetConnectivityService internetConnectivityService;
        private readonly ILocalizationService localizationService;
        private readonly IAnalytics analyticsService;
        private bool isBusy;

        public ResetPasswordViewModel(IJalvoFenService jalvoFenService, IInternetConnectivityService internetConnectivityService, ILocalizationService localizationService, IAnalytics analyticsService)
        {
            this.jalvoFenService = jalvoFenService;
            this.internetConnectivityService = internetConnectivityService;
            this.localizationService = localizationService;
            this.analyticsService = analyticsService;
        }

        public string UserName { get; set; }

        public bool IsBusy
        {
            get => isBusy;
            set { isBusy = value; RaisePropertyChangedEvent(nameof(IsBusy)); }
        }

        /// <summary>
        /// True when the server took the request.
        /// </summary>
        public async Task<bool> ResetPassword()
        {
            if (string.IsNullOrWhiteSpace(UserName))
            {
                await DisplayErrorMessage(localizationService.Localize("InvalidEmailAddressMessage"));
                return false;
            }

            if (!await internetConnectivityService.IsConnected())
            {
                await DisplayErrorMessage(localizationService.Localize("NoNetworkErrorMessage"));
                return false;
            }

            IsBusy = true;
            try
            {
                await jalvoFenService.ResetPassword(UserName.Trim());
                analyticsService.TrackEvent("ResetPassword");
                return true;
            }
            catch (Exception ex)
            {
                analyticsService.TrackException(ex, "ResetPasswordViewModel.ResetPassword");
                await DisplayErrorMessage(localizationService.Localize("UnexpectedErrorMessage"));
                return false;
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
