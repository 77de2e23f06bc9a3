/*
 * Android dialogs for the base update service. Both the upgrade and the what's-new dialog are
 * shown through WebViewDialog on the current activity and pass the text and button callbacks
 * straight through. The what's-new dialog can be turned off by a stored preference.
 */
using System;
using JalvoFen.Droid.Utilities;
using JalvoFen.Services;
using JalvoFen.Interfaces;

namespace JalvoFen.Droid.Services
{
    public class UpdateService : BaseUpdateService
    {
        private ActivityService activityService;

        public UpdateService(IPlatformInformation platformInformation,
            IJalvoFenService jalvoFenService,
            ILogOnService logOnService,
            IAnalytics analyticService,
            IPlatformAction platformAction,
            IUserPreferencesService userPreferenceService,
            ActivityService activityService,
            ILocalizationService localizationService):base(platformInformation, jalvoFenService, logOnService, analyticService, platformAction, userPreferenceService, localizationService)
        {
            this.activityService = activityService;
        }

        /// <summary>
        /// Both button actions are handed to WebViewDialog unchanged. When they run is up to that
        /// dialog.
        /// </summary>
        protected override void ShowUpgradeDialog(string title, string text, string positiveButtonText, Action positiveButtonClickedAction, string negativeButtonText, Action negativeButtonClickedAction)
        {
            WebViewDialog.ShowDialog(activityService.CurrentActivity, title, text, positiveButtonText, positiveButtonClickedAction, negativeButtonText, negativeButtonClickedAction);
        }

        protected override void ShowWhatIsNewDialog(string title, string text, string positiveButtonText)
        {
            // Skipped only when "DisableWhatsNewDialogBackDoor" is stored and true. A missing key
            // or a stored false shows the dialog.
            if(UserPreferenceService.DoesKeyExist("DisableWhatsNewDialogBackDoor") && UserPreferenceService.RetrieveBoolUserPreference("DisableWhatsNewDialogBackDoor"))
            {
                return;
            }

            // This overload passes only a positive button text.
            WebViewDialog.ShowDialog(activityService.CurrentActivity, title, text, positiveButtonText);
        }
    }
}
