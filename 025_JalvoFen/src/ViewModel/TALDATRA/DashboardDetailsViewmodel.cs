/*
 * Backs a screen that shows a web dashboard for the report held by the currently selected service.
 * It builds the page address from the report's id and fetches an access token before the page
 * loads. It also turns a JSON item sent back from the page into a request to open content.
 * RefreshAccessToken drives IsRefreshing, OfflineData and DisplayMessage, raising change
 * notifications so a bound view can switch between the page and an offline message. ShowContent
 * reports any failure through analytics and an error dialog rather than letting it escape.
 */
using GalaSoft.MvvmLight.Views;
using Newtonsoft.Json;
using JalvoFen.Interfaces;
using JalvoFen.Model;
using JalvoFen.Resources;
using System;
using System.Threading.Tasks;

namespace JalvoFen.ViewModel.TALDATRA
{
    public class DashboardDetailsViewmodel : BaseViewModel
    {
        private IJalvoFenService jalvoFenService;
        private ILogOnService logOnService;
        private IInternetConnectivityService internetConnectivityService;
        private ICurrentlySelectedService currentlySelectedService;
        private bool isRefreshing;
        private ILocalizationService localizationService;
        private IAnalytics analyticsService;
        private IContentService contentService;
        private IDialogService dialogService;
        private string dashboardId;
        private string displayMessage;
        private bool offlineData;
        private IPlatformInformation platformInformation;

        public DashboardDetailsViewmodel(IContentService contentService, IJalvoFenService jalvoFenService, ILocalizationService localizationService, ILogOnService logOnService, IInternetConnectivityService internetConnectivityService, IAnalytics analyticsService, IDialogService dialogService, ICurrentlySelectedService currentlySelectedService, IPlatformInformation platformInformation)
        {
            this.contentService = contentService;
            this.jalvoFenService = jalvoFenService;
            this.localizationService = localizationService;
            this.logOnService = logOnService;
            this.internetConnectivityService = internetConnectivityService;
            this.analyticsService = analyticsService;
            this.dialogService = dialogService;
            this.currentlySelectedService = currentlySelectedService;
            this.platformInformation = platformInformation;
            // The id is copied once here, so Url keeps pointing at the report selected when this
            // view model was built, even if the selection changes later.
            dashboardId = this.currentlySelectedService.Report.ReportId;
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

        /// <summary>
        /// Unlike Url, this reads the current selection on every get, and no change notification is
        /// ever raised for it.
        /// </summary>
        public string Title
        {
            get
            {
                return currentlySelectedService.Report.Name1;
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
                // Example: with id "42" and platform name "Android" this yields the configured
                // base followed by 42?mobileMode=true&platform=Android#HideNavigation. The id and
                // platform name are appended without any URL escaping.
                return CommonConfiguration.DashboardNewSiteUrl + dashboardId + "?mobileMode=true&platform=" + platformInformation.PlatformName + "#HideNavigation";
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
        /// The IsRefreshing guard makes a call that arrives while another is still running return
        /// at once. Success is only the path where the device reports a connection and the token
        /// call returns; a reported disconnection or any exception falls through to the failure
        /// block.
        /// </summary>
        public async void RefreshAccessToken()
        {
            if (!IsRefreshing)
            {
                IsRefreshing = true;
                // Cleared up front so the view leaves offline mode while retrying; it is set again
                // only if this attempt fails.
                OfflineData = false;
                analyticsService.TrackEvent("AccessDashboard");
                try
                {
                    if (await internetConnectivityService.IsConnected())
                    {
                        AccessToken = await logOnService.RetrieveAccessToken();
                        // Returning here skips the failure block, so IsRefreshing must be reset on
                        // this path too, or every later call would be ignored by the guard.
                        IsRefreshing = false;
                        return;
                    }
                }
                catch (Exception e)
                {
                    analyticsService.TrackException(e, "DashboardDetailsViewmodel.RefreshAccessToken: Unable to get Api Funnel Token.");
                }

                // Reached both when not connected and after a caught exception, so the user sees
                // the same no-connectivity message in either case.
                analyticsService.TrackEvent("AccessDashboardFailed");
                this.DisplayMessage = localizationService.Localize("NoConnectivityDashboardUnavailable");
                OfflineData = true;
                IsRefreshing = false;
            }
        }

        /// <summary>
        /// dashboardItem is JSON sent from the page. A parse failure, a null deserialized item or a
        /// failing open all land in the catch and show the generic error dialog.
        /// </summary>
        public async Task ShowContent(string dashboardItem)
        {
            try
            {
                DrillDownObject item = JsonConvert.DeserializeObject<DrillDownObject>(dashboardItem);
                analyticsService.TrackEvent("OpenContentFromDashboard");
                // Internal items are opened by their tags as ContentType.Tag. Other items are
                // opened by content id as ContentType.Normal, and only those log the
                // OpenDashboardItem user event.
                if (item.isInternalContent)
                {
                    await contentService.OpenContent(item.tags, ContentType.Tag, null);
                }
                else
                {
                    await contentService.OpenContent(item.contentId, ContentType.Normal, string.Empty);
                    jalvoFenService.LogUserEventAsync(UserEvents.OpenDashboardItem);
                }
            }
            catch (Exception e)
            {
                analyticsService.TrackException("DashboardDetailsViewmodel.ShowContent: " + e.ToString());
                await dialogService.ShowError(localizationService.Localize("UnexpectedErrorMessage"), localizationService.Localize("ApplicationName"), localizationService.Localize("ButtonTextOk"), null);
            }
        }
    }
}
