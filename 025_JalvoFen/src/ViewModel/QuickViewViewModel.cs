/*
 * Loads quick-view tag data for the current report and keeps a collection of tag view models in
 * step with the row data held by a ReportDetailsViewModel. Refresh fetches the data, sets the
 * selection mode and offline state, and passes selection, number-format and alert data to their
 * services. It then rebuilds Tags and calls GetReportData. GetReportData shares Tags as
 * TagInfoForRow, refreshes all rows, merges each row into its tag by raw name and updates the
 * selection. Selection changes from the service are copied onto every tag, and alert setting
 * changes are passed on as a notification.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Views;
using JalvoFen.Interfaces;
using JalvoFen.ServerSchema;
using JalvoFen.Services;
using JalvoFen.Utilities;

namespace JalvoFen.ViewModel
{
    public class QuickViewViewModel : BaseViewModel
    {
        /// <summary>
        /// Shared with the grid view model: it holds the rows and columns, and it receives Tags as
        /// TagInfoForRow.
        /// </summary>
        private ReportDetailsViewModel reportDetailsViewModel;
        private IAnalytics analyticsService;
        private IAlertService alertService;
        private IDataAccessService dataAccessService;
        private IDialogService dialogService;
        private ISelectionService selectionService;
        private ILocalizationService localizationService;
        private INavigationService navigationService;
        private IUserPreferencesService userPreferenceService;
        private bool isRefreshing;
        private ReportViewModel reportMetadata;
        /// <summary>
        /// Parses raw last values into display text; Refresh sets its culture from each response's
        /// separators before Tags are rebuilt.
        /// </summary>
        private IReportDataProcessor reportDataProcessor;

        public QuickViewViewModel(ReportDetailsViewModel reportDetailsViewModel, IAnalytics analyticsService, IAlertService alertService, IDataAccessService dataAccessService, IDialogService dialogService, ISelectionService selectionService, ILocalizationService localizationService, INavigationService navigationService, IUserPreferencesService userPreferenceService, IReportDataProcessor reportDataProcessor)
        {
            this.reportDetailsViewModel = reportDetailsViewModel;
            this.analyticsService = analyticsService;
            this.alertService = alertService;
            this.dataAccessService = dataAccessService;
            this.dialogService = dialogService;
            this.selectionService = selectionService;
            this.localizationService = localizationService;
            this.navigationService = navigationService;
            this.userPreferenceService = userPreferenceService;
            this.reportDataProcessor = reportDataProcessor;
            this.Tags = new ObservableCollection<TagViewModel>();

            this.reportMetadata = this.reportDetailsViewModel.ReportMetadata;
            this.reportDetailsViewModel.PropertyChanged += ReportDetailsViewModel_PropertyChanged;
            this.selectionService.SelectionChanged += SelectionService_SelectionChanged;
            this.alertService.AlertSettingConfiguredOrDeleted += AlertService_AlertInstanceConfiguredOrDeleted;

            // The hint is shown unless this fixed preference key exists and holds true;
            // HintWasDisplayed stores that value.
            if (!(this.userPreferenceService.DoesKeyExist("HowToConfigureAlertHintForTagReportOnQuickViewWasShown") &&
                this.userPreferenceService.RetrieveBoolUserPreference("HowToConfigureAlertHintForTagReportOnQuickViewWasShown")))
            {
                this.ShouldShowAlertConfigurationHint = true;
            }
            
        }

        /// <summary>
        /// ClearTags replaces this collection rather than only clearing it, so anything holding the
        /// old instance must be pointed at the new one; the class does this for TagInfoForRow.
        /// </summary>
        public ObservableCollection<TagViewModel> Tags { get; private set; }

        public string TagToScrollTo { get; set; }

        /// <summary>
        /// Raises IsRefreshing on every set, even when the value does not change.
        /// </summary>
        public bool IsRefreshing
        {
            get
            {
                return this.isRefreshing;
            }

            set
            {
                this.isRefreshing = value;
                this.RaisePropertyChangedEvent("IsRefreshing");
            }
        }

        public ReportViewModel ReportMetadata
        {
            get
            {
                return this.reportMetadata;
            }

            private set
            {
                this.reportMetadata = value;
                this.RaisePropertyChangedEvent("ReportMetadata");
            }
        }

        public bool OfflineData
        {
            get
            {
                return this.reportDetailsViewModel.OfflineData;
            }
        }
        public bool ShouldShowAlertConfigurationHint { get; set; }
        public string OfflineMessage
        {
            get
            {
                return this.reportDetailsViewModel.DisplayMessage;
            }
        }

        /// <summary>
        /// Runs one full refresh and records its duration under GetQuickViewData, including the
        /// time any error dialog stays open. Exceptions from the fetch and processing are caught
        /// and logged, and the error dialog is awaited after the catch block has finished.
        /// </summary>
        public async Task Refresh()
        {
            Stopwatch stopwatch = Stopwatch.StartNew();
            this.IsRefreshing = true;
            this.reportDetailsViewModel.IsRefreshing = true;
            bool errorOccurred = false;

            try
            {
                DataAccessResponse<TagReportData> response = await this.dataAccessService.GetQuickViewData(this.reportDetailsViewModel.ReportMetadata.ReportInfoModel.ReportId, this.reportDetailsViewModel.ContentTimeframe);
                TagReportData tagData = response.Data;

                // STRINGTAG data allows one selection at a time; any other report type, or missing
                // data, allows several.
                if (tagData != null && tagData.ReportInfo != null && tagData.ReportInfo.ReportType == "STRINGTAG")
                {
                    this.selectionService.AllowMultipleSelection = false;
                }
                else
                {
                    this.selectionService.AllowMultipleSelection = true;
                }

                // Cached data and no data both mark the view offline, each with its own message; a
                // normal load clears the flag and the message.
                if (response.DataAccessState == DataAccessState.LoadedCachedData)
                {
                    this.analyticsService.TrackEvent("RetrievedQuickViewDataFromCache");
                    this.reportDetailsViewModel.DisplayMessage = this.localizationService.Localize("NoConnectivityReportCacheAvailable");
                    this.reportDetailsViewModel.OfflineData = true;
                }
                else if (response.DataAccessState == DataAccessState.UnableToLoadData)
                {
                    this.analyticsService.TrackEvent("OfflineAndNoQuickViewDataInCache");
                    this.reportDetailsViewModel.DisplayMessage = this.localizationService.Localize("NoConnectivityReportCacheUnavailable");
                    this.reportDetailsViewModel.OfflineData = true;
                }
                else if (response.DataAccessState == DataAccessState.Unauthorized)
                {
                    // An unauthorized response shows a message, navigates back and returns before
                    // any tag data is processed.
                    this.dialogService.ShowMessage(this.localizationService.Localize("UnauthorizedMessage"), this.localizationService.Localize("UnauthorizedTitle"));
                    this.navigationService.GoBack();
                    return;
                }
                else
                {
                    this.reportDetailsViewModel.OfflineData = false;
                    this.reportDetailsViewModel.DisplayMessage = null;
                }

                // The services are updated before UpdateReportDetails, which formats last values
                // through the processor, so the separators must be set first.
                if (tagData != null && tagData.ReportInfo != null)
                {
                    this.selectionService.Configure(tagData);
                    this.reportDataProcessor.UpdateSourceCultureInfo(tagData.ReportInfo.ThousandsSeparator, tagData.ReportInfo.DecimalSymbol);
                    this.alertService.UpdateAlertSettings(tagData.ReportInfo.ReportId, tagData.AlertSettings);
                    this.alertService.UpdateAlerts(tagData.ReportInfo.ReportId, tagData.Alerts);
                }

                // Also runs for null data; Tags is then emptied and the case is logged.
                this.UpdateReportDetails(tagData);

                 this.GetReportData(this.reportDetailsViewModel.ContentTimeframe);
            }
            catch (Exception ex)
            {
                this.analyticsService.TrackException(ex, "ReportDetailsViewModel.RefreshQuickView");
                errorOccurred = true;
            }

            if (errorOccurred)
            {
                await DisplayErrorMessage(this.localizationService.Localize("UnexpectedErrorMessagePullToRefresh"));
            }

            this.IsRefreshing = false;
            stopwatch.Stop();
            this.analyticsService.TrackEventDuration("GetQuickViewData", stopwatch.ElapsedMilliseconds);
            
        }

        /// <summary>
        /// Tags is shared before RefreshAllData so that TagInfoForRow refers to the current
        /// collection during the refresh. UpdateTagViewModel needs the Rows and Columns that
        /// RefreshAllData fills, and the selection service is updated with those rows last.
        /// </summary>
        public virtual async Task GetReportData(TimeframeType timeframeType = TimeframeType.None)
        {
            this.reportDetailsViewModel.TagInfoForRow = this.Tags;

            await this.reportDetailsViewModel.RefreshAllData(timeframeType);
            this.UpdateTagViewModel(this.reportDetailsViewModel.Columns, this.reportDetailsViewModel.Rows);
            this.selectionService.UpdateSelection(this.reportDetailsViewModel.Rows);
        }

        /// <summary>
        /// Opens the tag alert screen keyed by the tag's Name and shown with its DisplayName; the
        /// alert type comes from the tag type, and the on and off messages are passed along.
        /// </summary>
        public async Task OpenAlertConfigurationScreen(Tag tag)
        {
            this.analyticsService.TrackEvent("OpenQuickViewRowAlertConfiguration");

            await this.reportDetailsViewModel.OpenAlertConfigurationScreen(
                this.localizationService.Localize("Tag"),
                tag.Name,
                tag.DisplayName,
                tag.TagType.ToAlertType(),
                tag.MessageOn,
                tag.MessageOff);
        }

        public async Task OpenInformationScreen(TagViewModel tagViewModel)
        {
            this.analyticsService.TrackEvent("OpenQuickViewRowInformation");
            await this.reportDetailsViewModel.OpenTagInformationScreen(tagViewModel);
        }

        /// <summary>
        /// Null is ignored; otherwise the colour returned by the selection service is set on the
        /// tag at once.
        /// </summary>
        public void OnTagSelected(TagViewModel tagViewModel)
        {
            if (tagViewModel == null)
            {
                return;
            }

            this.analyticsService.TrackEvent("QuickViewSelection");
            tagViewModel.ColorCode = this.selectionService.SelectTagViewModel(tagViewModel);
        }

        /// <summary>
        /// Deselection goes through the tag's Row, which UpdateTagViewModel links; IsSelected and
        /// ColorCode are reset when the service raises SelectionChanged.
        /// </summary>
        public void OnTagDeselected(TagViewModel tagViewModel)
        {
            if (tagViewModel == null)
            {
                return;
            }

            this.analyticsService.TrackEvent("QuickViewDeSelection");
            this.selectionService.DeselectRow(tagViewModel.Row);
        }

        /// <summary>
        /// Clears the old collection so views still bound to it show nothing, then swaps in a new
        /// collection, raises Tags and points TagInfoForRow at the new one.
        /// </summary>
        public void ClearTags()
        {
            if (this.Tags != null)
            {
                this.Tags.Clear();
                this.Tags = new ObservableCollection<TagViewModel>();
                this.RaisePropertyChangedEvent("Tags");
                this.reportDetailsViewModel.TagInfoForRow = this.Tags;
            }
        }

        /// <summary>
        /// A null tag counts as having no configured setting.
        /// </summary>
        public string ChooseAddAlertButtonText(TagViewModel tag)
        {
            return tag != null && tag.HasAlertSettingConfigured ? this.localizationService.Localize("EditAlert") : this.localizationService.Localize("AddAlert");
        }

        public void HintWasDisplayed()
        {
            this.ShouldShowAlertConfigurationHint = false;
            this.userPreferenceService.SaveUserPreference("HowToConfigureAlertHintForTagReportOnQuickViewWasShown", true);
        }

        /// <summary>
        /// Pairs each value after the first with the column at the same index, so a row with n
        /// values gives n - 1 TagValues. For values [tag, 1.2, 3.4], columns[1] and columns[2]
        /// supply the timestamps. A row with one value gives an empty list, and columns must be at
        /// least as long as the values.
        /// </summary>
        private static List<TagValue> ConvertAnalogDataToTagValues(List<Column> columns, Row row)
        {
            List<TagValue> tagValues = new List<TagValue>();

            // element 0 is the tag, every other is a value at the given timestamp.
            for (int i = 1; i < row.Values.Count; i++)
            {
                TagValue tagValue = new TagValue
                {
                    DateTimeValue = columns[i].DateTimeValue,
                    Timestamp = columns[i].RawName,
                    Time = columns[i].FormattedShortName,
                    FormattedValue = row.Values[i].FormattedValue,
                    NumberValue = row.Values[i].NumberValue,
                    RawValue = row.Values[i].RawValue
                };

                tagValues.Add(tagValue);
            }

            return tagValues;
        }

        /// <summary>
        /// Re-reads selection state and colour for every tag from the service, matched through each
        /// tag's Row.
        /// </summary>
        private void SelectionService_SelectionChanged(object sender, EventArgs e)
        {
            foreach (TagViewModel tagVM in this.Tags)
            {
                tagVM.IsSelected = this.selectionService.IsRowSelected(tagVM.Row);
                tagVM.ColorCode = this.selectionService.GetSelectedRowColor(tagVM.Row);
            }
        }

        private async Task DisplayErrorMessage(string errorMessage)
        {
            await this.dialogService.ShowError(
                errorMessage,
                this.localizationService.Localize("ApplicationName"),
                this.localizationService.Localize("ButtonTextOk"),
                null);
        }

        /// <summary>
        /// Tags are cleared first, so null data or a null Tags list leaves the collection empty
        /// after logging; in those cases TagInfoForRow is not reassigned.
        /// </summary>
        private void UpdateReportDetails(TagReportData tagReportDataModel)
        {
            this.Tags.Clear();

            if (tagReportDataModel == null)
            {
                this.analyticsService.TrackException("ReportDetailsViewModel.RefreshQuickView: Unexpected application behavior, the tag model was null.");
                return;
            }

            if (tagReportDataModel.Tags != null)
            {
                foreach (Tag tag in tagReportDataModel.Tags)
                {
                    bool tagIsOfEnumType = tagReportDataModel.ReportInfo.ReportType == "STRINGTAG";

                    TagViewModel tagViewModel = null;
                    if (tagIsOfEnumType)
                    {
                        // STRINGTAG tags with no last value get a localized category, so they
                        // still have a state to show.
                        if (string.IsNullOrEmpty(tag.LastValue))
                        {
                            tag.LastValue = this.localizationService.Localize("StringTagNullCategory");
                        }

                        tagViewModel = new StateTagViewModel(tag, tagReportDataModel.ReportInfo.ReportId, this.analyticsService, this.alertService, tag.MessageOn, tag.MessageOff);
                    }
                    else
                    {
                        // The analog last value is replaced by the formatted text from the
                        // processor, which depends on the culture set in Refresh.
                        Tuple<string, double> pair = this.reportDataProcessor.ParseAndFormatValue(tag.LastValue);
                        tag.LastValue = pair.Item1;
                        tagViewModel = new AnalogTagViewModel(tag, tagReportDataModel.ReportInfo.ReportId, this.analyticsService, this.alertService);
                    }

                    this.Tags.Add(tagViewModel);
                }

                // Common parts are removed across all display names at once, and each tag then
                // picks its own short name from the result.
                var cleanedUpNames = TagNameGrinder.RemoveCommonParts(Tags.Select(i => i.DisplayName).ToList());

                foreach (TagViewModel tag in this.Tags)
                {
                    tag.UpdateShortDisplayName(cleanedUpNames);
                }
                
                this.reportDetailsViewModel.TagInfoForRow = this.Tags;
            }
            else
            {
                analyticsService.TrackException("ReportDetailsViewModel.UpdateReportDetails: Unexpected application behavior, the Tags collection was null.");
            }
        }

        /// <summary>
        /// Merges refreshed rows into existing tags; rows whose first raw value matches no tag's
        /// Name are ignored. NotifyDataChanged is raised at the end even when rows or columns are
        /// null.
        /// </summary>
        private void UpdateTagViewModel(List<Column> columns, List<Row> rows)
        {
            if (rows != null && columns != null)
            {
                foreach (Row row in rows)
                {
                    // Rows are matched to tags by the raw name in value 0; rows with null or empty
                    // Values are skipped.
                    TagViewModel tagVM = row.Values != null && row.Values.Any() ? this.Tags.FirstOrDefault(t => t.Name == row.Values.ElementAt(0).RawValue) : null;
                    if (tagVM != null && row.Values != null)
                    {
                        // Non-STRINGTAG tags are cast to AnalogTagViewModel; the last value comes
                        // from the row's last value, and the series comes from the values after
                        // the first.
                        if (this.ReportMetadata.ReportType != "STRINGTAG")
                        {
                            AnalogTagViewModel tagAnalogVM = tagVM as AnalogTagViewModel;
                            tagAnalogVM.LastValue = row.Values.Last().FormattedValue;

                            tagAnalogVM.UpdateValues(ConvertAnalogDataToTagValues(columns, row));
                            tagAnalogVM.ContainsOnlyISODates = reportDetailsViewModel.IsIsoDateTime;
                        }
                        else
                        {
                            // update the percentage of state for the STRINGTAG:
                            Column statColumn = columns.FirstOrDefault(c => c.RawName == tagVM.LastValue);
                            StateTagViewModel statTag = tagVM as StateTagViewModel;
                            // The tag's LastValue names a state column, and that column's
                            // Percentage in this row is cut, not rounded, to two decimals: 12.3456
                            // becomes 1234.56, is truncated to 1234 and becomes 12.34. If no
                            // column matches, the tag shows "-".
                            if (statColumn != null)
                            {
                                int columnNumber = columns.IndexOf(statColumn);
                                RowValue currentValue = row.Values[columnNumber];
                                statTag.PercentageInState = (Math.Truncate(currentValue.Percentage * 100) / 100).ToString(CultureInfo.CurrentCulture);
                            }
                            else
                            {
                                statTag.PercentageInState = "-";
                            }
                        }

                        // Only non-classic content gets the fully qualified name as row
                        // information.
                        if (!this.ReportMetadata.IsClassicContent)
                        {
                            row.Information = string.Format("{0} - {1}", this.localizationService.Localize("FullyQualifiedName"), tagVM.Name);
                        }

                        // Linking the row here lets the selection calls that take tagVM.Row find
                        // this tag.
                        tagVM.PendingUpdate = false;
                        tagVM.Row = row;
                    }
                }
            }

            this.reportDetailsViewModel.NotifyDataChanged();
        }

        private void ReportDetailsViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ReportMetadata")
            {
                this.ReportMetadata = this.reportDetailsViewModel.ReportMetadata;
            }
        }

        private void AlertService_AlertInstanceConfiguredOrDeleted(object sender, EventArgs e)
        {
            this.RaisePropertyChangedEvent("AlertConfigUpdated");
        }
    }
}
