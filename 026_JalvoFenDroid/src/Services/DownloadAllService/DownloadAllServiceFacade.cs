using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using JalvoFen.Interfaces;

namespace JalvoFen.Droid.Services.DownloadAllService
{
    /// <summary>
    /// Runs "download everything" in DownloadAllService, a foreground service, and follows it through
    /// a binding: IsDownloading is true from the start until the service says it stopped.
    /// </summary>
    public class DownloadAllServiceFacade : IDownloadAllServiceFacade
    {
        private readonly DownloadAllServiceConnection connection;
        private DownloadAllServiceBinder binder;
        private bool isDownloading;

        public DownloadAllServiceFacade()
        {
            connection = new DownloadAllServiceConnection(this);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsBound { get; set; }

        /// <summary>
        /// Set by the connection once bound; the facade hears the service stop through it.
        /// </summary>
        public DownloadAllServiceBinder Binder
        {
            get { return binder; }
            set
            {
                if (binder != null)
                {
                    binder.DownloadAllService.Stopped -= DownloadAllService_Stopped;
                }

                binder = value;

                if (binder != null)
                {
                    binder.DownloadAllService.Stopped += DownloadAllService_Stopped;
                }
            }
        }

        public bool IsDownloading
        {
            get { return isDownloading; }
            private set
            {
                isDownloading = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsDownloading)));
            }
        }

        /// <summary>
        /// Starts the download unless one is running; the task completes once it has been started.
        /// </summary>
        public Task DownloadAll()
        {
            if (!IsDownloading)
            {
                IsDownloading = true;
                var context = Application.Context;
                var intent = new Intent(context, typeof(DownloadAllService));
                context.StartService(intent);
                context.BindService(intent, connection, Bind.AutoCreate);
            }

            return Task.CompletedTask;
        }

        private void DownloadAllService_Stopped(object sender, EventArgs e)
        {
            var service = (DownloadAllService)sender;
            Application.Context.UnbindService(connection);
            IsBound = false;
            Binder = null;
            service.Stop();
            IsDownloading = false;
        }
    }
}
