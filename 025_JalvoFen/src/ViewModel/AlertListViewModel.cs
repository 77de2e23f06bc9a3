/*
 * Keeps the alert list screen's state in three collections: Alerts holds every retrieved multi-tag
 * alert, ActiveAlerts those marked IsActive, and FilteredAlerts the subset Filter selects by name
 * or, in a location search, by location among active alerts. Refresh is skipped when the
 * "DataHubEnable" preference is true; otherwise it reloads through RetrieveAlertList, sets the
 * offline message state and reapplies the stored filter. Refresh is started by the alert service's
 * configured-or-deleted event, four messenger messages and RefreshListWithLocation. Deleting an
 * alert is confirmed in a dialog, then mirrored in all three collections. Logging off empties
 * Alerts, FilteredAlerts and the filter.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Views;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.Model;
using JalvoFen.ServerSchema;
using JalvoFen.Services;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using Autofac;
using JalvoFen.ViewModel.TALDATRA;

namespace JalvoFen.ViewModel
{
    /// <summary>
    /// This class contains properties that the AlertListView can data bind to.
    /// <para>
    /// This class creates an ObservableCollection of alerts. This class also 
    /// handles refreshing and filtering data to display on the view. In addition, this class 
    /// handles events from the view.
    /// </para>
    /// </summary>
    public class AlertListViewModel : BaseViewModel
    {
        private readonly IAlertListService alertListService;
        private readonly ILogOnService logOnService;
        /// <summary>
        /// Not injected like the other services: the constructor resolves it from the container.
        /// </summary>
        private IUserPreferencesService userPreferencesService;

        private readonly IAnalytics analyticsService;
        private readonly IDialogService dialogService;
        private readonly ILocalizationService localizationService;
        private readonly INavigationService navigationService;
        private readonly ICurrentlySelectedService currentlySelectedService;
        private readonly IAlertsAggregatorService alertsAggregatorService;
        private readonly IAlertService alertService;
        private readonly IContentService contentService;

        private readonly IJalvoFenService jalvoFenService;
        /// <summary>
        /// Backing fields for the bound properties below, whose setters raise a change notification
        /// on every assignment.
        /// </summary>
        private bool isRefreshing;
        private string displayMessage;
        private bool offlineData;


        public AlertListViewModel(IAlertListService alertListService, ILogOnService logOnService,
            IAnalytics analyticsService, IDialogService dialogService, ILocalizationService localizationService,
            INavigationService navigationService, ICurrentlySelectedService currentlySelectedService,
            IAlertsAggregatorService alertsAggregatorService, IAlertService alertService, IContentService contentService
            ,IJalvoFenService jalvoFenService)
        {
            // An empty filter keeps every alert with a non-null name, because IndexOf with an
            // empty string returns 0, so the first refresh shows the whole list.
            CurrentFilter = string.Empty;
            LocationSearch = false;

            this.alertListService = alertListService;
            this.logOnService = logOnService;
           
            this.analyticsService = analyticsService;
            this.dialogService = dialogService;
            this.localizationService = localizationService;
            this.navigationService = navigationService;
            this.currentlySelectedService = currentlySelectedService;
            this.alertsAggregatorService = alertsAggregatorService;
            this.alertService = alertService;
            this.contentService = contentService;
            this.jalvoFenService = jalvoFenService;

            // Created once here and refilled in place by RetrieveAlertList and Filter, so views
            // bound to them see the changes.
            ActiveAlerts = new ObservableCollection<MultiTagAlert>();
            Alerts = new ObservableCollection<MultiTagAlert>();
            FilteredAlerts = new ObservableCollection<MultiTagAlert>();

            // Clear detaches these two handlers; the messenger registration below stays in place.
            this.logOnService.UserLoggedOff += LogOnServiceOnUserLoggedOff;
            this.alertService.AlertSettingConfiguredOrDeleted += AlertService_AlertSettingConfiguredOrDeleted;
            userPreferencesService = IOCManager.Container.Resolve<IUserPreferencesService>();

            Messenger.Default.Register<MessengerMessage>(this, MessengerMessageReceived);
        }

        /// <summary>
        /// Gets the current filter.
        /// </summary>
        /// <value>The current filter.</value>
        public string CurrentFilter { get; private set; }
        /// <summary>
        /// When true, Filter matches Location instead of Name and keeps only active alerts; Refresh
        /// resets it to false after filtering, so a location search lasts for one refresh.
        /// </summary>
        public bool LocationSearch { get; private set; }

        /// <summary>
        /// Gets the alerts list.
        /// </summary>
        /// <value>The alerts.</value>
        public ObservableCollection<MultiTagAlert> ActiveAlerts { get; private set; }
        /// <summary>
        /// Every alert from the last retrieval, in server order; the source that Filter and the
        /// delete path search.
        /// </summary>
        public ObservableCollection<MultiTagAlert> Alerts { get; private set; }

        /// <summary>
        /// Gets the filtered alerts.
        /// </summary>
        /// <value>The filtered alerts.</value>
        public ObservableCollection<MultiTagAlert> FilteredAlerts { get; private set; }
      
        /// <summary>
        /// Gets a value indicating whether this instance is refreshing.
        /// </summary>
        /// <value><c>true</c> if this instance is refreshing; otherwise, <c>false</c>.</value>
        public bool IsRefreshing
        {
            get { return isRefreshing; }
            set
            {
                isRefreshing = value;
                RaisePropertyChangedEvent("IsRefreshing");
            }
        }

        public string DisplayMessage
        {
            get { return displayMessage; }
            set
            {
                displayMessage = value;
                RaisePropertyChangedEvent("DisplayMessage");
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
        /// Resolves the native page and, if registered, the search tag view model (ResolveOptional
        /// yields null otherwise), then navigates to the tag search page for alerts with a null
        /// first argument. Nothing is awaited, so the task completes synchronously.
        /// </summary>
        public async Task SearchTagsXamarinPageNavigation()
        {
            INativePage nativePage = IOCManager.Container.Resolve<INativePage>();
            SearchTagListViewModel tagListViewModel = IOCManager.Container.ResolveOptional <SearchTagListViewModel>();
            nativePage.XamarinFormSearchTagsPageNavigation( null,tagListViewModel, ContentType.Alert);

        }
        /// <summary>
        /// Refreshes this instance.
        /// </summary>
        /// <returns>The refresh.</returns>
        public async Task Refresh()
        {
            // A missing "DataHubEnable" key counts as false; only a stored true value turns the
            // whole refresh into a no-op.
            bool dataHubEnabled = false;
            var _userPreferencesService = Autofac.ResolutionExtensions.Resolve<IUserPreferencesService>(IOCManager.Container);
            if (_userPreferencesService.DoesKeyExist("DataHubEnable"))
                dataHubEnabled = _userPreferencesService.RetrieveBoolUserPreference("DataHubEnable");
            if (!dataHubEnabled)
            {
                // The timing covers retrieval, filtering and any error dialog, since the stopwatch
                // stops only after the dialog is awaited.
                Stopwatch stopwatch = Stopwatch.StartNew();
                var errorOccurred = false;
                IsRefreshing = true;
                try
                {
                    // Order matters: Filter reads the freshly filled Alerts, and LocationSearch is
                    // cleared only afterwards, so a location filter set by RefreshListWithLocation
                    // is applied once before the name search returns.
                    await this.RetrieveAlertList();
                    this.Filter(this.CurrentFilter, LocationSearch);
                    LocationSearch = false;
                }
                catch (Exception e)
                {
                    // Any failure in retrieval or filtering is tracked here and reported to the
                    // user after the catch, so IsRefreshing stays true until the dialog closes.
                    this.analyticsService.TrackException(e, "AlertListViewModel.Refresh");
                    errorOccurred = true;
                }

                if (errorOccurred)
                {
                    await DisplayErrorMessage(this.localizationService.Localize("UnexpectedErrorMessagePullToRefresh"));
                }

                this.IsRefreshing = false;
                stopwatch.Stop();
                try
                {
                    // The call is not awaited, so this catch only sees exceptions raised before
                    // the call returns.
                    this.jalvoFenService.LogUserEventAsync(UserEvents.AlertList);
                }
                catch (Exception exception)
                {
                    this.analyticsService.TrackException(exception, "AlertListViewModel.Refresh_LogUserEvent");
                }
                // Reported in milliseconds under the "GetAlertList" event name.
                this.analyticsService.TrackEventDuration("GetAlertList", stopwatch.ElapsedMilliseconds);
            }
        }

        /// <summary>
        /// Filters the specified filter.
        /// </summary>
        /// <param name="filterToApply">The filter.</param>
        public void Filter(string filterToApply, bool locationSearch = false)
        {
            // Filter example: with filter "pump", an alert named "Main Pump 2" matches, because
            // the case-insensitive IndexOf returns 5. In a location search, an alert matches only
            // if its Location contains the text and it is active.
            LocationSearch = locationSearch;
            // The search bar usage event fires only on the change from an empty filter to a
            // non-empty one, not on each keystroke after that.
            if (string.IsNullOrEmpty(this.CurrentFilter) && !string.IsNullOrEmpty(filterToApply))
            {
                this.analyticsService.TrackEvent("UseSearchBar", "ScreenName", "AlertList");
            }

            this.CurrentFilter = filterToApply;
            // The lambdas read CurrentFilter when the query is enumerated in the loop below, after
            // the assignment above.
            var filteredAlerts = !locationSearch ? this.Alerts.Where(r => r.Name.IndexOf(this.CurrentFilter, StringComparison.OrdinalIgnoreCase) >= 0)
                : Alerts.Where(r => r.Location.IndexOf(this.CurrentFilter, StringComparison.OrdinalIgnoreCase) >= 0 && r.IsActive);
            // Cleared and refilled rather than replaced, so the bound view keeps the same
            // collection instance.
            this.FilteredAlerts.Clear();
            foreach (var alert in filteredAlerts)
            {
                this.FilteredAlerts.Add(alert);
            }
        }

        /// <summary>
        /// Called when [alert selected].
        /// </summary>
        /// <param name="multiTagAlert">The multitag alert.</param>
        /// <returns>Task.</returns>
        public async Task OnAlertSelected(MultiTagAlert multiTagAlert)
        {
            try
            {
                // A null selection is only tracked; the user sees no message.
                if (multiTagAlert != null)
                {
                    // The row name of each sub-alert, in order, identifies what OpenContent shows
                    // under the alert's name.
                    System.Collections.ObjectModel.Collection<string> rowNames = new System.Collections.ObjectModel.Collection<string>();
                    foreach (var item in multiTagAlert.Alerts)
                    {
                        rowNames.Add(item.RowName);
                    }
                    await this.contentService.OpenContent(rowNames, ContentType.Alert, multiTagAlert.Name);
                    // Logged only after OpenContent finishes without throwing.
                    this.jalvoFenService.LogUserEventAsync(UserEvents.OpenAlert);
                }
                else
                {
                    this.analyticsService.TrackException("AlertListViewModel.OnAlertSelected: Unexpected application behavior, selected alertViewModel was null.");
                }
            }
            catch (Exception e)
            {
                this.analyticsService.TrackException(e, "AlertListViewModel.OnAlertSelected");

                await DisplayErrorMessage(this.localizationService.Localize("UnexpectedErrorMessage"));
            }
        }
        /// <summary>
        /// Collects each sub-alert's row name as a string and hands them, with the alert itself, to
        /// the native page that opens the multi-tag alert editor.
        /// </summary>
        public async Task EditMultiTagAlert(MultiTagAlert multiTagAlert)
        {
            INativePage nativePage = IOCManager.Container.Resolve<INativePage>();
            SearchTagListViewModel tagListViewModel = IOCManager.Container.ResolveOptional<SearchTagListViewModel>();
            List<string> rowNames = new List<string>();
            foreach (var item in multiTagAlert.Alerts)
            {
                rowNames.Add((item.RowName).ToString());
            }
            nativePage.XamarinFormAddMultiTagAlertPageNavigation( ContentType.Alert,rowNames, multiTagAlert);
        }
        public async Task DeleteMultiTagAlert(MultiTagAlert multiTagAlert)
        {
            // The token is fetched before the confirmation dialog, and the callback below reuses
            // it for the delete call.
            string token = await this.logOnService.RetrieveAccessToken();
            var dialogService = IOCManager.Container.ResolveOptional<IDialogService>();
            IOCManager.Container.Resolve<IAlertService>();

            try
            {
                if (multiTagAlert != null)
                {
                    // Rolled-out alerts are not deletable from this list: the user gets an error
                    // dialog and no confirmation is shown.
                    if (multiTagAlert.IsRolledOutAlert)
                    {
                        await DisplayErrorMessage(this.localizationService.Localize("RolloutAlertInstanceDeleteMessage"));
                        return;
                    }
                    // The delete runs only inside the dialog callback and only when the user
                    // confirms; discarding leaves everything unchanged.
                    await dialogService.ShowMessage(localizationService.Localize("ConfirmationMessageMultiTagsAlertDelete"), localizationService.Localize("Confirmation") + ": " + multiTagAlert.Name, localizationService.Localize("Continue"), localizationService.Localize("Discard"), async (confirmed) => {
                        if (confirmed)
                        {
                            bool deleted = false;
                            try
                            {
                                // A thrown exception leaves deleted false, so service failures end
                                // in the generic error toast below.
                                deleted = await alertService.DeleteMutliTagsAlert(token, multiTagAlert.Name);
                            }
                            catch (Exception exception)
                            {
                                analyticsService.TrackException("AlertListViewModel_DeleteMultiTagsAlert: Error occurred while deleting the alerts " + exception);
                            }
                            if (deleted)
                            {
                                // Toasts are shown on the main thread; their dismiss action is
                                // DismissToastMessage.
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    var toastService = IOCManager.Container.Resolve<IToastService>();
                                    toastService.Show(localizationService.Localize("DeleteAlertSuccess"), localizationService.Localize("SearchTagLimitToastDISMISS"), DismissToastMessage);
                                });
                                
                                analyticsService.TrackEvent("AlertDeletedFromAlertList");
                                // Removal is posted to the main thread because the collections are
                                // bound to the view. The instance is found by Name in Alerts and
                                // removed from all three lists; if no name matches, FirstOrDefault
                                // yields null and the removes change nothing.
                                Task.Run(() =>
                                {
                                    Device.BeginInvokeOnMainThread(() =>
                                    {
                                        var alert = Alerts.Where(x => x.Name == multiTagAlert.Name).FirstOrDefault();
                                        FilteredAlerts.Remove(alert);
                                        ActiveAlerts.Remove(alert);
                                        Alerts.Remove(alert);
                                    });                               
                                });
                            }
                            else
                            {
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    var toastService = IOCManager.Container.Resolve<IToastService>();
                                    toastService.Show(localizationService.Localize("UnexpectedErrorMessage"), localizationService.Localize("SearchTagLimitToastDISMISS"), DismissToastMessage);
                                });                           
                            }                                                 
                        }
                    });
                }
            }
            catch (Exception e)
            {
                analyticsService.TrackException("AlertListViewModel_DeleteMultiTagsAlert: Error occurred while deleting the alerts "+ e);
              }
        }
        /// <summary>
        /// Does nothing when isLocationSearch is false. Otherwise it stores the filter and flag so
        /// that Refresh filters by location; if the data hub preference makes Refresh a no-op, both
        /// values stay set for the next call to Filter or Refresh.
        /// </summary>
        public async Task RefreshListWithLocation(String filterString, bool isLocationSearch)
        {
            if (isLocationSearch)
            {
                CurrentFilter = filterString;
                LocationSearch = isLocationSearch;
                await this.Refresh();
            }
        }

        public void Clear()
        {
            Alerts.Clear();
            // Clear replaces Alerts with a new instance, so a view still bound to the old one
            // keeps the emptied collection.
            Alerts = new ObservableCollection<MultiTagAlert>();
            this.logOnService.UserLoggedOff -= LogOnServiceOnUserLoggedOff;
            this.alertService.AlertSettingConfiguredOrDeleted -= AlertService_AlertSettingConfiguredOrDeleted;


        }

        /// <summary>
        /// Refreshes the whole list whenever an alert setting is configured or deleted elsewhere.
        /// </summary>
        async void AlertService_AlertSettingConfiguredOrDeleted(object sender, EventArgs e)
        {
            await Refresh();
        }

        private async Task RetrieveAlertList()
        {
            // Emptied before the network call, so the lists are blank while the request is
            // pending.
            Alerts.Clear();
            ActiveAlerts.Clear();
            DataAccessResponse<MultiTagAlerts> response = await this.alertListService.RetrieveMultiTagAlertList();
            var alertList = response.Data;
            // Cached data still fills the lists but marks the screen offline; UnableToLoadData
            // marks it offline with a different message; any other state clears the message.
            if (response.DataAccessState == DataAccessState.LoadedCachedData)
            {
               this.analyticsService.TrackEvent("RetrievedAlertListFromCache");
               this.DisplayMessage = this.localizationService.Localize("NoConnectivityAlertsCacheAvailable");
               this.OfflineData = true;
            }
            else if (response.DataAccessState == DataAccessState.UnableToLoadData)
            {
                this.analyticsService.TrackEvent("OfflineAndNoAlertListInCache");
                this.DisplayMessage = this.localizationService.Localize("NoConnectivityAlertsCacheUnavailable");
                this.OfflineData = true;
            }
            else
            {
                this.DisplayMessage = null;
                this.OfflineData = false;
            }
            // Cleared again right before filling, so only this response's alerts end up in the
            // lists. Null data, or a null multiTagAlerts list, leaves both empty.
            Alerts.Clear();
            ActiveAlerts.Clear();
            if (alertList?.multiTagAlerts != null)
            {
                foreach (var alert in alertList.multiTagAlerts)
                {
                    Alerts.Add(alert);
                    if(alert.IsActive)
                    {
                        // An alert that is active appears in both Alerts and ActiveAlerts as the
                        // same instance.
                        ActiveAlerts.Add(alert);
                    }
                }
            }
        }
       
        /// <summary>
        /// Shows an error dialog titled with the application name and a single OK button, with no
        /// callback.
        /// </summary>
        private async Task DisplayErrorMessage(string errorMessage)
        {
            await this.dialogService.ShowError(errorMessage, localizationService.Localize("ApplicationName"), localizationService.Localize("ButtonTextOk"), null);
        }

        /// <summary>
        /// Clears Alerts, FilteredAlerts and the filter text so the next user does not see the
        /// previous user's alerts or search.
        /// </summary>
        private void LogOnServiceOnUserLoggedOff(object sender, EventArgs eventArgs)
        {
            this.Alerts.Clear();
            this.FilteredAlerts.Clear();
            this.CurrentFilter = string.Empty;
        }

        /// <summary>
        /// The four messages share one pattern, each on a background task. On Android, after a 1000
        /// ms delay, a toast is shown on the main thread. Then, if no refresh is in progress, a
        /// refresh is posted to the main thread without awaiting it. On other platforms, no toast
        /// is shown here.
        /// </summary>
        async void MessengerMessageReceived(MessengerMessage message)
        {
            if (message == MessengerMessage.AlertAdded)
            {
               Task.Run(async ()=> 
               { 
                   if (Device.RuntimePlatform == Device.Android)
                     {
                        await Task.Delay(1000);
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            var toastService = IOCManager.Container.Resolve<IToastService>();
                            toastService.Show(localizationService.Localize("SaveAlert"), localizationService.Localize("SearchTagLimitToastDISMISS"), DismissToastMessage);
                        });
                    }
                    // IsRefreshing is read after the Android delay, so a refresh that started
                    // during that second suppresses this one.
                    if (!this.IsRefreshing)
                   {
                       Device.BeginInvokeOnMainThread(() => {                          
                           Refresh();
                       });
                   }
                   
               });
               
            }
            // Same pattern as AlertAdded, with the delete-success toast.
            if (message == MessengerMessage.AlertDelete)
            {
                Task.Run(async () =>
                {
                    if (Device.RuntimePlatform == Device.Android)
                    {
                        await Task.Delay(1000);
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            var toastService = IOCManager.Container.Resolve<IToastService>();
                            toastService.Show(localizationService.Localize("DeleteAlertSuccess"), localizationService.Localize("SearchTagLimitToastDISMISS"), DismissToastMessage);
                        });
                  
                    }
                    if (!this.IsRefreshing)
                    {
                        Device.BeginInvokeOnMainThread(() => {
                            Refresh();
                        });
                    }
                });

            }
            // Same pattern, with the suspended toast.
            if(message == MessengerMessage.AlertSuspended)
            {
                Task.Run(async () =>
                {
                    if (Device.RuntimePlatform == Device.Android)
                    {
                        await Task.Delay(1000);
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            var toastService = IOCManager.Container.Resolve<IToastService>();
                            toastService.Show(localizationService.Localize("AlertSuspended"), localizationService.Localize("SearchTagLimitToastDISMISS"), DismissToastMessage);
                        });
                    }
                    if (!this.IsRefreshing)
                    {
                        Device.BeginInvokeOnMainThread(() => {
                            Refresh();
                        });
                    }
                });
            }
            // Same pattern, with the activated toast.
            if (message == MessengerMessage.AlertResume)
            {
                Task.Run(async () =>
                {
                    if (Device.RuntimePlatform == Device.Android)
                    {
                        await Task.Delay(1000);
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            var toastService = IOCManager.Container.Resolve<IToastService>();
                            toastService.Show(localizationService.Localize("AlertActivated"), localizationService.Localize("SearchTagLimitToastDISMISS"), DismissToastMessage);
                        });
                    }
                    if (!this.IsRefreshing)
                    {
                        Device.BeginInvokeOnMainThread(() => {
                            Refresh();
                        });
                    }
                });
            }
        }
        /// <summary>
        /// Used as the dismiss action of every toast in this class; resolves the toast service on
        /// the main thread before dismissing it.
        /// </summary>
        public void DismissToastMessage()
        {
            Device.BeginInvokeOnMainThread(() =>
            { 
                var toastService = IOCManager.Container.Resolve<IToastService>();
                toastService.Dismiss();

            });
        }
    }
}
