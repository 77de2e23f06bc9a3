/*
 * Drives a report-details screen: it reads and refreshes the current content through the TALDATRA
 * data service, and it tracks refresh and offline state from messenger notifications. It also
 * builds save, delete, tag-search and alert navigations for that content. Setup must run first,
 * because it fills the selected-service, data-service, analytics and localization references that
 * almost every other member dereferences. SetupMessenger and CleanupMessenger bracket the period
 * in which MessengerMessageReceived updates IsRefreshing, OfflineData and DisplayMessage. Remote
 * content lookups go through GetContentV3, and user-facing failures go through
 * DisplayErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;

namespace JalvoFen.ViewModel
{
    public class TALDATRAReportDetailsViewModel : BaseViewModel
    {
        /// <summary>
        /// Assigned in Setup, not in the constructor, so the error paths that localize text need
        /// Setup to have run first.
        /// </summary>
        private Interfaces.ILocalizationService localizationService;

        /// <summary>
        /// Set true by the refresh-started message and false by the refreshed message;
        /// RefreshAllData reads it to skip overlapping refreshes.
        /// </summary>
        private bool isRefreshing;
        private string displayMessage;
        private bool offlineData;
        private Interfaces.TimeframeType contentTimeFrame;
        private Interfaces.ICurrentlySelectedService currentlySelectedService;
        private Interfaces.ILogOnService logOnService;
        private Interfaces.IJalvoFenService jalvoFenService;
        /// <summary>
        /// Taken from the selected service in Setup; CurrentContentDetails on it is the source for
        /// the content id, tags, time frame and data state used throughout.
        /// </summary>
        private Services.TALDATRADataService taldatraDataService;

        /// <summary>
        /// Invoked after a confirmed delete, and only when running on Android; other platforms
        /// dismiss the current tab view controller instead.
        /// </summary>
        public Action actionForBack;

        /// <summary>
        /// Only the log-on and JalvoFen services are injected; everything else is resolved from the
        /// IOC container in Setup or per call.
        /// </summary>
        public TALDATRAReportDetailsViewModel(Interfaces.ILogOnService logOnService, Interfaces.IJalvoFenService jalvoFenService)
        {
            this.logOnService = logOnService;
            this.jalvoFenService = jalvoFenService;
        }

        public Model.ContentResults GetcontentResults { get; set; }

        public Model.ContentV3EntityResponse GetcontentV3Results { get; set; }

        public bool ShouldAutomaticallySelectRowsInAlertsOnNextRefresh { get; set; }

        public ServerSchema.AlertNotification SelectedAlertNotification { get; set; }

        /// <summary>
        /// Raises a change notification only when the text actually changes, unlike IsRefreshing
        /// and OfflineData, which notify on every set.
        /// </summary>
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

        /// <summary>
        /// Stored without raising a change notification, so bound views are not told when it
        /// changes.
        /// </summary>
        public Interfaces.TimeframeType ContentTimeframe
        {
            get
            {
                return contentTimeFrame;
            }
            set
            {
                contentTimeFrame = value;
            }
        }

        #region --- Public Properties ---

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
        /// Reads through currentlySelectedService, so it dereferences null if read before Setup.
        /// </summary>
        public string Title
        {
            get
            {
                return currentlySelectedService.Report.Name1;
            }
        }

        public ReportDetailsDisplayType DefaultDisplayType { get; private set; }

        public Interfaces.IAnalytics AnalyticsService { get; private set; }

        /// <summary>
        /// Forwarded from the current content details; VerifySubscription uses it to decide whether
        /// to show the subscription toast.
        /// </summary>
        public bool DataCroppedByDataSubscription
        {
            get
            {
                return taldatraDataService.CurrentContentDetails.DataCroppedByDataSubscription;
            }
        }

        #endregion --- Public Properties ---

        #region --- Public Methods ---

        /// <summary>
        /// Calls Setup on the given service before reading its data service, so the data service
        /// comes from the prepared selection. The report's DefaultDisplay then maps onto a view:
        /// Gantt, Pareto, line and composite charts use ChartView, map charts use MapView, and any
        /// other value falls back to QuickView.
        /// </summary>
        public void Setup(Interfaces.ICurrentlySelectedService currentlySelectedService)
        {
            this.currentlySelectedService = currentlySelectedService;
            this.currentlySelectedService.Setup();
            taldatraDataService = this.currentlySelectedService.TALDATRADataService;
            AnalyticsService = IOC.IOCManager.Container.Resolve<Interfaces.IAnalytics>();
            localizationService = IOC.IOCManager.Container.Resolve<Interfaces.ILocalizationService>();
            if (this.currentlySelectedService.Report.DefaultDisplay == ServerSchema.DisplayType.GanttChart ||
                this.currentlySelectedService.Report.DefaultDisplay == ServerSchema.DisplayType.ParetoChart ||
                this.currentlySelectedService.Report.DefaultDisplay == ServerSchema.DisplayType.LineChart ||
                this.currentlySelectedService.Report.DefaultDisplay == ServerSchema.DisplayType.CompositeChart)
            {
                DefaultDisplayType = ReportDetailsDisplayType.ChartView;
            }
            else if (this.currentlySelectedService.Report.DefaultDisplay == ServerSchema.DisplayType.MapChart)
            {
                DefaultDisplayType = ReportDetailsDisplayType.MapView;
            }
            else
            {
                DefaultDisplayType = ReportDetailsDisplayType.QuickView;
            }
        }

        /// <summary>
        /// Registers this instance for MessengerMessage notifications; pair it with
        /// CleanupMessenger so the messenger stops delivering to a discarded view model.
        /// </summary>
        public void SetupMessenger()
        {
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<Interfaces.MessengerMessage>(this, MessengerMessageReceived);
        }

        public void CleanupMessenger()
        {
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Unregister<Interfaces.MessengerMessage>(this,MessengerMessageReceived);
        }

        /// <summary>
        /// Sets the report on the container's ICurrentlySelectedService, not on the field. The full
        /// report from the list is used only when the list came from cache and holds a matching
        /// ReportId. In every other case, such as online data or no match, a ReportInfo carrying
        /// just the id is set.
        /// </summary>
        public async System.Threading.Tasks.Task PrepareContentFromShorcut(string contentId)
        {
            IOC.IOCManager.Container.Resolve<Interfaces.IAnalytics>().TrackEvent("OpenShortcut");
            var response = await IOC.IOCManager.Container.Resolve<Interfaces.IDataAccessService>().RetrieveReportList(true).ConfigureAwait(false);
            if (response.DataAccessState == Services.DataAccessState.LoadedCachedData && 
                response.Data.Reports.FirstOrDefault(r => r.ReportId == contentId) != null)
            {
                IOC.IOCManager.Container.Resolve<Interfaces.ICurrentlySelectedService>().Report = response.Data.Reports.FirstOrDefault(r => r.ReportId == contentId);
            }
            else
            {
                IOC.IOCManager.Container.Resolve<Interfaces.ICurrentlySelectedService>().Report = new ServerSchema.ReportInfo { ReportId = contentId };
            }
        }

        /// <summary>
        /// When a refresh is already in progress, the call returns at once without queuing another.
        /// useCache false asks the data service to bypass cached data, as the add and update
        /// message paths do.
        /// </summary>
        public async System.Threading.Tasks.Task RefreshAllData(bool useCache = true)
        {
            if (!IsRefreshing)
            {
                await taldatraDataService.RefreshContent(useCache);
            }
        }

        /// <summary>
        /// Only a content id that parses as a GUID is fetched. A non-GUID id such as a plain report
        /// name clears GetcontentV3Results to null without a remote call.
        /// </summary>
        public async System.Threading.Tasks.Task GetcontentV3ResultsById()
        {
            var sourceEntityId = taldatraDataService.CurrentContentDetails.ContentId;
            if (System.Guid.TryParse(sourceEntityId, out Guid sourceguid))
            {
                this.GetcontentV3Results = await GetContentV3(sourceEntityId).ConfigureAwait(false);
            }
            else
            {
                this.GetcontentV3Results = null;
            }
        }

        /// <summary>
        /// Gathers the FQN of every tag on the current content, keeping their order, and opens the
        /// multi-tag alert page with an empty MultiTagAlert as the starting model.
        /// </summary>
        public async System.Threading.Tasks.Task AddMulitTagsAlert()
        {
            List<string> tags = new List<string>();
            foreach (var tag1 in taldatraDataService.CurrentContentDetails.Tags)
            {
                tags.Add(tag1.Fqn);
            }
            IOC.IOCManager.Container.Resolve<Interfaces.INativePage>().XamarinFormAddMultiTagAlertPageNavigation(Model.ContentType.Alert, tags, new ServerSchema.MultiTagAlert());
        }

        /// <summary>
        /// Tags whose IsExpression is unset are written back as false on the caller's view model
        /// before filtering. Only non-expression tags become pre-selected FQNs. If viewModel is
        /// null, the search page opens with an empty selection.
        /// </summary>
        public async System.Threading.Tasks.Task SearchTagsXamarinPageNavigation(ViewModel.TALDATRA.TALDATRAQuickViewModel viewModel)
        {
            var nativePage = IOC.IOCManager.Container.Resolve<Interfaces.INativePage>();

            var addContentViewModel = IOC.IOCManager.Container.ResolveOptional<ViewModel.TALDATRA.SearchTagListViewModel>();

            var sourceEntityId = taldatraDataService.CurrentContentDetails.ContentId;

            // GetContentV3 returns a fresh response object when the remote call fails, so the
            // EntityId read below does not hit a null response.
            var getcontentV3Results = await GetContentV3(sourceEntityId);

            string contentName = null;
            List<string> SelectedTags = new List<string>();

            if (viewModel != null)
            {
                for (int i = 0; i < viewModel.Tags.Count; i++)
                {
                    if (!viewModel.Tags[i].TagModel.IsExpression.HasValue)
                    {
                        viewModel.Tags[i].TagModel.IsExpression = false;
                    }
                    if (!viewModel.Tags[i].TagModel.IsExpression.Value)
                    {
                        SelectedTags.Add(viewModel.Tags[i].TagModel.Fqn);
                    }
                }
            }
            // The source entity id and the content name are passed only when the fetched entity id
            // has non-empty text; otherwise both go as null.
            if (!string.IsNullOrEmpty(getcontentV3Results.EntityId.ToString()))
            {
                contentName = getcontentV3Results.Name;

                nativePage.XamarinFormSearchTagsPageNavigation(SelectedTags, addContentViewModel, Model.ContentType.Tag, null, contentName, sourceEntityId, true);
            }
            else
            {
                nativePage.XamarinFormSearchTagsPageNavigation(SelectedTags, addContentViewModel, Model.ContentType.Tag, null, contentName, null, true);
            }
        }

        /// <summary>
        /// Builds a ContentUpsert from the current content and opens the save page with it, the
        /// user's display locations and the creator. The branch depends on the fetched entity id.
        /// For an existing entity, the upsert is filled from the fetched record and the current
        /// tags. Otherwise CreateDataForNewContent supplies defaults for new content. Either path
        /// stops before navigation when the content has no tags.
        /// </summary>
        public async System.Threading.Tasks.Task SaveContentXamarinPageNavigation()
        {
            var nativePage = IOC.IOCManager.Container.Resolve<Interfaces.INativePage>();

            var addContentViewModel = IOC.IOCManager.Container.ResolveOptional<ViewModel.TALDATRA.SaveContentViewModel>();
            var userPreferencesService = IOC.IOCManager.Container.Resolve<Interfaces.IUserPreferencesService>();
            // Read from user preferences but not passed on to the save page below.
            var tenantName = userPreferencesService.RetrieveStringUserPreference("SelectedTenantName");

            var sessionDetails = await IOC.IOCManager.Container.Resolve<Interfaces.IDataAccessService>().GetUserDetails();
            var selectedLocations = new List<string>(); 

            var contentUpsert = new Model.ContentUpsert();


            // Copies the session's display locations so the save page receives its own list.
            foreach (string locations in sessionDetails.DisplayLocations)
            {
                selectedLocations.Add(locations);
            }
            string contentCreatedBy = null;
            var sourceEntityId = taldatraDataService.CurrentContentDetails.ContentId;

            // Stores the time frame as the text of its numeric enum value; a TimeFrame whose
            // underlying value is 3 becomes "3".
            contentUpsert.upsert.LayoutInfo.TimePreset = ((int)taldatraDataService.CurrentContentDetails.TimeFrame).ToString();
            contentUpsert.upsert.LayoutInfo.StartTime = taldatraDataService.CurrentContentDetails.StartTime;
            contentUpsert.upsert.LayoutInfo.EndTime = taldatraDataService.CurrentContentDetails.EndTime;

            this.GetcontentV3Results = await GetContentV3(sourceEntityId);
            Model.Layout layout = new Model.Layout();
            // Any entity id other than this fixed all-zero text takes the update path below; that
            // text takes the new-content path in the else branch.
            if (this.GetcontentV3Results.EntityId.ToString().ToLower() != "00000000-0000-0000-0000-000000000000")
            {
                contentUpsert.upsert.SourceEntityId = sourceEntityId;
                contentUpsert.upsert.Name = this.GetcontentV3Results.Name;
                // Uses the destination of the first link as the asset id; with no links, or a null
                // Links list, the asset id stays null.
                contentUpsert.upsert.AssetId = this.GetcontentV3Results.Links?.FirstOrDefault()?.DestinationEntityId.ToString();
                
                contentCreatedBy = this.GetcontentV3Results.CreatedBy;

                // An existing content item with no tags cannot be saved: the localized error is
                // shown and the method returns without navigating.
                if (taldatraDataService.CurrentContentDetails.Tags.Count == 0)
                {
                    var errorMessage = localizationService.Localize("ContentTagMessage");
                    await DisplayErrorMessage(string.Format(errorMessage));
                    return;
                }

                // Tags whose IsSelected flag is true; a null flag counts as not selected.
                var selectedTags = taldatraDataService.CurrentContentDetails.Tags.Where(x => x.IsSelected ?? false).ToList();

                foreach (var tag in taldatraDataService.CurrentContentDetails.Tags)
                {
                    Model.TagDetail tagDetail = new Model.TagDetail();
                    tagDetail.TagName = tag.Fqn;
                    tagDetail.Order = tag.Order ?? 0;
                    tagDetail.IsExpression = (tag.IsExpression == null) ? false : tag.IsExpression;
                    tagDetail.ExpressionAlias = tag.ExpressionAlias;
                    tagDetail.EngUnit = tag.EngUnit;
                    // Together the three clauses hold whenever the selection service lists the
                    // tag's FQN or the tag is in selectedTags. Selected tags keep their own
                    // ColorIndex, and all others get "-1" with no color.
                    if ((!this.taldatraDataService.TALDATRASelectionService.SelectedTags.Contains(tag.Fqn) && selectedTags.Contains(tag))
                                    || (this.taldatraDataService.TALDATRASelectionService.SelectedTags.Contains(tag.Fqn) && selectedTags.Contains(tag))
                                    || (this.taldatraDataService.TALDATRASelectionService.SelectedTags.Contains(tag.Fqn) && !selectedTags.Contains(tag)))
                    {
                        tagDetail.IsSelected = true;
                        tagDetail.ColorIndex = tag.ColorIndex;
                    }
                    else
                    {
                        tagDetail.IsSelected = false;
                        tagDetail.ColorIndex = "-1";
                        tagDetail.Color = null;
                    }

                    if (tagDetail.IsSelected == null)
                    {
                        tagDetail.IsSelected = false;
                        tagDetail.ColorIndex = "-1";
                        tagDetail.Color = null;
                    }
                    contentUpsert.upsert.LayoutInfo.TagDetails.Add(tagDetail);


                    // Add new layout

                    layout = new Model.Layout();
                    // Each tag proposes a layout named after its engineering unit, and a null unit
                    // becomes an empty name.
                    layout.Name = (tag.EngUnit != null) ? tag.EngUnit : "";
                    layout.Type = string.Empty;
                    layout.IsActiveGroup = false;
                    layout.UIProperties = string.Empty;

                    // A layout is added only when no existing layout has the same trimmed name.
                    // Units "kPa", "kPa " and null yield two layouts, "kPa" and "". For the empty
                    // name the outer test also passes, because its name is empty, so the inner
                    // count check is what blocks a second "" layout.
                    if (string.IsNullOrEmpty(contentUpsert.upsert.LayoutInfo.Layout.Where(s => s.Name.Trim() == layout.Name.Trim()).FirstOrDefault()?.Name))
                    {
                        if (contentUpsert.upsert.LayoutInfo.Layout.Where(s => s.Name.Trim() == layout.Name.Trim()).Count() == 0)
                        {
                            contentUpsert.upsert.LayoutInfo.Layout.Add(layout);
                        }
                    }
                }
            }
            else
            {
                // A null result means the content had no tags and the error was already shown, so
                // navigation is skipped.
                contentUpsert = await CreateDataForNewContent(contentUpsert);
                if (contentUpsert == null)
                {
                    return;
                }
            }
            
            nativePage.XamarinFormSaveContentPageNavigation(addContentViewModel, contentUpsert, selectedLocations, contentCreatedBy); 
        }

        /// <summary>
        /// Wraps the current content id in a delete request and starts DeleteContent without
        /// awaiting it. Confirmation, the remote call and navigation all happen inside that method.
        /// </summary>
        public void DeleteContentXamarin()
        {
            var sourceEntityId = taldatraDataService.CurrentContentDetails.ContentId;
            var deleteContent = new Model.DeleteContent();
            deleteContent.delete.URL.Add(sourceEntityId);
            DeleteContent(deleteContent);
        }

        /// <summary>
        /// Passes the new time frame straight to the data service; any refresh that follows is the
        /// data service's concern.
        /// </summary>
        public async System.Threading.Tasks.Task UpdateContentTimeFrame(Interfaces.TimeframeType timeFrame)
        {
            await taldatraDataService.UpdateTimeFrame(timeFrame);
        }
        #endregion --- Public Methods ---

        #region --- Private Methods ---

        /// <summary>
        /// Fills defaults for content that has no saved entity: a "Status Board" chart, content
        /// type 1 and time aggregate "2". Every tag starts unselected with a null Order and
        /// ColorIndex "undefined". It returns null after showing an error when there are no tags.
        /// </summary>
        private async System.Threading.Tasks.Task<Model.ContentUpsert> CreateDataForNewContent(Model.ContentUpsert contentUpsert)
        {
            contentUpsert.upsert.ChartType = "Status Board";
            contentUpsert.upsert.ContentType = 1;
            contentUpsert.upsert.LayoutInfo.TimeAggregate = "2";
            contentUpsert.upsert.LayoutInfo.TimePreset = contentUpsert.upsert.LayoutInfo.TimePreset;

            if (taldatraDataService.CurrentContentDetails.Tags.Count == 0)
            {
                var errorMessage = localizationService.Localize("ContentTagMessage");
                await DisplayErrorMessage(string.Format(errorMessage));
                return null;
            }

            foreach (var tag in taldatraDataService.CurrentContentDetails.Tags)
            {
                Model.TagDetail tagDetail = new Model.TagDetail();
                tagDetail.Color = tag.Color;
                tagDetail.TagName = tag.Fqn;
                tagDetail.IsSelected = false;
                tagDetail.Order = null;
                tagDetail.ColorIndex = "undefined";
                tagDetail.IsExpression = tag.IsExpression != null ? tag.IsExpression : false;
                tagDetail.ExpressionAlias = tag.ExpressionAlias;

                // This matches FQNs exactly, so only a selected FQN equal to this tag's FQN
                // marks the tag as selected. Every match writes the same values, so the
                // number of matches does not change the result.
                var SelectedTaglist = taldatraDataService.TALDATRASelectionService.SelectedTags.Where(x => x == tag.Fqn);
                foreach (var tag1 in SelectedTaglist)
                {
                    tagDetail.IsSelected = true;
                    // A matched tag takes its position in the selection list as both order and
                    // color index. With SelectedTags ["A","B"], tag "B" gets Order 1 and
                    // ColorIndex "1".
                    tagDetail.Order = taldatraDataService.TALDATRASelectionService.SelectedTags.IndexOf(tag.Fqn);
                    tagDetail.ColorIndex = (taldatraDataService.TALDATRASelectionService.SelectedTags.IndexOf(tag.Fqn)).ToString();
                }

                contentUpsert.upsert.LayoutInfo.TagDetails.Add(tagDetail);
            }
            return contentUpsert;
        }

        /// <summary>
        /// Deletes only the first URL in the request after the user confirms in a dialog. An empty
        /// URL list shows the generic error instead. Discarding the dialog does nothing further.
        /// </summary>
        private async System.Threading.Tasks.Task DeleteContent(Model.DeleteContent deleteContent)
        {
            var accessService = IOC.IOCManager.Container.Resolve<Interfaces.IDataAccessService>();
            var dialogService = IOC.IOCManager.Container.ResolveOptional<GalaSoft.MvvmLight.Views.IDialogService>();
            var result = string.Empty;
            try
            {
                if (deleteContent.delete.URL.Count > 0)
                {
                    await dialogService.ShowMessage(localizationService.Localize("ConfirmationContentDeleteMessage"),
                localizationService.Localize("Confirmation"),
                localizationService.Localize("Continue"),
                localizationService.Localize("Discard"), async (confirmed) =>
                {
                    if (confirmed)
                    {
                        try
                        {
                            // The exception handler below catches only failures raised inside this
                            // callback, after the dialog has returned.
                            var response = await accessService.DeleteContentV3(deleteContent.delete.URL[0].ToString());
                            result = response;

                            // Broadcasts ContentDelete before leaving the screen so other
                            // registered views can react to the removal.
                            GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(Interfaces.MessengerMessage.ContentDelete);
                            if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.Android)
                            {
                                actionForBack?.Invoke();
                            }
                            else
                                IOC.IOCManager.Container.Resolve<Interfaces.INativePage>().DissmissCurrentViewControllerForTab();
                        }
                        catch (Exception ex)
                        {
                            // An unauthorized failure is recognised by the exception message
                            // containing the status name "Unauthorized", and it gets its own
                            // localized text; any other failure shows the generic error.
                            if (ex.Message.Contains(System.Net.HttpStatusCode.Unauthorized.ToString()))
                            {
                                var errorMessage = localizationService.Localize("UnauthorizedDeleteMessage");
                                await DisplayErrorMessage(errorMessage);
                            }
                            else
                            {
                                var errorMessage = localizationService.Localize("UnexpectedErrorMessage");
                                await DisplayErrorMessage(errorMessage);
                            }
                        }

                    }
                });
                }
                else
                {
                    var errorMessage = localizationService.Localize("UnexpectedErrorMessage");
                    await DisplayErrorMessage(errorMessage);
                }
            }
            catch (Exception ex)
            {
                // Catches failures while showing the confirmation, such as a null dialog service
                // from ResolveOptional, then tracks the exception and shows the generic error.
                AnalyticsService.TrackException(ex, "TALDATRAReportDetailsViewModel.DeleteContent: Unable to delete content Details.");
                var errorMessage = localizationService.Localize("UnexpectedErrorMessage");
                await DisplayErrorMessage(errorMessage);
            }
        }

        /// <summary>
        /// Never returns null on failure. A failing call is tracked in analytics, the generic error
        /// is shown, and the empty response created beforehand is returned, so callers must tell a
        /// real entity from an empty one by its contents.
        /// </summary>
        private async System.Threading.Tasks.Task<Model.ContentV3EntityResponse> GetContentV3(string sourceEntityId)
        {
            var accessService = IOC.IOCManager.Container.Resolve<Interfaces.IDataAccessService>();
            var dialogService = IOC.IOCManager.Container.ResolveOptional<GalaSoft.MvvmLight.Views.IDialogService>();

            var getcontentResultitem = new Model.ContentV3EntityResponse();
            try
            {
                getcontentResultitem = await accessService.GetContentV3(sourceEntityId);
            }
            catch (Exception ex)
            {
                AnalyticsService.TrackException(ex, "TALDATRAReportDetailsViewModel.GetContentV3: Unable to get contentV3 Details.");
                var errorMessage = localizationService.Localize("UnexpectedErrorMessage");
                await DisplayErrorMessage(errorMessage);
            }
            return getcontentResultitem;
        }

        /// <summary>
        /// Handles the refresh and offline messages in one if/else chain. NewContentAdded and
        /// ContentUpdate are tested by separate ifs afterwards, so those checks run whatever
        /// message arrives. A refresh-complete message recomputes OfflineData from the data state
        /// and checks the subscription before clearing IsRefreshing.
        /// </summary>
        private void MessengerMessageReceived(Interfaces.MessengerMessage message)
        {
            if (message == Interfaces.MessengerMessage.ContentDataRefreshStarted)
            {
                IsRefreshing = true;
            }
            else if (message == Interfaces.MessengerMessage.ContentDataRefreshed)
            {
                OfflineData = taldatraDataService.CurrentContentDetails.ContentDataState != Services.DataAccessState.LoadedOnlineData;
                VerifySubscription();
                if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.iOS)
                {
                    // On iOS the clear is posted to the main thread so the bound refresh indicator
                    // is updated from the UI thread.
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(()=>IsRefreshing = false);
                }
                else
                {
                    IsRefreshing = false;
                }
            }
            else if (message == Interfaces.MessengerMessage.ContentIsOffline)
            {
                if (taldatraDataService.CurrentContentDetails.ContentDataState == Services.DataAccessState.LoadedCachedData)
                {
                    AnalyticsService.TrackEvent("RetrievedReportDataFromCache");
                    DisplayMessage = localizationService.Localize("NoConnectivityReportCacheAvailable");
                    OfflineData = true;
                }
                else if (taldatraDataService.CurrentContentDetails.ContentDataState == Services.DataAccessState.UnableToLoadData)
                {
                    AnalyticsService.TrackEvent("OfflineAndNoReportDataInCache");
                    DisplayMessage = localizationService.Localize("NoConnectivityReportCacheUnavailable");
                    OfflineData = true;
                }
                else if (taldatraDataService.CurrentContentDetails.ContentDataState == Services.DataAccessState.Unauthorized)
                {
                    // Unauthorized data shows a dialog and navigates back. The early return skips
                    // setting OfflineData and the later message checks.
                    IOC.IOCManager.Container.Resolve<GalaSoft.MvvmLight.Views.IDialogService>().ShowMessage(localizationService.Localize("UnauthorizedMessage"), localizationService.Localize("UnauthorizedTitle"));
                    IOC.IOCManager.Container.Resolve<GalaSoft.MvvmLight.Views.INavigationService>().GoBack();
                    return;
                }
                // Reached for cached, unavailable or any other data state except unauthorized, so
                // offline content is always flagged.
                OfflineData = true;
            }

            if (message == Interfaces.MessengerMessage.NewContentAdded)
            {
                ContentRefershForAddEvent();
            }

            if (message == Interfaces.MessengerMessage.ContentUpdate)
            {
                // ContentUpdate reloads from the server, bypassing the cache, on the main thread.
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() => RefreshAllData(false));
            }
        }

        /// <summary>
        /// After new content is saved, it rewrites the selected report from the current content
        /// details: id, title, added custom tag FQNs and a Normal type. It then refreshes bypassing
        /// the cache. The work is queued to the main thread from a background task and is not
        /// awaited by the caller.
        /// </summary>
        private void ContentRefershForAddEvent()
        {
            _ =System.Threading.Tasks.Task.Run(() =>
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                {
                    currentlySelectedService.Report.ReportId = currentlySelectedService.TALDATRADataService.CurrentContentDetails.ContentId;
                    currentlySelectedService.Report.Name1 = currentlySelectedService.TALDATRADataService.CurrentContentDetails.Title;
                    foreach (var tag in taldatraDataService.CurrentContentDetails.Tags)
                    {
                        // Tag FQNs are appended only when the list already exists, and only
                        // those it does not hold yet, so each tag is listed once.
                        if (currentlySelectedService.Report.CustomTagFQNs != null && !currentlySelectedService.Report.CustomTagFQNs.Contains(tag.Fqn))
                        {
                            currentlySelectedService.Report.CustomTagFQNs.Add(tag.Fqn);
                        }

                    }
                    currentlySelectedService.Report.Type = Model.ContentType.Normal;

                    await RefreshAllData(false);
                });
            });
        }

        /// <summary>
        /// Opens a fixed external information page through the platform action service; it is the
        /// callback for the subscription toast button.
        /// </summary>
        private void LearnMoreAction()
        {
            IOC.IOCManager.Container.Resolve<Interfaces.IPlatformAction>().OpenURL("https://exchange.example/insight-operational-saasplatform");
        }

        /// <summary>
        /// Shows a toast with a Learn More button only when the data was cropped by the user's
        /// subscription. The localization service is resolved locally here rather than read from
        /// the field.
        /// </summary>
        private void VerifySubscription()
        {
            if (DataCroppedByDataSubscription)
            {
                var localizationService = IOC.IOCManager.Container.Resolve<Interfaces.ILocalizationService>();
                IOC.IOCManager.Container.Resolve<Interfaces.IToastService>().Show(localizationService.Localize("MessageBasicSubscriptionError")
                    , localizationService.Localize("ButtonTextLearnMore"), LearnMoreAction);
            }
        }

        /// <summary>
        /// Shows the text as an error dialog titled with the localized application name and a
        /// localized OK button. The dialog service is resolved optionally, so it must be registered
        /// for this call to work.
        /// </summary>
        private async System.Threading.Tasks.Task DisplayErrorMessage(string errorMessage)
        {
            await IOC.IOCManager.Container.ResolveOptional<GalaSoft.MvvmLight.Views.IDialogService>().ShowError(errorMessage, localizationService.Localize("ApplicationName"), localizationService.Localize("ButtonTextOk"), null);
        }

        /// <summary>
        /// Shows its text through the same error dialog as DisplayErrorMessage, with the same title
        /// and button.
        /// </summary>
        private async System.Threading.Tasks.Task DisplayTostMessage(string errorMessage)
        {
            await IOC.IOCManager.Container.ResolveOptional<GalaSoft.MvvmLight.Views.IDialogService>().ShowError(errorMessage, localizationService.Localize("ApplicationName"), localizationService.Localize("ButtonTextOk"), null);
        }

        #endregion --- Private Methods ---
    }
}
