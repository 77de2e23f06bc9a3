/*
 * Shows the consent screen by starting ConsentActivity from the current activity. On an answer, it
 * finishes whatever activity is current before passing the answer to the base class.
 */
using Android.Content;
using JalvoFen.Droid.Activities;
using JalvoFen.Services;

namespace JalvoFen.Droid.Services
{
    public class ConsentDialogService : BaseConsentDialogService
    {
        private readonly ActivityService activityService;
        public ConsentDialogService(ActivityService activityService) : base()
        {
            this.activityService = activityService;
        }

        public override void AnswerConsent(bool isAccepted)
        {
            this.activityService.CurrentActivity.Finish();
            base.AnswerConsent(isAccepted);
        }

        protected override void ShowConsentScreen()
        {
            this.activityService.CurrentActivity.StartActivity(typeof(ConsentActivity));
        }
    }
}
