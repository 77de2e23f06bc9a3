/*
 * Opens the report that an alert notification refers to when the user taps it. The intent carries
 * the alert as JSON. After deserializing it and tracking the open, the service uses the report id
 * to choose between the TALDATRA and the classic details screen. Each path first checks whether
 * that screen is already in front, showing the same report, with the app visible; if so, it only
 * brings the screen forward and refreshes it. Otherwise it stores a new selected report and starts
 * the screen, either from the current activity or on top of MainActivity in a new back stack. Any
 * failure falls back to starting MainActivity.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using JalvoFen.ServerSchema;
using Newtonsoft.Json;
using JalvoFen.Droid.Activities;
using JalvoFen.Droid.Activities.ReportDetails;
using JalvoFen.Droid.Activities.ReportDetails.TALDATRA;
using System.Globalization;
using JalvoFen.Utilities;
using Autofac;
using JalvoFen.IOC;
using JalvoFen.Interfaces;

namespace JalvoFen.Droid.Services.GCM
{
    [Service]
    public class NotificationHandlerService : IntentService
    {
        /// <summary>
        /// IntentService runs this on a worker thread, handling one intent at a time.
        /// </summary>
        protected override void OnHandleIntent(Intent intent)
        {
            try
            {
                var alertNotificationString = intent.GetStringExtra("AlertNotification");

                // A missing or malformed extra makes this throw, which sends the flow to the catch
                // block below.
                var alertNotification = JsonConvert.DeserializeObject<AlertNotification>(alertNotificationString);

                var activityService = IOCManager.Container.Resolve<ActivityService>();
                var currentlySelectedService = IOCManager.Container.Resolve<ICurrentlySelectedService>();

                IOCManager.Container.Resolve<IAnalytics>().TrackEvent("AlertOpened");

                // The string id is cast to ReportId so that IsTagFqn can choose the details
                // screen.
                if (((ReportId)alertNotification.ReportId).IsTagFqn)
                {
                    HandleTALDATRAContentIntent(activityService, currentlySelectedService, alertNotification, alertNotificationString);
                }
                else
                {
                    HandleClassicReportIntent(activityService, currentlySelectedService, alertNotification, alertNotificationString);
                }
            }
            catch (Exception e)
            {
                // Whichever step failed, the user still lands in the app: MainActivity is started
                // with ClearTop, so an existing instance in the task is reused and the activities
                // above it are closed.
                IOCManager.Container.Resolve<IAnalytics>().TrackException(e, "Android.NotificationHandlerService.");

                var startingActivityIntent = new Intent(this, typeof(MainActivity));
                startingActivityIntent.AddFlags(ActivityFlags.ClearTop);

                var stackBuilder = global::Android.Support.V4.App.TaskStackBuilder.Create(this);
                stackBuilder.AddNextIntent(startingActivityIntent);
                stackBuilder.StartActivities();
            }

            this.StopSelf();
        }

        void HandleTALDATRAContentIntent(ActivityService activityService, ICurrentlySelectedService currentlySelectedService, AlertNotification alertNotification, string alertNotificationString)
        {
            // The in-place path needs all three conditions: the current activity is a TALDATRA
            // details screen, it shows the same report, and the app is in the foreground. The
            // report comparison is only reached when the first condition holds.
            var taldatraReportDetailsActivity = activityService.CurrentActivity as TALDATRAReportDetailsActivity;

            if (taldatraReportDetailsActivity != null
                && currentlySelectedService.Report.ReportId == alertNotification.ReportId
                && BaseActivity.IsActivityVisible)
            {
                var intent = new Intent(this, typeof(TALDATRAReportDetailsActivity));
                // ReorderToFront brings the existing details activity forward instead of creating
                // a second one, and RefreshData then reloads it.
                intent.SetFlags(ActivityFlags.ReorderToFront);

                activityService.CurrentActivity.StartActivity(intent);

                taldatraReportDetailsActivity.RefreshData();

                this.StopSelf();
                return;
            }

            // The report opens over the last day. With the alert handled at 10:00, the window runs
            // from 10:00 the previous day to 10:00 now, both written as round-trip ISO 8601 with
            // the invariant culture.
            var yesterday = DateTime.Now.AddDays(-1);
            var today = DateTime.Now;
            var reportId = (ReportId)alertNotification.ReportId;

            currentlySelectedService.Report = new ReportInfo
            {
                ReportId = (string)reportId,
                Name1 = reportId.ReportIdWithoutContentTypePrefix,
                ReportType = alertNotification.ReportType,
                DefaultDisplay = (DisplayType)5,
                ContentStartTime = yesterday.ToString("o", CultureInfo.InvariantCulture),
                ContentEndTime = today.ToString("o", CultureInfo.InvariantCulture),
                ContentTimeFrameType = TimeframeType.DT_DAY_Contents
            };

            Intent notificationIntent = new Intent(this, typeof(TALDATRAReportDetailsActivity));
            // ClearTop reuses a details activity already in the task and closes everything above
            // it, rather than stacking a second one.
            notificationIntent.SetFlags(ActivityFlags.ClearTop);

            // With no current activity, or with the app in the background, the stack builder
            // places MainActivity beneath the details screen, so going back from the details
            // returns to the main screen.
            if (activityService.CurrentActivity == null || !BaseActivity.IsActivityVisible)
            {
                var startingActivityIntent = new Intent(this, typeof(MainActivity));

                var stackBuilder = global::Android.Support.V4.App.TaskStackBuilder.Create(this);
                stackBuilder.AddNextIntent(startingActivityIntent);
                stackBuilder.AddNextIntent(notificationIntent);
                stackBuilder.StartActivities();
                return;
            }

            activityService.CurrentActivity.StartActivity(notificationIntent);
        }

        /// <summary>
        /// Makes the same decision as the TALDATRA path, but the details screen also receives the
        /// raw alert JSON: through HandleAlertNotification when it is already shown, or as the
        /// NavigationParameter extra when it is started.
        /// </summary>
        void HandleClassicReportIntent(ActivityService activityService, ICurrentlySelectedService currentlySelectedService, AlertNotification alertNotification, string alertNotificationString)
        {
            var reportDetailsActivity = activityService.CurrentActivity as ReportDetailsActivity;

            if (reportDetailsActivity != null
                && currentlySelectedService.Report.ReportId == alertNotification.ReportId
                && BaseActivity.IsActivityVisible)
            {
                var intent = new Intent(this, typeof(ReportDetailsActivity));
                intent.SetFlags(ActivityFlags.ReorderToFront);

                activityService.CurrentActivity.StartActivity(intent);

                reportDetailsActivity.HandleAlertNotification(alertNotificationString);
                reportDetailsActivity.RefreshData();

                this.StopSelf();
                return;
            }

            // Only the id and the type are set, with no time window or display type, unlike the
            // TALDATRA path.
            currentlySelectedService.Report = new ReportInfo
            {
                ReportId = alertNotification.ReportId,
                ReportType = alertNotification.ReportType
            };

            Intent notificationIntent = new Intent(this, typeof(ReportDetailsActivity));
            notificationIntent.PutExtra("NavigationParameter", alertNotificationString);

            if (activityService.CurrentActivity == null || !BaseActivity.IsActivityVisible)
            {
                var startingActivityIntent = new Intent(this, typeof(MainActivity));

                var stackBuilder = global::Android.Support.V4.App.TaskStackBuilder.Create(this);
                stackBuilder.AddNextIntent(startingActivityIntent);
                stackBuilder.AddNextIntent(notificationIntent);
                stackBuilder.StartActivities();
                return;
            }

            activityService.CurrentActivity.StartActivity(notificationIntent);
        }
    }
}
