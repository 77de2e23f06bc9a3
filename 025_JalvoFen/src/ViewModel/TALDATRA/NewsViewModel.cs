/*
 * Backs the news screen: it points a web view at the configured news site, fetches an access token
 * for it, and opens content matching a news item the page sends back. The constructor subscribes
 * to the default messenger. A tenant-change or demo-user message forces the log-on service to
 * update its refresh token, then reruns RefreshAccessToken. That refresh sets IsRefreshing,
 * OfflineData, AccessToken and DisplayMessage with change notifications for the view. ShowContent
 * turns any error into an analytics record and an error dialog.
 */
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Views;
using Newtonsoft.Json;
using JalvoFen.Interfaces;
using JalvoFen.Model;
using JalvoFen.Resources;
using JalvoFen.ServerSchema;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace JalvoFen.ViewModel.TALDATRA
{
    public class NewsViewModel : BaseViewModel
    {
        private IJalvoFenService jalvoFenService;
        private ILogOnService logOnService;
        private IInternetConnectivityService internetConnectivityService;
        private bool isRefreshing;
        private ILocalizationService localizationService;
        private IAnalytics analyticsService;
        private IContentService contentService;
        private IDialogService dialogService;
        private string displayMessage;
        private bool offlineData;

        public NewsViewModel(IContentService contentService, IJalvoFenService jalvoFenService, ILocalizationService localizationService, ILogOnService logOnService, IInternetConnectivityService internetConnectivityService, IAnalytics analyticsService, IDialogService dialogService)
        {
            this.contentService = contentService;
            this.jalvoFenService = jalvoFenService;
            this.localizationService = localizationService;
            this.logOnService = logOnService;
            this.internetConnectivityService = internetConnectivityService;
            this.analyticsService = analyticsService;
            this.dialogService = dialogService;
            // Registering with the shared default messenger is what lets MessengerMessageReceived
            // run without the view calling it.
            Messenger.Default.Register<MessengerMessage>(this, MessengerMessageReceived);
        }

        public bool IsRefreshing
        {
            get { return isRefreshing; }

            set
            {
                isRefreshing = value;
                RaisePropertyChangedEvent("IsRefreshing");
            }
        }

        public bool OfflineData
        {
            get { return offlineData; }
            set
            {
                offlineData = value;
                RaisePropertyChangedEvent("OfflineData");
            }
        }


        public string AccessToken
        {
            get;
            set;
        }

        public string Url
        {
            get
            {
                // A fixed configured address; unlike the dashboard and framework pages, nothing
                // per item is appended.
                return CommonConfiguration.NewsSiteUrl;
            }
        }

        public string DisplayMessage
        {
            get
            {
                return this.displayMessage;
            }
            set
            {
                this.displayMessage = value;
                RaisePropertyChangedEvent("DisplayMessage");
            }
        }

        /// <summary>
        /// The guard ignores calls made while a refresh is running, including ones triggered by
        /// messenger messages. Success requires both a connection and a token; anything else ends
        /// with OfflineData true and the localized news-unavailable text.
        /// </summary>
        public async void RefreshAccessToken()
        {
            if (!IsRefreshing)
            {
                IsRefreshing = true;
                // Cleared first so the view leaves offline mode during the retry.
                OfflineData = false;
                analyticsService.TrackEvent("AccessNews");
                try
                {
                    if (await internetConnectivityService.IsConnected())
                    {
                        AccessToken = await logOnService.RetrieveAccessToken();
                        jalvoFenService.LogUserEventAsync(UserEvents.NewsList);
                        // Reset before returning, because this path skips the failure block that
                        // would otherwise reset it.
                        IsRefreshing = false;
                        return;
                    }
                }
                catch (Exception e)
                {
                    analyticsService.TrackException(e, "NewsViewModel.RefreshAccessToken: Unable to get Access Token.");
                }

                analyticsService.TrackEvent("AccessNewsFailed");
                this.DisplayMessage = localizationService.Localize("NoConnectivityNewsUnavailable");
                OfflineData = true;
                IsRefreshing = false;
            }
        }

        public async Task ShowContent(string url)
        {
            try
            {
                analyticsService.TrackEvent("NewsDrillDown");
                NewsItem record = JsonConvert.DeserializeObject<NewsItem>(Uri.UnescapeDataString(url.Replace("drill://", string.Empty)));
                // Only each tag's name is passed on. A null record or null Tags list throws here
                // and is handled by the catch.
                Collection<string> tags = new Collection<string>(record.Tags.Select(i => i.TagName).ToList());

                // The item's start and end dates are passed along with the tags as
                // ContentType.News. The user event below is logged only if OpenContent completes
                // without throwing.
                await contentService.OpenContent(tags, record.StartDate, record.EndDate, ContentType.News, null);
                jalvoFenService.LogUserEventAsync(UserEvents.OpenNewsItem);
            }
            catch (Exception e)
            {
                analyticsService.TrackException("NewsViewModel.ShowContent: " + e.ToString());
                await dialogService.ShowError(localizationService.Localize("UnexpectedErrorMessage"), localizationService.Localize("ApplicationName"), localizationService.Localize("ButtonTextOk"), null);
            }
        }

        /// <summary>
        /// Both recognized messages are handled the same way: the refresh token is forcibly updated
        /// first, and only then is RefreshAccessToken started. Any other message is ignored.
        /// </summary>
        private async void MessengerMessageReceived(MessengerMessage message)
        {
            if (message == MessengerMessage.TenantSelectionChanged)
            {
                await logOnService.ForceUpdateRefreshToken();
                RefreshAccessToken();
            }

            if (message == MessengerMessage.DemoUser)
            {
                await logOnService.ForceUpdateRefreshToken();
                RefreshAccessToken();
            }
        }
    }
}
