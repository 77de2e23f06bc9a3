/*
 * Turns each incoming GCM data message into a system notification. The bundle must carry a
 * non-empty Message and a TypeOfAlert that parses as AlertType; otherwise the message is tracked
 * as an exception and dropped. The alert fields are serialized into an intent for
 * NotificationHandlerService and wrapped in a PendingIntent that runs when the notification is
 * tapped. The active alert count is refreshed only while the app has a current activity.
 */
using System;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Gms.Gcm;
using Android.Media;
using Android.OS;
using Android.Preferences;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Newtonsoft.Json;
using JalvoFen.ServerSchema;
using JalvoFen.Interfaces;
using Autofac;
using JalvoFen.IOC;
using JalvoFen.Utilities;

namespace JalvoFen.Droid.Services.GCM
{
    [Service(Exported = false), IntentFilter(new[] { "com.google.android.c2dm.intent.RECEIVE" })]
    public class SgGcmListenerService : GcmListenerService
    {
        public override void OnMessageReceived(string from, Bundle data)
        {
            try
            {
                var message = data.GetString("Message");
                if (string.IsNullOrEmpty(message))
                {
                    IOCManager.Container.Resolve<IAnalytics>().TrackException("SgGcmListenerService.OnMessageReceived: Message was null or empty:'" + data.ToString() + "'");
                    return;
                }

                AlertType parsedEnum = AlertType.NoAlert;
                // TryParse also accepts numeric text and takes it as the underlying integer even
                // when no named member has that value. A missing key gives null, which fails the
                // parse.
                if (!Enum.TryParse(data.GetString("TypeOfAlert"), out parsedEnum))
                {
                    IOCManager.Container.Resolve<IAnalytics>().TrackException("SgGcmListenerService.OnMessageReceived: Invalid alert type value: '" + data.ToString() + "'");
                    return;
                }

                var alertNotification = new AlertNotification
                {
                    ReportId = data.GetString("ReportId"),
                    TypeOfAlert = parsedEnum,
                    ReportType = data.GetString("ReportType"),
                    RowName = data.GetString("RowName"),
                    ColumnName = data.GetString("ColumnName")
                };

                // A new request code for each message keeps each PendingIntent distinct. With a
                // repeated code, UpdateCurrent would replace the extras of the earlier
                // notification's intent, so older notifications would open the newest alert.
                var pendingIntent = PendingIntent.GetService(this, RetrievePendingIntentRequestCode(), BuildIntent(alertNotification, this), PendingIntentFlags.UpdateCurrent);

                DisplayNotification(pendingIntent, message, alertNotification);

                if (IOCManager.Container.Resolve<ActivityService>().CurrentActivity != null)
                {
                    IOCManager.Container.Resolve<IAlertListService>().UpdateActiveAlertCountAsync();
                }
            }
            catch (Exception e)
            {
                IOCManager.Container.Resolve<IAnalytics>().TrackException(e, "SgGcmListenerService.OnMessageReceived.");
            }
        }

        // The alert travels as a single JSON string extra, which NotificationHandlerService reads
        // back under the same key.
        private static Intent BuildIntent(AlertNotification alertNotification, Context context)
        {
            Intent intent = new Intent(context, typeof(NotificationHandlerService));

            var jsonAlertNotification = JsonConvert.SerializeObject(alertNotification);

            intent.PutExtra("AlertNotification", jsonAlertNotification);

            return intent;
        }

        private void DisplayNotification(PendingIntent pendingIntent, string message, AlertNotification alertNotification)
        {
            var soundUri = RingtoneManager.GetDefaultUri(RingtoneType.Notification);

            // Auto-cancel removes the notification once it is tapped; the light blinks 750 ms on
            // and 750 ms off.
            var notificationBuilder = new NotificationCompat.Builder(this)
                   .SetSmallIcon(Resource.Drawable.JalvofenNotificationsIcon)
                   .SetColor(ContextCompat.GetColor(this, Resource.Color.glance_warning_red))
                   .SetContentTitle(GetString(Resource.String.ApplicationTitle))
                   .SetContentText(message)
                   .SetStyle(new NotificationCompat.BigTextStyle().BigText(message))
                   .SetAutoCancel(true)
                   .SetPriority((int)NotificationPriority.High)
                   .SetSound(soundUri)
                   .SetLights(ContextCompat.GetColor(this, Resource.Color.notifications_light), 750, 750)
                   .SetContentIntent(pendingIntent);

            var notificationManager = (NotificationManager)GetSystemService("notification");

            // The tag joins row, column and report id with no separator, and the notification id
            // is always 0. A later alert with the same three values therefore replaces the earlier
            // notification instead of adding one. Null parts add nothing to the string.
            string notificationTag = alertNotification.RowName + alertNotification.ColumnName + alertNotification.ReportId;

            notificationManager.Notify(notificationTag, 0, notificationBuilder.Build());
        }

        // Cycles a counter kept in the default shared preferences. The first call stores and
        // returns 1, and each call adds one until the stored value is 50000, when the next call
        // returns 0, so codes run 1 to 50000, then 0, 1 and so on. Commit writes synchronously, so
        // the next message reads the updated value.
        private int RetrievePendingIntentRequestCode()
        {
            string RequestPendingIntentIdKey = "SgGcmListenerService.NotificationServicePendingIntentRequestCode";

            // Keep in the app preferences the next PendingIntent index value generated.
            var defaultPreferences = PreferenceManager.GetDefaultSharedPreferences(this);

            int localIndex = defaultPreferences.GetInt(RequestPendingIntentIdKey, 0);

            if (localIndex >= 50000)
            {
                localIndex = 0;
            }
            else
            {
                localIndex++;
            }

            var editor = defaultPreferences.Edit();

            editor.PutInt(RequestPendingIntentIdKey, localIndex);

            editor.Commit();

            return localIndex;

        }
    }
}
