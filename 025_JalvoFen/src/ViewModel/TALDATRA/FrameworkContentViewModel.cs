/*
 * Backs a screen that embeds a framework content page from the regional server for the currently
 * selected report, fetching an access token before it loads. A guarded RefreshAccessToken sets
 * IsRefreshing, AccessToken, OfflineData and DisplayMessage, and bound views react to their change
 * events.
 */
using JalvoFen.Interfaces;
using JalvoFen.Model;
using JalvoFen.Resources;
using System;

namespace JalvoFen.ViewModel.TALDATRA
{
    public class FrameworkContentViewModel : BaseViewModel
    {
        private IAnalytics analyticsService;
        private ILogOnService logOnService;
        private IJalvoFenService jalvoFenService;
        private IInternetConnectivityService internetConnectivityService;
        private ICurrentlySelectedService currentlySelectedService;
        private ILocalizationService localizationService;
        private string contentId;
        private bool offlineData;
        private bool isRefreshing;
        private string displayMessage;

        public FrameworkContentViewModel(ILogOnService logOnService, IJalvoFenService jalvoFenService, IInternetConnectivityService internetConnectivityService, IAnalytics analyticsService, ICurrentlySelectedService currentlySelectedService, ILocalizationService localizationService)
        {
            this.logOnService = logOnService;
            this.jalvoFenService = jalvoFenService;
            this.internetConnectivityService = internetConnectivityService;
            this.analyticsService = analyticsService;
            this.currentlySelectedService = currentlySelectedService;
            this.localizationService = localizationService;
            // Captured once, so Url keeps using this id while Title reads the selection live on
            // each get.
            contentId = this.currentlySelectedService.Report.ReportId;
        }

        public string Url
        {
            get
            {
                // Example: with id "abc" this yields the region's base online URL followed by
                // framework/content/abc?mobileMode=true#HideNavigation. The region is read on
                // every get, so a region change alters the result, but the content id does not.
                return CommonConfiguration.CurrentRegionInformation.ServerBaseOnlineUrl + "framework/content/" + contentId + "?mobileMode=true#HideNavigation";
            }
        }

        public string Title
        {
            get
            {
                return currentlySelectedService.Report.Name1;
            }
        }

        public string DisplayMessage
        {
            get
            {
                return displayMessage;
            }

            set
            {
                // Setting the same text again raises no change notification.
                if (this.displayMessage != value)
                {
                    this.displayMessage = value;
                    RaisePropertyChangedEvent("DisplayMessage");
                }
            }
        }

        public string AccessToken
        {
            get;
            set;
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
            get
            {
                return offlineData;
            }

            set
            {
                offlineData = value;
                RaisePropertyChangedEvent("OfflineData");
            }
        }

        /// <summary>
        /// Calls made while a refresh is running are dropped by the IsRefreshing guard. OfflineData
        /// is not touched at the start, so it keeps its previous value while a retry is in
        /// progress.
        /// </summary>
        public async void RefreshAccessToken()
        {
            if (!IsRefreshing)
            {
                // OfflineData is cleared when a refresh succeeds, so a later success replaces an
                // earlier failure.
                IsRefreshing = true;
                analyticsService.TrackEvent("AccessCIMV3Content");
                try
                {
                    if (await internetConnectivityService.IsConnected())
                    {
                        // The OpenCIMV3Content user event is logged only after a token was
                        // obtained. IsRefreshing is reset before returning so the guard does not
                        // block later calls.
                        AccessToken = await logOnService.RetrieveAccessToken();
                        OfflineData = false;
                        jalvoFenService.LogUserEventAsync(UserEvents.OpenCIMV3Content);
                        IsRefreshing = false;
                        return;
                    }
                }
                catch (Exception e)
                {
                    analyticsService.TrackException(e, "TALDATRAGraphicChartViewModel.RefreshAccessToken: Unable to get Api Access Token.");
                }

                // Reached when the device reports no connection, or when the connectivity check or
                // token fetch threw.
                analyticsService.TrackEvent("AccessCIMV3ContentFailed");
                this.DisplayMessage = localizationService.Localize("NoConnectivityReportsCacheUnavailable");
                OfflineData = true;
                IsRefreshing = false;
            }
        }
    }
}
