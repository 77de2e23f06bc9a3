/*
 * Android side of the base log-on flow. ShowLogOnPage starts LoginActivity from the current
 * activity and waits on a task completion source. LoginActivity reports back through its static
 * Callback hook, set just before the start. Callback finishes the activity held by ActivityService
 * and completes the pending task with the AuthenticationInfo it received.
 */
using JalvoFen.Interfaces;
using JalvoFen.Services;
using JalvoFen.Droid.Activities;
using System.Threading.Tasks;

namespace JalvoFen.Droid.Services
{
    public class LogOnService : BaseLogOnService
    {
        private ActivityService activityService;
        /// <summary>
        /// Replaced on every ShowLogOnPage, so only the latest call's task can be completed by
        /// Callback.
        /// </summary>
        private TaskCompletionSource<AuthenticationInfo> showLogOnPageTask;

        public LogOnService(ActivityService activityService,
                            ITokenPersistenceService tokenPersistenceService, 
                            IAnalytics analyticsService,
                            ITokenParsingService tokenParsingService,
                            IUserPreferencesService userPreferencesService,
                            ILocalizationService localizationService,
                            ILauncherShortcutManager launcherShortcutManager,
                            IFileAccessService fileAccessService,
                            IJalvoFenService jalvoFenService, 
                            IPlatformInformation platformInformation,
                            IKeyChainService keyChainService)
                            : base(tokenPersistenceService, analyticsService, tokenParsingService, userPreferencesService, localizationService, launcherShortcutManager, fileAccessService, jalvoFenService, platformInformation, keyChainService)
        {
            this.activityService = activityService;
        }

        protected override async Task<AuthenticationInfo> ShowLogOnPage()
        {
            showLogOnPageTask = new TaskCompletionSource<AuthenticationInfo>();
            // Set before StartActivity so LoginActivity has the hook as soon as it starts.
            LoginActivity.Callback = Callback;
            activityService.CurrentActivity.StartActivity(typeof(LoginActivity));
            return await showLogOnPageTask.Task;
        }

        private void Callback(AuthenticationInfo authenticationInfo)
        {
            // Finishes whatever ActivityService holds at this moment, expected to be the login
            // screen, before control returns to the awaiting caller.
            activityService.CurrentActivity.Finish();
            // SetResult throws InvalidOperationException if the same task is completed a second
            // time.
            showLogOnPageTask.SetResult(authenticationInfo);
        }
    }
}
