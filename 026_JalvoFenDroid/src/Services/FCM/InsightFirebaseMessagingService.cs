/*
 * Receives Firebase Cloud Messaging events. New registration tokens are handed to the app's
 * notification service, and each incoming alert message becomes a system notification. Tapping
 * that notification starts NotificationHandlerService with the alert's fields serialized as JSON.
 * Each notification gets a fresh pending-intent request code kept in shared preferences, and is
 * tagged by tag group id or row name so that a later alert for the same target replaces the
 * earlier one. Failures are reported to analytics rather than thrown.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Runtime;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Autofac;
using Android.Preferences;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.ServerSchema;


namespace JalvoFen.Droid.Services.FCM
{
    [Service(Exported = true)]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class InsightFirebaseMessagingService : Firebase.Messaging.FirebaseMessagingService
    {
        public override void OnNewToken(string OnNewToken)
        {
            base.OnNewToken(OnNewToken);
            // Empty tokens are ignored, and registration errors are logged to analytics without
            // being retried here.
            if (!string.IsNullOrEmpty(OnNewToken))
            {
                try
                {                    
                    IOCManager.Container.Resolve<IJalvoFenNotificationService>().HandleRegistrationId(OnNewToken);
                }
                catch (Exception ex)
                {
                    IOCManager.Container.Resolve<IAnalytics>().TrackException(ex, "InsightFirebaseMessagingService:OnNewToken");
                }
            }
        }

        public override void OnMessageReceived(Firebase.Messaging.RemoteMessage message)
        {
            try
            {
                base.OnMessageReceived(message);

                // TypeOfAlert must hold an AlertType member name or its numeric value. A missing
                // key makes the indexer throw, which lands in the outer catch.
                if (!Enum.TryParse(message.Data["TypeOfAlert"], out AlertType alertTypeInt))
                {
                    IOCManager.Container.Resolve<IAnalytics>().TrackException("InsightFirebaseMessagingService.OnMessageReceived: Invalid alert type value: " 
                                                                               + message.Data["TypeOfAlert"] + ". ContentId ="+ message.Data["Message"]+ " '");
                    return;
                }

                AlertNotification notificationInfo = new AlertNotification();
                notificationInfo.TypeOfAlert = alertTypeInt;

                string notificationId = string.Empty;

                // Saved tag group alerts are identified by their multi-tag id and all others by
                // the row name. The chosen value also becomes the notification tag.
                if (alertTypeInt == AlertType.SavedTagGroup)
                {
                    notificationInfo.MultiTagId = message.Data.ContainsKey("MultiTagId") ? message.Data["MultiTagId"] : null;
                    notificationInfo.MultiTagName = message.Data.ContainsKey("MultiTagName") ? message.Data["MultiTagName"] : null;

                    notificationId = notificationInfo.MultiTagId;
                }
                else
                {
                    notificationInfo.RowName = message.Data.ContainsKey("RowName") ? message.Data["RowName"] : null;

                    notificationId = notificationInfo.RowName;
                }

                // A distinct request code for each message stops Android from handing back an
                // earlier matching PendingIntent that carries another alert's extras, because
                // extras are not compared when intents are matched.
                PendingIntent notificationPendingIntent =
                    PendingIntent.GetService(this,
                                             RetrievePendingIntentRequestCode(),
                                             BuildIntent(notificationInfo, this),
                                             PendingIntentFlags.Immutable);

                DisplayNotification(notificationPendingIntent, message.Data["Message"], notificationId);

                ActivityService activityService = IOCManager.Container.Resolve<ActivityService>();
                // The alert count is refreshed only when the app has a current activity, and the
                // update is started without being awaited.
                if (activityService.CurrentActivity != null)
                {
                    IOCManager.Container.Resolve<IAlertListService>().UpdateActiveAlertCountAsync();
                }
            }
            catch (Exception e)
            {
                IOCManager.Container.Resolve<IAnalytics>().TrackException(e, "InsightFirebaseMessagingService.OnMessageReceived");
            }
        }

        private static Intent BuildIntent(AlertNotification notificationInfo, Context context)
        {
            // This is an explicit intent for NotificationHandlerService, which reads the
            // AlertNotification extra back with the same JSON library.
            var intent = new Intent(context, typeof(NotificationHandlerService));

            string notificationInfoJson = Newtonsoft.Json.JsonConvert.SerializeObject(notificationInfo);

            intent.PutExtra("AlertNotification", notificationInfoJson);
            return intent;
        }

        // The channel is used on API level 26 and later, where every notification must belong to a
        // channel. It has maximum importance and uses the badge red light colour.
        NotificationChannel SetupNotificationChannel()
        {
            var id = "InsightAlerts";
            var name = "Alerts";
            var description = "Show notifications when alert conditions arise for tags.";
            var importance = NotificationImportance.Max;

            NotificationChannel notificationChannel = new NotificationChannel(id, name, importance) { Description = description };
            notificationChannel.EnableLights(true);
            notificationChannel.LightColor = ContextCompat.GetColor(this, Resource.Color.badgeRed);

            return notificationChannel;
        }

        void DisplayNotification(PendingIntent pendingIntent, string message, string notificationId)
        {
            var alarmSound = RingtoneManager.GetDefaultUri(RingtoneType.Notification);

            NotificationManager notificationManager = (NotificationManager)GetSystemService(NotificationService);

            NotificationCompat.Builder builder = null;
            // Earlier versions have no channels, so they use the channel-less builder and rely on
            // the priority set below.
            if ((int)Build.VERSION.SdkInt >= 26)
            {
                notificationManager.CreateNotificationChannel(SetupNotificationChannel());
                builder = new NotificationCompat.Builder(this, "InsightAlerts");
            }
            else
            {
                builder = new NotificationCompat.Builder(this);
            }

            builder.SetSmallIcon(Resource.Drawable.notification_white_icon);
            builder.SetColor(ContextCompat.GetColor(this, Resource.Color.appIconDarkBlue));
            builder.SetContentTitle(GetString(Resource.String.app_name));
            builder.SetContentText(message);
            builder.SetStyle(new NotificationCompat.BigTextStyle().BigText(message));
            builder.SetAutoCancel(true);
            builder.SetPriority(NotificationCompat.PriorityHigh);
            builder.SetSound(alarmSound);
            builder.SetLights(ContextCompat.GetColor(this, Resource.Color.badgeRed), 750, 750);
            builder.SetContentIntent(pendingIntent);

            string tag = notificationId;
            // Notifications are keyed by tag and id together. With the id fixed at 0, a new alert
            // with the same tag replaces the one already shown, and a null tag puts all such
            // alerts into one slot.
            notificationManager.Notify(tag, 0, builder.Build());
        }

        private int RetrievePendingIntentRequestCode()
        {
            string sharedPreferencesKey = $"{nameof(InsightFirebaseMessagingService)}.NotificationServicePendingIntentRequestCode";
            var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(this);
            int lastPendingNotificationRequestCode = sharedPreferences.GetInt(sharedPreferencesKey, 0);

            // The counter wraps: a stored 50000 yields 0, and any other value increments, so 7
            // yields 8. Codes therefore run from 0 to 50000, and the first run, with nothing
            // stored, yields 1.
            if (lastPendingNotificationRequestCode >= 50000)
            {
                lastPendingNotificationRequestCode = 0;
            }
            else
            {
                lastPendingNotificationRequestCode++;
            }

            ISharedPreferencesEditor editPreferences = sharedPreferences.Edit();
            editPreferences.PutInt(sharedPreferencesKey, lastPendingNotificationRequestCode);
            // Commit writes synchronously, so the next message reads the updated value.
            editPreferences.Commit();

            return lastPendingNotificationRequestCode;
        }
    }
}
