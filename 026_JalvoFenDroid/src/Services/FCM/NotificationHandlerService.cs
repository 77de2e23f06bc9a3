/*
 * Handles a tap on an alert notification. It reads the JSON AlertNotification that the messaging
 * service put in the intent, records analytics and a user event, and stores a report description
 * for the alert in the currently selected service. It then starts the report details screen above
 * the main activity. If anything fails, the exception is tracked and only the main activity is
 * started.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using AndroidX.Core.App;
using TaskStackBuilder = Android.App.TaskStackBuilder;
using Autofac;
using Newtonsoft.Json;
using JalvoFen.Droid.Activities;
using JalvoFen.Droid.Activities.ReportDetails.TALDATRA;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.Model;
using JalvoFen.ServerSchema;

namespace JalvoFen.Droid.Services.FCM
{
    [Service]
    public class NotificationHandlerService : IntentService
    {
        /// <summary>
        /// IntentService runs this on a worker thread, so blocking here does not hold up the UI
        /// thread.
        /// </summary>
        protected override void OnHandleIntent(Intent intent)
        {
            try
            {
                string notificationInfoJson = intent.GetStringExtra("AlertNotification");
                AlertNotification alertNotification = JsonConvert.DeserializeObject<AlertNotification>(notificationInfoJson);

                ActivityService activityService = IOCManager.Container.Resolve<ActivityService>();
                ICurrentlySelectedService currentlySelectedService = IOCManager.Container.Resolve<ICurrentlySelectedService>();
                IOCManager.Container.Resolve<IAnalytics>().TrackEvent("AlertOpened");
                HandleTALDATRAContentIntent(activityService, currentlySelectedService, alertNotification, notificationInfoJson);
            }
            catch (Exception e)
            {
                IOCManager.Container.Resolve<IAnalytics>().TrackException(e, "Android.NotificationHandlerService.");

                //In case of failure, ensure at least that the user is taken to the main activity, rather than just closing the app
                Intent intentMainActivity = new Intent(this, typeof(MainActivity));
                // With ClearTop, activities above an existing main activity in the task are closed
                // instead of a new copy being stacked.
                intentMainActivity.AddFlags(ActivityFlags.ClearTop);
                TaskStackBuilder.Create(this)
                                .AddNextIntent(intentMainActivity)
                                .StartActivities();
            }

            StopSelf();
        }

        private void HandleTALDATRAContentIntent(ActivityService activityService, ICurrentlySelectedService currentlySelectedService, AlertNotification alertNotification, string alertNotificationString)
        {
            // Tag group alerts open the saved group by its id and name. Any other alert opens a
            // one-tag report for the row name, which serves as both the tag FQN and the display
            // name. Both kinds show a trend chart over the last 24 hours.
            if (alertNotification.TypeOfAlert == AlertType.SavedTagGroup)
            {
                currentlySelectedService.Report = new ReportInfo()
                {
                    Type = ContentType.MyWorkspace,
                    MultiTagAlertId = alertNotification.MultiTagId,
                    Name1 = alertNotification.MultiTagName,
                    DefaultDisplay = DisplayType.TrendChart,
                    ContentTimeFrameType = TimeframeType.Last24Hours
                };
            }
            else
            {
                currentlySelectedService.Report = new ReportInfo()
                {
                    Type = ContentType.MyWorkspace,
                    CustomTagFQNs = new Collection<string>() { alertNotification.RowName },
                    Name1 = alertNotification.RowName,
                    DefaultDisplay = DisplayType.TrendChart,
                    ContentTimeFrameType = TimeframeType.Last24Hours
                };
            }

            // The lambda runs on the thread pool and is waited for before the activities start.
            Task.Run(async () =>
            {
                IOCManager.Container.Resolve<IJalvoFenService>().LogUserEventAsync(UserEvents.AlertNotificationAccessed);
            }).GetAwaiter().GetResult();

            Intent intent = new Intent(this, typeof(TALDATRAReportDetailsActivity));
            intent.SetFlags(ActivityFlags.ClearTop);

            // Builds a back stack of the main activity followed by report details, so pressing
            // back from the details returns to the main activity.
            TaskStackBuilder.Create(this)
                            .AddNextIntent(new Intent(this, typeof(MainActivity)))
                            .AddNextIntent(intent)
                            .StartActivities();

            return;
        }
    }
}
