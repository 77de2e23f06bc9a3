/*
 * Backs a view that shows a report's graphics chart in a web page, supplying the page URL, the
 * selected report id, a CDN URL and an API access token. The constructor stores its services and
 * starts LoadData, which fills ContentId and later CDNUrl. The view calls RefreshAccessToken to
 * fetch a token when online; if the device is offline or the token request throws, it sets
 * DisplayMessage and OfflineData instead. ShowError shows a localized error dialog.
 */
using System;
using System.Threading.Tasks;
using Autofac;
using GalaSoft.MvvmLight.Views;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.Model;
using JalvoFen.Resources;

namespace JalvoFen.ViewModel.TALDATRA
{
    public class TALDATRAGraphicChartViewModel : BaseViewModel
    {
        private IAnalytics analyticsService;
        private ILogOnService logOnService;
        private IJalvoFenService jalvoFenService;
        private IInternetConnectivityService internetConnectivityService;
        private ICurrentlySelectedService currentlySelectedService;
        private ILocalizationService localizationService;
        private ICdnUrlService cdnUrlService;
        private IPlatformInformation platformInformation;
        private string contentId;
        private bool offlineData = false;
        private bool isRefreshing = false;
        private string displayMessage;
        private string cdnUrl;
        private IDialogService dialogService;

        public TALDATRAGraphicChartViewModel(ILogOnService logOnService, IJalvoFenService jalvoFenService, IInternetConnectivityService internetConnectivityService, IAnalytics analyticsService, ICurrentlySelectedService currentlySelectedService, ILocalizationService localizationService, ICdnUrlService cdnUrlService, IPlatformInformation platformInformation)
        {
            this.logOnService = logOnService;
            this.jalvoFenService = jalvoFenService;
            this.internetConnectivityService = internetConnectivityService;
            this.analyticsService = analyticsService;
            this.currentlySelectedService = currentlySelectedService;
            this.localizationService = localizationService;
            this.cdnUrlService = cdnUrlService;
            this.platformInformation = platformInformation;
            // LoadData is async void and is not awaited, so the constructor returns before CDNUrl
            // is set; ContentId is already filled because it is assigned before the first await.
            LoadData();
        }

        public string ContentId => contentId;
        /// <summary>
        /// Appends the platform name as a query string, e.g. a PlatformName of "Android" gives the
        /// chart website address followed by "?platform=Android".
        /// </summary>
        public string Url => CommonConfiguration.GraphicChartWebsiteUrl + "?platform=" + this.platformInformation.PlatformName;
        public string BaseUrl => CommonConfiguration.CurrentRegionInformation.ServerBaseOnlineUrl;

        public string CDNUrl
        {
            get
            {
                return cdnUrl;
            }

            set
            {
                // Raises PropertyChanged only when the value differs, unlike IsRefreshing and
                // OfflineData, which raise it on every assignment.
                if (cdnUrl != value)
                {
                    cdnUrl = value;
                    RaisePropertyChangedEvent(nameof(CDNUrl));
                }
            }
        }

        public string Title => currentlySelectedService.Report.Name1;

        public string DisplayMessage
        {
            get
            {
                return displayMessage;
            }

            set
            {
                if (displayMessage != value)
                {
                    displayMessage = value;
                    RaisePropertyChangedEvent(nameof(DisplayMessage));
                }
            }
        }

        public string AccessToken { get; set; }

        public bool IsRefreshing
        {
            get
            {
                return isRefreshing;
            }

            set
            {
                isRefreshing = value;
                RaisePropertyChangedEvent(nameof(IsRefreshing));
            }
        }

        public bool OfflineData
        {
            get
            {
                return offlineData;
            }

            set
            {
                offlineData = value;
                RaisePropertyChangedEvent(nameof(OfflineData));
            }
        }

        /// <summary>
        /// async void, so callers cannot await it or observe its exceptions; the IsRefreshing check
        /// makes a call that arrives while a refresh is in progress do nothing.
        /// </summary>
        public async void RefreshAccessToken()
        {
            if (!IsRefreshing)
            {
                IsRefreshing = true;
                // Cleared up front so the view leaves the offline state while the refresh runs; it
                // is set again only on the failure path.
                OfflineData = false;
                analyticsService.TrackEvent("AccessGraphicsContent");
                try
                {
                    bool onlineAccess = await internetConnectivityService.IsConnected();

                    if (onlineAccess)
                    {
                        AccessToken = await logOnService.RetrieveAccessToken();
                        // Called without await, so the token path does not wait for the event log
                        // to finish.
                        jalvoFenService.LogUserEventAsync(UserEvents.OpenGraphics);
                        IsRefreshing = false;
                        // Returning here skips the failure steps below; they run when the device
                        // reports no connection or when any call in the try block throws.
                        return;
                    }
                }
                catch (Exception e)
                {
                    analyticsService.TrackException(e, $"{nameof(TALDATRAGraphicChartViewModel)}.{nameof(RefreshAccessToken)}: Unable to get Api Access Token.");
                }

                analyticsService.TrackEvent("AccessGraphicsContentFailed");
                DisplayMessage = localizationService.Localize("NoConnectivityGraphicsUnavailable");
                OfflineData = true;
                IsRefreshing = false;
            }
        }

        public async void ShowError()
        {
            await DisplayErrorMessage(localizationService.Localize("GraphicsError"));
        }

        private async void LoadData()
        {
            this.contentId = currentlySelectedService.Report.ReportId;
            // ConfigureAwait(false) means the rest of the method, including the CDNUrl setter and
            // its PropertyChanged event, may run off the captured context.
            string url = await this.cdnUrlService.GetCdnUrl().ConfigureAwait(false);
            this.CDNUrl = url;
        }

        private async Task DisplayErrorMessage(string errorMessage)
        {
            // The dialog service is resolved from the container on each call and stored in the
            // field before use.
            dialogService = IOCManager.Container.ResolveOptional<IDialogService>();
            await dialogService.ShowError(errorMessage, localizationService.Localize("ApplicationName"), localizationService.Localize("ButtonTextOk"), null);
        }
    }
}
