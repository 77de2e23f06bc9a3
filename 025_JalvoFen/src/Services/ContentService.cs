/*
 * Turns a request to view content, given either a stored report id or a set of tag full names,
 * into a ReportInfo on the shared currently-selected service, then moves the navigation stack to
 * the page that shows it. The public overloads choose a timeframe (LastHour, or Custom with start
 * and end strings) and pass the work to private workers. Calls that take an id first fetch the
 * report list from an IDataAccessService resolved from the IOC container. Each path catches
 * exceptions, reports them to analytics and shows a localized error dialog, so callers never see
 * the exception.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using GalaSoft.MvvmLight.Views;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.Model;
using JalvoFen.ServerSchema;

namespace JalvoFen.Services
{
    public class ContentService : IContentService
    {
        private ICurrentlySelectedService currentlySelectedService;
        private INavigationService navigationService;
        private IAnalytics analyticsService;
        private ILocalizationService localizationService;
        private IDialogService dialogService;

        /// <summary>
        /// The five collaborators are injected here and kept for the service's lifetime.
        /// IDataAccessService is not among them; it is resolved from IOCManager.Container on each
        /// call that takes an id.
        /// </summary>
        public ContentService(ICurrentlySelectedService currentlySelectedService, INavigationService navigationService, IDialogService dialogService, ILocalizationService localizationService, IAnalytics analyticsService)
        {
            this.currentlySelectedService = currentlySelectedService;
            this.navigationService = navigationService;
            this.dialogService = dialogService;
            this.localizationService = localizationService;
            this.analyticsService = analyticsService;
        }

        /// <summary>
        /// Shows the tags over the last hour. A null displayName later becomes the first tag name.
        /// </summary>
        public async Task OpenContent(Collection<string> tagFQN, ContentType contentType, string displayName = null)
        {
            await OpenContent(tagFQN, TimeframeType.LastHour, displayName, contentType);
        }

        /// <summary>
        /// Builds the same last-hour selection, but returns to the previous page with GoBack
        /// instead of opening the detail page.
        /// </summary>
        public async Task OpenContentfromTagToDetails(Collection<string> tagFQN, ContentType contentType, string displayName = null)
        {
            await OpenContentfromTagToDetails(tagFQN, TimeframeType.LastHour, displayName, contentType);
        }

        /// <summary>
        /// Custom timeframe. timeStart and timeEnd are stored exactly as given, with no parsing or
        /// validation here.
        /// </summary>
        public async Task OpenContent(Collection<string> tagFQN, string timeStart, string timeEnd, ContentType contentType, string displayName = null)
        {
            await OpenContent(tagFQN, TimeframeType.Custom, displayName, contentType, timeStart, timeEnd);
        }

        public async Task OpenContent(string contentId, ContentType contentType, string displayName = null)
        {
            try
            {
                var reports = await IOCManager.Container.Resolve<IDataAccessService>().RetrieveReportList(true);
                // A report from the list is reused only when the state is LoadedCachedData and the
                // list contains the id. Any other state, or a missing id, falls through to the
                // stub below.
                if (reports.DataAccessState == DataAccessState.LoadedCachedData && reports.Data.Reports.FirstOrDefault(r => r.ReportId == contentId) != null)
                {
                    this.currentlySelectedService.Report = reports.Data.Reports.FirstOrDefault(r => r.ReportId == contentId);
                }
                else
                {
                    // The fallback stub carries only the id, type and name. It uses CompositeChart
                    // and a Custom timeframe but sets no start or end time.
                    this.currentlySelectedService.Report = new ReportInfo
                    {
                        ReportId = contentId,
                        Type = contentType,
                        Name1 = displayName,
                        DefaultDisplay = DisplayType.CompositeChart,
                        ContentTimeFrameType = TimeframeType.Custom
                    };
                }

                // Routing example: a non-dashboard report whose InSightChartType is "CIMV3
                // Content" and whose DefaultDisplay is CompositeChart fails both chart checks and
                // goes to TALDATRAReportDetail. With IndustrialGraphicChart, it would go to
                // FrameworkContent. Dashboards always go to DashBoardDetail.
                if ((ContentType)currentlySelectedService.Report.ContentType != ContentType.Dashboard)
                {
                    if (currentlySelectedService.Report.InSightChartType == "Graphic Chart")
                    {
                        navigationService.NavigateTo("FrameworkContent");
                    }
                    else if (currentlySelectedService.Report.InSightChartType == "CIMV3 Content" && currentlySelectedService.Report.DefaultDisplay == DisplayType.IndustrialGraphicChart)
                    {
                        navigationService.NavigateTo("FrameworkContent");
                    }
                    else
                    {
                        navigationService.NavigateTo("TALDATRAReportDetail");
                    }
                }
                else
                {
                    navigationService.NavigateTo("DashBoardDetail");
                }
            }
            catch (Exception e)
            {
                // Any failure, from the report lookup, the cast or navigation, is tracked under
                // one label and shown as the generic localized message. The returned task still
                // completes normally.
                this.analyticsService.TrackException(e, "ContentService.OpenContent");
                await this.DisplayErrorMessage(this.localizationService.Localize("UnexpectedErrorMessage"));
            }
        }

        private async Task OpenContent(Collection<string> tagFQN, TimeframeType timeframeType, string displayName, ContentType contentType, string timeStart = null, string timeEnd = null)
        {
            var errorOccurred = false;
            try
            {
                // A null name falls back to the first tag. An empty or null tagFQN throws here,
                // and the call ends in the error dialog.
                if (displayName == null)
                {
                    displayName = tagFQN[0];
                }

                // Tag content opens in QuickView and every other type in CompositeChart, so the
                // NotSupported start value is always replaced.
                var selectedDisplayType = DisplayType.NotSupported;
                if (contentType == ContentType.Tag)
                {
                    selectedDisplayType = DisplayType.QuickView;
                }
                else
                {
                    selectedDisplayType = DisplayType.CompositeChart;
                }

                // The shared selection is replaced before navigating, so the page shown next finds
                // the new ReportInfo already in place.
                currentlySelectedService.Report = new ReportInfo
                {
                    Type = contentType,
                    CustomTagFQNs = tagFQN,
                    DefaultDisplay = selectedDisplayType,
                    Name1 = displayName,
                    ContentTimeFrameType = timeframeType,
                    ContentStartTime = timeStart,
                    ContentEndTime = timeEnd
                };

                // Go to the details screen
                if (navigationService.CurrentPageKey != "TALDATRAReportDetail" || contentType == ContentType.News)
                {
                    // News always pushes a new detail page, even when a detail page is already
                    // current.
                    navigationService.NavigateTo("TALDATRAReportDetail");
                }
                else
                {
                    // When already on the detail page and not showing News, the current detail
                    // page is popped and pushed again, so the stack keeps one detail entry instead
                    // of stacking a second.
                    this.navigationService.GoBack();
                    this.navigationService.NavigateTo("TALDATRAReportDetail");
                }
            }
            catch (Exception e)
            {
                this.analyticsService.TrackException(e, "ContentService.OpenContent");
                errorOccurred = true;
            }

            // The dialog is awaited after the try/catch, once, and only when the flag was set.
            if (errorOccurred)
            {
                await this.DisplayErrorMessage(this.localizationService.Localize("UnexpectedErrorMessage"));
            }
        }

        /// <summary>
        /// Builds the same ReportInfo as the tag-based worker above, but ends with GoBack instead
        /// of a forward navigation. The earlier page becomes current while the new selection is in
        /// place.
        /// </summary>
        private async Task OpenContentfromTagToDetails(Collection<string> tagFQN, TimeframeType timeframeType, string displayName, ContentType contentType, string timeStart = null, string timeEnd = null)
        {
            var errorOccurred = false;
            try
            {
                if (displayName == null)
                {
                    displayName = tagFQN[0];
                }

                var selectedDisplayType = DisplayType.NotSupported;
                if (contentType == ContentType.Tag)
                {
                    selectedDisplayType = DisplayType.QuickView;
                }
                else
                {
                    selectedDisplayType = DisplayType.CompositeChart;
                }

                currentlySelectedService.Report = new ReportInfo
                {
                    Type = contentType,
                    CustomTagFQNs = tagFQN,
                    DefaultDisplay = selectedDisplayType,
                    Name1 = displayName,
                    ContentTimeFrameType = timeframeType,
                    ContentStartTime = timeStart,
                    ContentEndTime = timeEnd
                };

                // Go to the details screen
                this.navigationService.GoBack();
            }
            catch (Exception e)
            {
                this.analyticsService.TrackException(e, "ContentService.OpenContent");
                errorOccurred = true;
            }

            if (errorOccurred)
            {
                await this.DisplayErrorMessage(this.localizationService.Localize("UnexpectedErrorMessage"));
            }
        }

        /// <summary>
        /// Whatever the lookup finds, the selection is then set to a new LastHour ReportInfo built
        /// from the arguments, with no start or end time. Navigation follows the tag-based worker,
        /// except that News has no special case.
        /// </summary>
        public async Task OpenContent(string contentId, Collection<string> tagFQN, ContentType contentType, string displayName = null)
        {
            var errorOccurred = false;
            try
            {
                var reports = await IOCManager.Container.Resolve<IDataAccessService>().RetrieveReportList(true);
                if (reports.DataAccessState == DataAccessState.LoadedCachedData && reports.Data.Reports.FirstOrDefault(r => r.ReportId == contentId) != null)
                {
                    this.currentlySelectedService.Report = reports.Data.Reports.FirstOrDefault(r => r.ReportId == contentId);
                }

                var selectedDisplayType = DisplayType.NotSupported;
                // Tag gives QuickView and every other type gives CompositeChart, as in the private
                // workers.
                if (contentType == ContentType.Tag)
                {
                    selectedDisplayType = DisplayType.QuickView;
                }
                else
                {
                    selectedDisplayType = DisplayType.CompositeChart;
                }

                currentlySelectedService.Report = new ReportInfo
                {
                    ReportId = contentId,
                    Type = contentType,
                    CustomTagFQNs = tagFQN,
                    DefaultDisplay = selectedDisplayType,
                    Name1 = displayName,
                    ContentTimeFrameType = TimeframeType.LastHour
                };

                // Go to the details screen
                if (navigationService.CurrentPageKey != "TALDATRAReportDetail")
                {
                    navigationService.NavigateTo("TALDATRAReportDetail");
                }
                else
                {
                    this.navigationService.GoBack();
                    this.navigationService.NavigateTo("TALDATRAReportDetail");
                }
            }
            catch (Exception e)
            {
                this.analyticsService.TrackException(e, "ContentService.OpenContent");
                errorOccurred = true;
            }

            if (errorOccurred)
            {
                await this.DisplayErrorMessage(this.localizationService.Localize("UnexpectedErrorMessage"));
            }
        }

        /// <summary>
        /// OpenContentfromTagToDetails
        /// </summary>
        /// <param name="contentId">id</param>
        /// <param name="tagFQN">tagFQN</param>
        /// <param name="contentType">contentType</param>
        /// <param name="displayName">displayName</param>
        /// <returns>Task</returns>
        public async Task OpenContentfromTagToDetails(string contentId, Collection<string> tagFQN, ContentType contentType, string displayName = null)
        {
            // Uses the same report-list lookup and LastHour ReportInfo as the overload above, but
            // ends with GoBack, so no detail page is pushed.
            var errorOccurred = false;
            try
            {
                var reports = await IOCManager.Container.Resolve<IDataAccessService>().RetrieveReportList(true);
                if (reports.DataAccessState == DataAccessState.LoadedCachedData && reports.Data.Reports.FirstOrDefault(r => r.ReportId == contentId) != null)
                {
                    this.currentlySelectedService.Report = reports.Data.Reports.FirstOrDefault(r => r.ReportId == contentId);
                }

                var selectedDisplayType = DisplayType.NotSupported;
                if (contentType == ContentType.Tag)
                {
                    selectedDisplayType = DisplayType.QuickView;
                }
                else
                {
                    selectedDisplayType = DisplayType.CompositeChart;
                }

                currentlySelectedService.Report = new ReportInfo
                {
                    ReportId = contentId,
                    Type = contentType,
                    CustomTagFQNs = tagFQN,
                    DefaultDisplay = selectedDisplayType,
                    Name1 = displayName,
                    ContentTimeFrameType = TimeframeType.LastHour
                };

                // Go to the details screen
                this.navigationService.GoBack();
            }
            catch (Exception e)
            {
                // Exceptions are tracked under the same OpenContent label as the other methods, so
                // analytics cannot tell them apart.
                this.analyticsService.TrackException(e, "ContentService.OpenContent");
                errorOccurred = true;
            }

            if (errorOccurred)
            {
                await this.DisplayErrorMessage(this.localizationService.Localize("UnexpectedErrorMessage"));
            }
        }

        /// <summary>
        /// Shows errorMessage under the localized application name with a localized OK button. The
        /// null last argument means no callback runs when the dialog closes.
        /// </summary>
        private async Task DisplayErrorMessage(string errorMessage)
        {
            await this.dialogService.ShowError(errorMessage, this.localizationService.Localize("ApplicationName"), this.localizationService.Localize("ButtonTextOk"), null);
        }
    }
}
