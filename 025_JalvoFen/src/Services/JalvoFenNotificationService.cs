using GalaSoft.MvvmLight.Messaging;
using JalvoFen.Interfaces;
using JalvoFen.ServerSchema;
using System.Diagnostics;
using System.Threading.Tasks;

namespace JalvoFen.Services
{
    /// <summary>
    /// Class abstracting push notification code
    /// </summary>
    public class JalvoFenNotificationService : IJalvoFenNotificationService
    {
        private IJalvoFenService jalvoFenService;
        private ILogOnService logOnService;
        private IAnalytics analyticsService;
        private IUserPreferencesService userPreferencesService;
        private string pushId;
        private bool isDataHubEnabled;

        /// <summary>
        /// Initializes a new instance of the <see cref="JalvoFenNotificationService"/> class.
        /// </summary>
        /// <param name="jalvoFenService">The jalvofen service.</param>
        /// <param name="logOnService">The log on service.</param>
        /// <param name="analyticsService">The analytics service.</param>
        /// <param name="userPreferencesService">The user preferences service.</param>
        public JalvoFenNotificationService(
            IJalvoFenService jalvoFenService,
            ILogOnService logOnService,
            IAnalytics analyticsService,
            IUserPreferencesService userPreferencesService)
        {
            this.jalvoFenService = jalvoFenService;
            this.logOnService = logOnService;
            this.analyticsService = analyticsService;
            this.userPreferencesService = userPreferencesService;

            // Subscribing to login lets a push id that arrived before sign-in be registered later,
            // because the handler re-runs registration with the stored id.
            this.logOnService.UserLoggedIn += LogOnService_UserLoggedIn;
            Messenger.Default.Register<MessengerMessage>(this, MessengerMessageReceived);
        }

        /// <summary>
        /// Unregisters the push identifier.
        /// </summary>
        /// <param name="token">The token.</param>
        public void UnregisterPushId(string token)
        {
            var sw = Stopwatch.StartNew();
            // With no stored push id there is nothing to unregister, but the duration is still
            // tracked.
            if (!string.IsNullOrWhiteSpace(this.pushId))
            {
                try
                {
                    jalvoFenService.UnregisterFromPush(this.pushId, token).Wait();
                }
                catch (System.Exception exception)
                {
                    // Failures are only tracked and never rethrown, so unregistration cannot stop
                    // the caller.
                    analyticsService.TrackException(exception, "JalvoFenNotificationService.UnregisterPushId: An error occurred when unregistering the push Id.");
                }
            }
            sw.Stop();
            analyticsService.TrackEventDuration("UnregisterPushId", sw.ElapsedMilliseconds);
        }


        /// <summary>
        /// Handles the device registration identifier.
        /// </summary>
        /// <param name="devicePushId">The device push identifier.</param>
        public async Task HandleRegistrationId(string devicePushId)
        {
            var sw = Stopwatch.StartNew();
            // The id is stored before the empty check, so a null or empty id clears the stored one
            // and later logins and unregistrations then skip the server.
            pushId = devicePushId;
            if (!string.IsNullOrEmpty(pushId))
            {
                try
                {
                    // When nobody is logged in the id is only kept; the UserLoggedIn handler
                    // registers it once a token can be obtained.
                    if (this.logOnService.IsUserLoggedIn())
                    {
                        string token = await this.logOnService.RetrieveAccessTokenWithoutConsent();
                        await this.jalvoFenService.RegisterForPush(devicePushId, token);
                    }
                }
                catch (System.Exception exception)
                {
                    this.analyticsService.TrackException(exception, "JalvoFenNotificationService_HandleRegistrationId: Error occurred when handling the registration id.");
                }
            }

            sw.Stop();
            this.analyticsService.TrackEventDuration("RegisterForPushId", sw.ElapsedMilliseconds);
        }

        /// <summary>
        /// Handles the UserLoggedIn event of the logOnService control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="UserLoggedInEventArgs"/> instance containing the event data.</param>
        private async void LogOnService_UserLoggedIn(object sender, UserLoggedInEventArgs e)
        {
            // This reuses the last id passed to HandleRegistrationId; if none has arrived yet,
            // nothing is sent.
            await HandleRegistrationId(this.pushId);
        }

        /// <summary>
        /// Handles the Messenger for MessengerMessage.
        /// </summary>
        /// <param name="message">The <see cref="MessengerMessage"/> instance.</param>
        private void MessengerMessageReceived(MessengerMessage message)
        {
            // An access token is needed for the unregister call, so the message is ignored while
            // logged out.
            if (message == MessengerMessage.UnregisterPushIdRequired
                && logOnService.IsUserLoggedIn())
            {
                var token = logOnService.RetrieveAccessTokenWithoutConsent().Result;
                // The unregister call runs on a thread-pool task, not on the thread that delivered
                // the message.
                Task.Run(() => UnregisterPushId(token));
            }
        }
    }
}
