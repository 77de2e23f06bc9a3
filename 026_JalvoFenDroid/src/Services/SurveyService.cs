/*
 * Shows a one-time general feedback survey and sends the user's answer to the backend.
 * SurveyGeneralFeedback checks the display conditions, marks the survey as shown, then opens a
 * yes/no dialog. Either answer leads to ShowWhatToImproveMessage, which collects free text in an
 * AlertDialog and hands it back by completing a TaskCompletionSource from the button handlers. The
 * combined text is sent with the user's access token, and exceptions are reported to analytics
 * rather than thrown.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Android.Content;
using Android.Widget;
using AndroidX.AppCompat.App;
using GalaSoft.MvvmLight.Views;
using JalvoFen.Interfaces;

namespace JalvoFen.Droid.Services
{
    public class SurveyService : ISurveyService
    {
        private ActivityService activityService;
        private ILocalizationService localizationService;
        private IDialogService dialogService;
        private IJalvoFenService jalvoFenService;
        private IAnalytics analytics;
        private ILogOnService logOnService;
        private IUsageStatisticsService usageStatisticsService;
        private IUserPreferencesService userPreferencesService;
        private IInternetConnectivityService internetConnectivityService;

        /// <summary>
        /// Replaced on each call to ShowWhatToImproveMessage. The button handlers read this field
        /// when clicked, so they complete whichever source is current at that moment.
        /// </summary>
        private TaskCompletionSource<string> showWhatToImproveMessageTask;

        public SurveyService(ActivityService activityService, ILocalizationService localizationService, IDialogService dialogService, IJalvoFenService jalvoFenService, IAnalytics analytics, ILogOnService logOnService, IUsageStatisticsService usageStatisticsService, IUserPreferencesService userPreferencesService, IInternetConnectivityService internetConnectivityService)
        {
            this.activityService = activityService;
            this.localizationService = localizationService;
            this.dialogService = dialogService;
            this.jalvoFenService = jalvoFenService;
            this.analytics = analytics;
            this.logOnService = logOnService;
            this.usageStatisticsService = usageStatisticsService;
            this.userPreferencesService = userPreferencesService;
            this.internetConnectivityService = internetConnectivityService;
        }

        /// <summary>
        /// The survey appears only when it has not been shown before, the user is logged in and at
        /// least 15 sessions have been counted. A logged-in user at session 14 is skipped, and at
        /// session 15 it is shown. The connectivity check is awaited only once these local checks
        /// pass.
        /// </summary>
        public async Task SurveyGeneralFeedback()
        {
            try
            {
                var conditionNotMetToDisplaySurvey = userPreferencesService.RetrieveBoolUserPreference("SurveyGeneralFeedbackHasBeenDisplayed") ||
                                                 !logOnService.IsUserLoggedIn() ||
                                                 usageStatisticsService.RetrieveSessionCount() < 15;

                if (!conditionNotMetToDisplaySurvey)
                {
                    conditionNotMetToDisplaySurvey = !(await internetConnectivityService.IsConnected());
                }

                if (conditionNotMetToDisplaySurvey)
                {
                    return;
                }

                analytics.TrackEvent("SurveyGeneralFeedback");

                // The dialog callback receives true for the Yes button. Because the async lambda
                // is typed as Action<bool>, it runs as async void, so its own try block is the
                // only place its exceptions are caught.
                Action<bool> action = new Action<bool>(async (bool positiveAction) =>
                {
                    try
                    {
                        string userFeedback = string.Empty;
                        string userLikeTheApplication = "User does NOT enjoy Jalvofen";
                        if (positiveAction)
                        {
                            analytics.TrackEvent("SurveyGeneralFeedback_UserEnjoy");
                            userLikeTheApplication = "User enjoy Jalvofen";
                            userFeedback = await ShowWhatToImproveMessage(localizationService.Localize("SurveyGeneralShareImprovementMessage"));
                        }
                        else
                        {
                            analytics.TrackEvent("SurveyGeneralFeedback_UserDoNotEnjoy");
                            userFeedback = await ShowWhatToImproveMessage(localizationService.Localize("SurveyGeneralShareImprovementMessage"));
                        }

                        // The message joins the enjoyment sentence and the typed text, for example
                        // "User enjoy Jalvofen. Feedback: more filters".
                        await jalvoFenService.SendUserFeedback(await logOnService.RetrieveAccessToken(), userLikeTheApplication + ". Feedback: " + userFeedback);
                    }
                    catch (Exception ex)
                    {
                        this.analytics.TrackException(ex, "SurveyService:SurveyGeneralFeedback");
                    }
                });

                // The preference is saved before the dialog appears, so the survey is not offered
                // again even if the user dismisses it or the send fails.
                this.userPreferencesService.SaveUserPreference("SurveyGeneralFeedbackHasBeenDisplayed", true);
                await dialogService.ShowMessage(localizationService.Localize("SurveyGeneralMessage"), localizationService.Localize("SurveyGeneralTitle"), localizationService.Localize("Yes"), localizationService.Localize("No"), action);
            }
            catch (Exception ex)
            {
                this.analytics.TrackException(ex, "SurveyService:SurveyGeneralFeedback");
            }
        }

        /// <summary>
        /// Builds a dialog with a text field and returns the entered text when Yes is pressed, or a
        /// fixed refusal sentence when No is pressed. The returned task completes only through one
        /// of these two buttons.
        /// </summary>
        private async Task<string> ShowWhatToImproveMessage(string title)
        {
            showWhatToImproveMessageTask = new TaskCompletionSource<string>();

            AlertDialog.Builder builder = new AlertDialog.Builder(this.activityService.CurrentActivity);
            FrameLayout container = new FrameLayout(this.activityService.CurrentActivity);
            // The 40-pixel padding on each side is why 80 is subtracted from the screen width for
            // the field's maximum width. On a 1080-pixel-wide screen, the field is limited to 1000
            // pixels.
            container.SetPadding(40, 40, 40, 40);

            EditText input = new EditText(this.activityService.CurrentActivity);
            input.InputType = Android.Text.InputTypes.TextFlagCapWords;
            // The container has not been laid out yet, so its Width is 0 here; the screen width is used instead.
            input.SetMaxWidth(this.activityService.CurrentActivity.Resources.DisplayMetrics.WidthPixels - 80);
            // Allows multi-line input, showing at most five lines at once.
            input.SetSingleLine(false);
            input.SetMaxLines(5);
            container.AddView(input);

            builder.SetTitle(title);
            builder.SetView(container);
            builder.SetCancelable(true);
            builder.SetPositiveButton(localizationService.Localize("Yes"), delegate (object s, DialogClickEventArgs ev)
            {
                analytics.TrackEvent("SurveyServiceShowWhatToImproveMessage_Yes");
                showWhatToImproveMessageTask.SetResult(input.Text);

            });

            builder.SetNegativeButton(localizationService.Localize("No"), delegate (object s, DialogClickEventArgs ev)
            {
                analytics.TrackEvent("SurveyServiceShowWhatToImproveMessage_No");
                showWhatToImproveMessageTask.SetResult("User refused to send feedback details");
            });

            builder.Create().Show();
            return await showWhatToImproveMessageTask.Task;
        }
    }
}
