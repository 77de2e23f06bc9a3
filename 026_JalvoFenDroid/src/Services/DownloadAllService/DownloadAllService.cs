/*
 * Android service that downloads all content in the background and reports the outcome as a
 * notification. A normal start creates a partial wake lock once, starts DownloadAll on the thread
 * pool and puts the service in the foreground with an ongoing notification. That notification's
 * Cancel action sends an intent back to this same service. OnStartCommand recognises it by its
 * "Action" extra, then cancels the shared token and stops. When DownloadAll ends, it posts a
 * result notification under a separate id. A client bound through the binder can subscribe to
 * Stopped, and then stopping is left to that client instead of Stop.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using AndroidX.Core.Content;
using AndroidX.Core.App;
using Android.Graphics;
using JalvoFen.Services;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.Droid.Activities;
using Android.Media;
using Autofac;

namespace JalvoFen.Droid.Services.DownloadAllService
{
    /// <summary>
    /// The attribute has the service declared in the generated Android manifest so intents can
    /// reach it.
    /// </summary>
    [Service]
    public class DownloadAllService : Service
    {
        /// <summary>
        /// Carried in the "Action" string extra of the cancel intent built in
        /// BuildForegroundNotification.
        /// </summary>
        public const string CancelAction = "CANCEL_ACTION";
        /// <summary>
        /// Result notification id, kept apart from the foreground one so the result can stay
        /// visible after the service and its foreground notification are gone.
        /// </summary>
        private const int NotificationId = 1345569;
        private const int ForegroundNotificationId = 1345570;

        private PowerManager.WakeLock wakeLock;
        private IDataAccessService dataAccessService;
        private ILocalizationService localizationService;
        private DownloadAllServiceBinder downloadAllServiceBinder;
        /// <summary>
        /// One source per service instance, shared by the cancel path and each download started by
        /// this instance.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;

        public DownloadAllService()
        {
            // Resolved from the Autofac container, which must already be built when Android
            // creates the service.
            dataAccessService = IOCManager.Container.Resolve<IDataAccessService>();
            localizationService = IOCManager.Container.Resolve<ILocalizationService>();

            downloadAllServiceBinder = new DownloadAllServiceBinder(this);
            cancellationTokenSource = new CancellationTokenSource();
        }

        public event EventHandler Stopped;

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            // The intent can be null when Android restarts a sticky service, so every part is
            // checked before the extra is read.
            if (intent != null && intent.Extras != null && intent.Extras.GetString("Action") == CancelAction)
            {
                // A subscriber to Stopped takes over stopping. Without one, the service stops
                // itself, which releases the wake lock.
                if (Stopped != null)
                {
                    Stopped(this, new EventArgs());
                }
                else
                {
                    Stop();
                }

                // Cancels the token the running DownloadAll passed to the data service.
                cancellationTokenSource.Cancel();

                return StartCommandResult.NotSticky;
            }

            var powerManager = (PowerManager)GetSystemService(PowerService);
            // The lock is created only once per instance. Later starts reuse it.
            if (wakeLock == null)
            {
                wakeLock = powerManager.NewWakeLock(WakeLockFlags.Partial, "DownloadAllServiceWakeLock");
                // Without reference counting, the single Release in Stop frees the lock however
                // many times DownloadAll acquired it.
                wakeLock.SetReferenceCounted(false);
            }

            // The download is started but not awaited, so OnStartCommand returns at once while the
            // work goes on in the background.
            Task.Run(async () => 
            {
                await DownloadAll(cancellationTokenSource.Token);
            }).ConfigureAwait(false);

            // Foreground state comes with the ongoing "downloading" notification that carries the
            // Cancel action.
            StartForeground(ForegroundNotificationId, BuildForegroundNotification());

            // Sticky asks Android to recreate the service if it is killed. The recreation arrives
            // with a null intent and starts a new download.
            return StartCommandResult.Sticky;
        }

        public override IBinder OnBind(Intent intent)
        {
            return downloadAllServiceBinder;
        }

        public void Stop()
        {
            // Checking IsHeld avoids releasing a lock that was never acquired or is already
            // released.
            if (wakeLock != null && wakeLock.IsHeld)
            {
                wakeLock.Release();
            }

            StopSelf();
        }

        protected override void Dispose(bool disposing)
        {
            // The wake lock wrapper is disposed only on an explicit dispose, but the binder is
            // disposed in both cases.
            if (disposing && wakeLock != null)
            {
                wakeLock.Dispose();
                wakeLock = null;
            }

            if (downloadAllServiceBinder != null)
            {
                downloadAllServiceBinder.Dispose();
                downloadAllServiceBinder = null;
            }

            base.Dispose(disposing);
        }

        private async Task DownloadAll(CancellationToken cancellationToken)
        {
            // Acquired with no timeout, so the CPU stays awake until Stop releases the lock.
            wakeLock.Acquire();
            // Clears the previous run's result notification so it does not sit beside the new
            // download.
            RemoveOldNotification();
            var taskResponse = await dataAccessService.DownloadAll(cancellationToken);

            // A successful run shows the localized "AllContentDownloaded" text. A failed one shows
            // the response's own ErrorMessage.
            if(taskResponse.Succeeded)
            {
                this.ShowNotification(localizationService.Localize("AllContentDownloaded"));
            }
            else
            {
                this.ShowNotification(taskResponse.ErrorMessage);
            }

            // The same hand-off as the cancel path: a subscriber to Stopped decides, otherwise the
            // service stops itself.
            if (Stopped != null)
            {
                Stopped(this, new EventArgs());
            }
            else
            {
                Stop();
            }
        }

        private void RemoveOldNotification()
        {
            var notificationManager = (NotificationManager)GetSystemService(NotificationService);
            notificationManager.Cancel(NotificationId);
        }

        private NotificationChannel SetupNotificationChannel()
        {
            // This id must match the one passed to NotificationCompat.Builder in both notification
            // builders.
            var notificationChannelId = "InsightDownloadAll";
            var notificationChannelName = "Download All";
            var notificationChannelDescription = "Show notifications when content is downloaded.";
            // On API 26 and later, the channel's importance, not SetPriority, decides how its
            // notifications are shown.
            var notificationChannelImportance = NotificationImportance.Max;

            
            // Creating a channel whose id already exists adds no second channel, so rebuilding it
            // on each notification is allowed.
            var notificationChannel = new NotificationChannel(notificationChannelId, notificationChannelName, notificationChannelImportance)
            {
                Description = notificationChannelDescription
            };

            notificationChannel.EnableLights(true);
            notificationChannel.LightColor = ContextCompat.GetColor(this, Resource.Color.androidPrimary);            

            return notificationChannel;
        }

        private Android.App.Notification BuildForegroundNotification()
        {
            var appIntent = new Intent(this, typeof(MainActivity));

            // Tapping the notification opens MainActivity. Immutable, because nothing changes the
            // intent later.
            var pendingIntent = PendingIntent.GetActivity(this, 0, appIntent, PendingIntentFlags.Immutable);
            
            // Targets this same service, so pressing Cancel comes back through OnStartCommand with
            // CancelAction.
            Intent cancelIntent = new Intent(this, typeof(DownloadAllService)).PutExtra("Action", CancelAction);
            PendingIntent cancelPendingIntent = PendingIntent.GetService(this, 0, cancelIntent, PendingIntentFlags.Immutable);

            var notificationManager = (NotificationManager)GetSystemService(NotificationService);

            NotificationCompat.Builder notificationBuilder = null;

            // API 26 and later require a channel. Older versions use the channel-less builder.
            if ((int)Build.VERSION.SdkInt >= 26)
            {
                notificationManager.CreateNotificationChannel(SetupNotificationChannel());
                notificationBuilder = new NotificationCompat.Builder(this, "InsightDownloadAll");
            }
            else
            {
#pragma warning disable CS0618 // Type or member is obsolete This is only called on 25 and below, which do not have notification channels.
                notificationBuilder = new NotificationCompat.Builder(this);
#pragma warning restore CS0618 // Type or member is obsolete
            }

            notificationBuilder.SetSmallIcon(Resource.Mipmap.ic_launcher);
            notificationBuilder.SetColor(ContextCompat.GetColor(this, Resource.Color.colorPrimary));
            notificationBuilder.SetContentTitle(GetString(Resource.String.app_name));
            notificationBuilder.SetContentText(localizationService.Localize("DownloadingContent"));
            // The progress notification is not removed when tapped.
            notificationBuilder.SetAutoCancel(false);
            notificationBuilder.SetVibrate(null);
            notificationBuilder.SetContentIntent(pendingIntent);
            // A maximum and current value of 0 together with true give an indeterminate progress
            // bar.
            notificationBuilder.SetProgress(0, 0, true);
            notificationBuilder.AddAction(Resource.Drawable.ic_cancel_black_24dp, localizationService.Localize("CancelContentDownload"), cancelPendingIntent);

            return notificationBuilder.Build();
        }

        private void ShowNotification(string message)
        {
            var uri = RingtoneManager.GetDefaultUri(RingtoneType.Notification);
            var appIntent = new Intent(this, typeof(MainActivity));

            var pendingIntent = PendingIntent.GetActivity(this, 0, appIntent, PendingIntentFlags.Immutable);
            var notificationManager = (NotificationManager)GetSystemService(NotificationService);

            NotificationCompat.Builder notificationBuilder = null;

            if ((int)Build.VERSION.SdkInt >= 26)
            {
                notificationManager.CreateNotificationChannel(SetupNotificationChannel());
                notificationBuilder = new NotificationCompat.Builder(this, "InsightDownloadAll");
            }
            else
            {
#pragma warning disable CS0618 // Type or member is obsolete This is only called on 25 and below, which do not have notification channels.
                notificationBuilder = new NotificationCompat.Builder(this);
#pragma warning restore CS0618 // Type or member is obsolete
            }

            notificationBuilder.SetSmallIcon(Resource.Mipmap.ic_launcher);
            notificationBuilder.SetColor(ContextCompat.GetColor(this, Resource.Color.colorPrimary));
            notificationBuilder.SetContentTitle(GetString(Resource.String.app_name));
            notificationBuilder.SetContentText(message);
            notificationBuilder.SetStyle(new NotificationCompat.BigTextStyle().BigText(message));
            // The result notification disappears once tapped.
            notificationBuilder.SetAutoCancel(true);
            notificationBuilder.SetSound(uri);
            notificationBuilder.SetContentIntent(pendingIntent);
            // Used on versions below 26, where there are no channels.
            notificationBuilder.SetPriority(NotificationCompat.PriorityHigh);
            // Lights blink 750 ms on and 750 ms off, in the androidPrimary colour.
            notificationBuilder.SetLights(ContextCompat.GetColor(this, Resource.Color.androidPrimary), 750, 750);

            // Reusing NotificationId replaces any earlier result notification instead of stacking
            // a new one.
            notificationManager.Notify(NotificationId, notificationBuilder.Build());
        }
    }
}
