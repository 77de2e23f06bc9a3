/*
 * Holds one report's rows and columns for the detail screens and reloads them, either for a named
 * timeframe or for an explicit start and end. A refresh enters through RefreshAllData or
 * UpdateForPanAndZoom and runs through RefreshData to one of the two RetrieveReportData overloads.
 * That step sets the offline state, alert data and number culture, rebuilds the rows and replaces
 * the columns. UpdateInformation then attaches text by row and column index, FixRowDisplayName
 * renames tag rows, the selection service gets the new rows, and rows tied to a chosen alert
 * notification may be selected. The Open methods pass key/value dictionaries to the navigation
 * service and show one localized error dialog on failure.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Collections.ObjectModel;
using JalvoFen.Services;
using JalvoFen.Utilities;
using JalvoFen.Interfaces;
using GalaSoft.MvvmLight.Views;
using GalaSoft.MvvmLight.Command;
using JalvoFen.ServerSchema;

namespace JalvoFen.ViewModel
{

    public class ReportDetailsViewModel : ReportDetailsBaseViewModel, IReportDetailsViewModel
    {
        readonly ILocalizationService localizationService;
        readonly IDialogService dialogService;
        readonly INavigationService navigationService;
        bool isRefreshing;
        IReportDataProcessor reportDataProcessor;
        ISelectionService selectionService;
        IAlertService alertService;
        IDataAccessService dataAccessService;
        string displayMessage;
        bool offlineData;
        /// <summary>
        /// Backing field for ContentTimeframe, whose setter also clears the custom start/end flag.
        /// </summary>
        TimeframeType contentTimeFrame;

        /// <summary>
        /// The base class receives the currently-selected, formatter, analytics and localization
        /// services. The rest are kept here for refresh, navigation, dialogs and alerts.
        /// </summary>
        public ReportDetailsViewModel(ICurrentlySelectedService currentlySelectedService,
                                      IDataAccessService dataAccessService,
                                      ILocalizationService localizationService,
                                      IDialogService dialogService,
                                      IAnalytics analyticsService,
                                      INavigationService navigationService,
                                      IDateFormatterService formatterService,
                                      IReportDataProcessor reportDataProcessor,
                                      ISelectionService selectionService,
                                      IAlertService alertService) : base(currentlySelectedService, formatterService, analyticsService, localizationService)
        {
            // Rows starts as an empty list rather than null, because RetrieveReportData calls
            // Rows.Clear() and UpdateInformation reads Rows.Count.
            Rows = new List<Row>();
            Columns = new List<Column>();
            this.dataAccessService = dataAccessService;
            this.localizationService = localizationService;
            this.dialogService = dialogService;
            this.navigationService = navigationService;
            this.reportDataProcessor = reportDataProcessor;
            this.selectionService = selectionService;
            this.alertService = alertService;
        }

        /// <summary>
        /// Raised only by NotifyDataChanged. A refresh does not raise it on its own.
        /// </summary>
        public event EventHandler DataChanged;

        /// <summary>
        /// One-shot flag. RefreshData sets it back to false as soon as it acts on it, so
        /// alert-driven selection happens on a single refresh only.
        /// </summary>
        public bool ShouldAutomaticallySelectRowsInAlertsOnNextRefresh { get; set; }

        /// <summary>
        /// Notification whose rows are selected on the next flagged refresh. RefreshData sets it to
        /// null afterwards.
        /// </summary>
        public AlertNotification SelectedAlertNotification { get; set; }

        /// <summary>
        /// Copied from data.IsDateFormatIso each time a load returns data with metadata.
        /// </summary>
        public bool IsIsoDateTime { get; set; }

        /// <summary>
        /// Choosing a named timeframe also turns custom start/end off. Otherwise RefreshAllData
        /// would keep forcing Custom and ignore the new timeframe.
        /// </summary>
        public TimeframeType ContentTimeframe 
        {
            get
            {
                return contentTimeFrame;
            }
            set
            {
                contentTimeFrame = value;
                IsUsingCustomStartAndEnd = false;
            }
        }

        /// <summary>
        /// RefreshData sets this true before its first await and false at its end. It is also reset
        /// after a failure, because the catch there does not rethrow.
        /// </summary>
        public bool IsRefreshing 
        {
            get
            {
                return isRefreshing;
            }
            set
            {
                isRefreshing = value;
                RaisePropertyChangedEvent("IsRefreshing");
            }
        }

        /// <summary>
        /// Report-level text set by UpdateInformation. Setting it raises no property change.
        /// </summary>
        public string Information 
        { 
            get;
            set;
        }

        /// <summary>
        /// True for any non-null text, including an empty string.
        /// </summary>
        public bool InformationIsVisible 
        {
            get
            {
                return Information != null;
            }
        }

        /// <summary>
        /// Change notification fires only when the text actually differs. RetrieveReportData sets a
        /// localized offline message here, or null after a normal load.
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
                    RaisePropertyChangedEvent("DisplayMessage");
                }
            }
        }

        /// <summary>
        /// When true, RefreshAllData ignores its argument and reloads the range stored in the
        /// report metadata.
        /// </summary>
        public bool IsUsingCustomStartAndEnd {
            get;
            set;
        }

        /// <summary>
        /// Unlike DisplayMessage, this raises a property change on every set, even when the value
        /// is unchanged.
        /// </summary>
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
        /// RetrieveReportData refills this same list instance in place. Holders of the reference
        /// therefore see the new contents.
        /// </summary>
        public List<Row> Rows {        
            get;
            protected set;
        }

        /// <summary>
        /// Replaced with a new list on each load, unlike Rows. Index i here lines up with Values[i]
        /// in each row.
        /// </summary>
        public List<Column> Columns {
            get; 
            protected set;
        }

        /// <summary>
        /// FixRowDisplayName uses these to rename rows. While this is null, no row is renamed.
        /// </summary>
        public ObservableCollection<TagViewModel> TagInfoForRow {
            get;
            set;
        }

        /// <summary>
        /// The handler is copied to a local before the null test, so a handler removed between the
        /// check and the call cannot cause a null invocation.
        /// </summary>
        public void NotifyDataChanged()
        {
            EventHandler eventHandler = DataChanged;
            if (eventHandler != null)
            {
                eventHandler(this, new System.EventArgs());
            }
        }
            
        /// <summary>
        /// With the custom flag off, the start and end stay at their default values and only the
        /// timeframe matters, unless the caller passes Custom itself. In that case both bounds go
        /// out as DateTime.MinValue.
        /// </summary>
        public virtual async System.Threading.Tasks.Task RefreshAllData(TimeframeType timeframeType = TimeframeType.None)
        {
            DateTime startDT = new DateTime();
            DateTime endDT = new DateTime();

            if (IsUsingCustomStartAndEnd) {
                timeframeType = TimeframeType.Custom;
                // A string that fails to parse leaves its bound at DateTime.MinValue (0001-01-01),
                // and the refresh still goes ahead with it.
                DateTime.TryParse(ReportMetadata.ReportInfoModel.ContentStartTime, out startDT);
                DateTime.TryParse(ReportMetadata.ReportInfoModel.ContentEndTime, out endDT);
            }

            await RefreshData(timeframeType, startDT, endDT);
        }


        /// <summary>
        /// Always loads the given range as Custom. It changes neither IsUsingCustomStartAndEnd nor
        /// the stored metadata times.
        /// </summary>
        public virtual async System.Threading.Tasks.Task UpdateForPanAndZoom(DateTime start, DateTime end)
        {
            await RefreshData(TimeframeType.Custom, start, end);
        }
        
        /// <summary>
        /// Looks up any existing alert setting for this report, name and type to pre-fill the
        /// configuration page. Operator and thresholds are empty strings when no setting exists,
        /// and IsAlertConfigured tells the page which case it is in.
        /// </summary>
        public virtual async System.Threading.Tasks.Task OpenAlertConfigurationScreen(string alertLabel, string alertName, string formattedAlertName, AlertType alertType, string messageOn = null, string messageOff = null)
        {
            bool errorOccurred = false;
            // A null name skips navigation entirely, logs the case and shows the generic error
            // dialog.
            if (alertName != null)
            {
                string alertOperator = string.Empty;
                string thresholdValue = string.Empty;
                string threshold2 = string.Empty;

                var currentAlertSettings = alertService.FindAlertSetting(CurrentlySelectedService.Report.ReportId, alertName, alertType);
                bool isConfigured = currentAlertSettings != null;
                if (currentAlertSettings != null)
                {
                    alertOperator = currentAlertSettings.Operator;
                    thresholdValue = currentAlertSettings != null ? currentAlertSettings.Value : string.Empty;
                    threshold2 = currentAlertSettings != null ? currentAlertSettings.Value2 : string.Empty;
                }

                try
                {
                    // An exception from building the parameters or from navigating is logged and
                    // becomes the generic dialog below instead of propagating.
                    var properties = new Dictionary<string, object>();
                    properties.Add("reportId",CurrentlySelectedService.Report.ReportId);
                    properties.Add("alertName",alertName);
                    properties.Add("formattedAlertName",formattedAlertName);
                    properties.Add("typeOfAlert",alertType);
                    properties.Add("threshold",thresholdValue);
                    properties.Add("threshold2",threshold2);
                    properties.Add("operator",alertOperator);
                    properties.Add("IsAlertConfigured",isConfigured);
                    properties.Add("MessageOn",messageOn);
                    properties.Add("MessageOff",messageOff);

                    navigationService.NavigateTo("AlertConfiguration", properties);
                }
                catch (Exception ex)
                {
                    AnalyticsService.TrackException(ex, "ReportDetailsViewModel.OpenAlertConfigurationScreen");
                    errorOccurred = true;
                }                   
            }
            else
            {
                errorOccurred = true;
                AnalyticsService.TrackException("ReportDetailsViewModel.OpenAlertConfigurationScreen : Unexpected application behavior, tag was null.");
            }

            // One dialog covers both failure paths: a null name and a thrown exception.
            if (errorOccurred)
            {
                await DisplayErrorMessage(localizationService.Localize("UnexpectedErrorMessage"));
            }
        }


        /// <summary>
        /// Opens the information page for a tag. The "information" key is added only when the tag
        /// has a Row, so otherwise the page receives no such key.
        /// </summary>
        public async System.Threading.Tasks.Task OpenTagInformationScreen(TagViewModel tagViewModel)
        {
            bool errorOccurred = false;
            if (tagViewModel != null)
            {
                try
                {
                    var properties = new Dictionary<string, object>();
                    properties.Add("reportId", tagViewModel.ReportId);
                    properties.Add("tagName", tagViewModel.Name);
                    properties.Add("title", tagViewModel.DisplayName);
                    if (tagViewModel.Row != null)
                    {
                        properties.Add("information", tagViewModel.Row.Information);
                    }
                    navigationService.NavigateTo("Information", properties);
                }
                catch (Exception ex)
                {
                    AnalyticsService.TrackException(ex, "ReportDetailsViewModel.OpenTagInformationScreen: ");
                    errorOccurred = true;
                }
            }
            else
            {
                errorOccurred = true;
                AnalyticsService.TrackException("ReportDetailsViewModel.OpenTagInformationScreen : Unexpected application behavior, tag was null.");
            }

            if (errorOccurred)
            {
                await DisplayErrorMessage(localizationService.Localize("UnexpectedErrorMessage"));
            }
        }


        /// <summary>
        /// There is no null check here, and null title or information values go into the dictionary
        /// unchanged.
        /// </summary>
        public async System.Threading.Tasks.Task OpenInformationScreen(string information, string title)
        {
            bool errorOccurred = false;
          
            try
            {
                var properties = new Dictionary<string, object>();
                properties.Add("title", title);
                properties.Add("information", information);
                navigationService.NavigateTo("Information", properties);
            }
            catch (Exception ex)
            {
                AnalyticsService.TrackException(ex, "ReportDetailsViewModel.OpenRowInformationScreen. ");
                errorOccurred = true;
            }

            if (errorOccurred)
            {
                await DisplayErrorMessage(localizationService.Localize("UnexpectedErrorMessage"));
            }
        }


        /// <summary>
        /// The event is tracked before the null check, so it is counted even when no report is
        /// selected.
        /// </summary>
        public async System.Threading.Tasks.Task OpenReportInformationScreen()
        {
            AnalyticsService.TrackEvent("OpenReportInformation");

            bool errorOccurred = false;
            if (CurrentlySelectedService.Report != null)
            {
                try
                {
                    var properties = new Dictionary<string, object>();
                    properties.Add("title", CurrentlySelectedService.Report.Name1);
                    // Passes whatever the last UpdateInformation stored, which may be null if no
                    // information was returned.
                    properties.Add("information", Information);
                    navigationService.NavigateTo("Information", properties);
                }
                catch (Exception ex)
                {
                    errorOccurred = true;
                    AnalyticsService.TrackException(ex, "ReportDetailsViewModel.OpenReportInformationScreen.");
                }
            }
            else
            {
                errorOccurred = true;
                AnalyticsService.TrackException("ReportDetailsViewModel.OpenReportInformationScreen : Unexpected application behavior, currently selected report was null.");
            }

            if (errorOccurred)
            {
                await DisplayErrorMessage(localizationService.Localize("UnexpectedErrorMessage"));
            }
        }


        /// <summary>
        /// Replaces the shown text of each row's first cell with the display name of the tag whose
        /// Name equals that cell's RawValue. For example, RawValue "T1" matched to a tag with
        /// DisplayName "Pump A" shows "Pump A". The match uses `==`, which is case-sensitive, while
        /// the alert selection methods compare row names ignoring case.
        /// </summary>
        protected void FixRowDisplayName()
        {
            if (Rows != null)
            {
                foreach (var row in Rows)
                {
                    if (TagInfoForRow != null && row.Values != null && row.Values.Any())
                    {
                        // Rows with null or empty Values are skipped before the first cell is read.
                        var tag = TagInfoForRow.FirstOrDefault(t => t.Name == row.Values.ElementAt(0).RawValue);

                        if (tag != null && row.Values != null)
                        {
                            row.Values.ElementAt(0).FormattedValue = tag.DisplayName;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// The order matters. UpdateInformation indexes into the freshly built Rows and Columns,
        /// renaming follows, and the selection service gets the new rows before alert selection
        /// clears and reselects them. Any exception in these steps is caught, logged and shown as
        /// the pull-to-refresh error.
        /// </summary>
        async System.Threading.Tasks.Task RefreshData(TimeframeType timeframeType, DateTime start, DateTime end)
        {
            IsRefreshing = true;

            bool errorOccurred = false;
            try
            {  
                if (timeframeType == TimeframeType.Custom)
                {
                    await RetrieveReportData(start, end);
                }
                else
                {
                    await RetrieveReportData(timeframeType);
                }

                await UpdateInformation();

                FixRowDisplayName();

                selectionService.UpdateSelection(Rows);

                // The flag is cleared before selecting. If selection throws, no retry happens on
                // the next refresh, but SelectedAlertNotification is then left set.
                if (ShouldAutomaticallySelectRowsInAlertsOnNextRefresh)
                {
                    ShouldAutomaticallySelectRowsInAlertsOnNextRefresh = false;
                    SelectRowsRelatedToAlertNotification();
                    SelectedAlertNotification = null;
                }
            }
            catch (Exception ex)
            {
                AnalyticsService.TrackException(ex, "ReportDetailsViewModel.UpdateForPanAndZoom");
                errorOccurred = true;
            }

            if (errorOccurred)
            {
                await DisplayErrorMessage(localizationService.Localize("UnexpectedErrorMessagePullToRefresh"));
            }

            // Reached on success and after a caught failure alike, so the refreshing state is
            // always turned off.
            IsRefreshing = false;
        }


        /// <summary>
        /// Shows an error dialog with the localized application name as title, a localized OK
        /// button and a null fourth argument.
        /// </summary>
        async System.Threading.Tasks.Task DisplayErrorMessage(string message)
        {
            await dialogService.ShowError(message, localizationService.Localize("ApplicationName"), localizationService.Localize("ButtonTextOk"), null);
        }


        /// <summary>
        /// Loads data for a named timeframe. With no selected report it does nothing but record the
        /// duration. Otherwise the response state first sets the offline message and flag, and any
        /// returned data with metadata is then applied. When Data or its Metadata is null, the
        /// previous Rows and Columns are kept.
        /// </summary>
        async System.Threading.Tasks.Task RetrieveReportData(TimeframeType timeframeType)
        {
            var stopwatch = Stopwatch.StartNew();

            if (CurrentlySelectedService.Report != null)
            {
                var dataAccessResponse = await dataAccessService.GetReportData(CurrentlySelectedService.Report.ReportId, timeframeType);
                var data = dataAccessResponse.Data;

                if (dataAccessResponse.DataAccessState == DataAccessState.LoadedCachedData)
                {
                    AnalyticsService.TrackEvent("RetrievedReportDataFromCache");
                    DisplayMessage = localizationService.Localize("NoConnectivityReportCacheAvailable");
                    OfflineData = true;
                }
                else if (dataAccessResponse.DataAccessState == DataAccessState.UnableToLoadData)
                {
                    AnalyticsService.TrackEvent("OfflineAndNoReportDataInCache");
                    DisplayMessage = localizationService.Localize("NoConnectivityReportCacheUnavailable");
                    OfflineData = true;
                }
                else if (dataAccessResponse.DataAccessState == DataAccessState.Unauthorized)
                {
                    // ShowMessage is not awaited, and navigation goes back at once. The early
                    // return also skips duration tracking. RefreshData still runs
                    // UpdateInformation and the selection steps after this method returns.
                    dialogService.ShowMessage(localizationService.Localize("UnauthorizedMessage"), localizationService.Localize("UnauthorizedTitle"));
                    navigationService.GoBack();
                    return;
                }
                else
                {
                    DisplayMessage = null;
                    OfflineData = false;
                }
                if (data != null && data.Metadata != null) 
                {
                    // The separators are set before ProcessRows runs, so that cell values are
                    // handled with this report's culture.
                    reportDataProcessor.UpdateSourceCultureInfo(data.Metadata.ThousandsSeparator, data.Metadata.DecimalSymbol);
                    alertService.UpdateAlertSettings(data.Metadata.ReportId, data.AlertSettings);
                    alertService.UpdateAlerts(data.Metadata.ReportId, data.Alerts);

                    UpdateCurrentlySelectedReport(data.Metadata);

                    Columns = reportDataProcessor.ProcessColumn(data.ColumnNames);

                    // IDs are zero-based positions matching the index in Rows, which is how
                    // UpdateInformation's row keys are applied.
                    int rowId = 0;
                    Rows.Clear(); // Clear out old rows for case where new data has fewer rows than prior
                    foreach (var row in data.Rows)
                    {
                        Row currentRow = new Row();
                        Rows.Add(currentRow);
                        // A row with null or empty values is still added, keeping later positions
                        // aligned with the server's rows, but its Values is left as the Row
                        // default.
                        if (row.Values != null && row.Values.Count > 0)
                        {
                            // The processor is told the rows are sortable only when the report's
                            // data descriptor exists and has min/max values.
                            var sortableReport = data.Metadata.DataDescriptor != null && data.Metadata.DataDescriptor.HasMinMaxValues;
                            currentRow.Values = reportDataProcessor.ProcessRows(row.Values,sortableReport);                    
                        }
                        currentRow.ID = rowId;
                        rowId++;
                    }

                    IsIsoDateTime = data.IsDateFormatIso;
                }
            }

            stopwatch.Stop();
            AnalyticsService.TrackEventDuration("GetReportData", stopwatch.ElapsedMilliseconds);
        }


        /// <summary>
        /// Mirrors the timeframe overload but asks for a custom range and uses its own analytics
        /// names. A change to the load steps must be made in both overloads.
        /// </summary>
        async System.Threading.Tasks.Task RetrieveReportData(DateTime startDateTime, DateTime endDateTime)
        {
            var stopwatch = Stopwatch.StartNew();

            if (CurrentlySelectedService.Report != null)
            {
                var dataAccessResponse = await dataAccessService.GetCustomReportData(CurrentlySelectedService.Report.ReportId, startDateTime, endDateTime);
                var data = dataAccessResponse.Data;

                if (dataAccessResponse.DataAccessState == DataAccessState.LoadedCachedData)
                {
                    AnalyticsService.TrackEvent("RetrievedReportDataFromCacheStartEnd");
                    DisplayMessage = localizationService.Localize("NoConnectivityReportCacheAvailable");
                    OfflineData = true;
                }
                else if (dataAccessResponse.DataAccessState == DataAccessState.UnableToLoadData)
                {
                    AnalyticsService.TrackEvent("OfflineAndNoReportDataInCacheStartEnd");
                    DisplayMessage = localizationService.Localize("NoConnectivityReportCacheUnavailable");
                    OfflineData = true;
                }
                else if (dataAccessResponse.DataAccessState == DataAccessState.Unauthorized)
                {
                    dialogService.ShowMessage(localizationService.Localize("UnauthorizedMessage"), localizationService.Localize("UnauthorizedTitle"));
                    navigationService.GoBack();
                    return;
                }
                else
                {
                    DisplayMessage = null;
                    OfflineData = false;
                }

                if (data != null && data.Metadata != null) 
                {
                    reportDataProcessor.UpdateSourceCultureInfo(data.Metadata.ThousandsSeparator, data.Metadata.DecimalSymbol);
                    alertService.UpdateAlertSettings(data.Metadata.ReportId, data.AlertSettings);
                    alertService.UpdateAlerts(data.Metadata.ReportId, data.Alerts);

                    UpdateCurrentlySelectedReport(data.Metadata);

                    Columns = reportDataProcessor.ProcessColumn(data.ColumnNames);

                    int rowId = 0;
                    Rows.Clear(); // Clear out old rows for case where new data has fewer rows than prior
                    foreach (var row in data.Rows)
                    {
                        Row currentRow = new Row();
                        Rows.Add(currentRow);
                        if (row.Values != null && row.Values.Count > 0)
                        {
                            var sortableReport = data.Metadata.DataDescriptor != null && data.Metadata.DataDescriptor.HasMinMaxValues;
                            currentRow.Values = reportDataProcessor.ProcessRows(row.Values,sortableReport);                    
                        }

                        currentRow.ID = rowId;
                        rowId++;
                    }

                    IsIsoDateTime = data.IsDateFormatIso;
                }
            }

            stopwatch.Stop();
            AnalyticsService.TrackEventDuration("GetCustomReportData", stopwatch.ElapsedMilliseconds);
        }


        /// <summary>
        /// Clears the selection, then picks one strategy in this order: tag alert, single cell,
        /// grouped column, grouped row. A COL or ROW notification that has both a column and a row
        /// name therefore takes the single-cell path.
        /// </summary>
        void SelectRowsRelatedToAlertNotification()
        {
            if (SelectedAlertNotification != null)
            {
                selectionService.ClearSelection();

                if (SelectedAlertNotification.TypeOfAlert == ServerSchema.AlertType.TAG)
                {
                    SelectRowsRelatedToTagAlertNotification();
                }
                else if (SelectedAlertNotification.ColumnName != null && SelectedAlertNotification.RowName != null)
                {
                    SelectRowsRelatedToASingleInstanceTableAlertNotification();
                }
                else if (SelectedAlertNotification.TypeOfAlert == ServerSchema.AlertType.COL)
                {
                    SelectRowsRelatedToGroupedColumnAlertNotification();
                }
                else if (SelectedAlertNotification.TypeOfAlert == ServerSchema.AlertType.ROW)
                {
                    SelectRowsRelatedToGroupedRowAlertNotification();
                }
            }
        }


        /// <summary>
        /// Selects at most one row: the first whose first cell exactly matches RowName, compared
        /// case-sensitively.
        /// </summary>
        void SelectRowsRelatedToTagAlertNotification()
        {
            var row = Rows.FirstOrDefault(r => r.Values[0].RawValue == SelectedAlertNotification.RowName);
            if (row != null)
            {
                selectionService.SelectRow(row);
            }
        }


        /// <summary>
        /// For rows whose first cell matches RowName ignoring case, finds the column named
        /// ColumnName and asks the alert service whether that cell is in alert for the
        /// notification's type. The break stops the column scan once a row is selected. At most 6
        /// rows are selected, after which the method returns.
        /// </summary>
        void SelectRowsRelatedToASingleInstanceTableAlertNotification()
        {
            var maxNumberOfRowsWithAlerts = 6;
            var numRowsWithAlerts = 0;
            foreach (var row in Rows.Where(r => r.Values[0].RawValue.EqualsIgnoreCase(SelectedAlertNotification.RowName)))
            {
                for (var i = 0; i < Columns.Count; i++) 
                {
                    if (Columns[i].RawName.EqualsIgnoreCase(SelectedAlertNotification.ColumnName))
                    {
                        if (alertService.IsTableReportCellInAlert(ReportMetadata.ReportInfoModel.ReportId, Columns[i].RawName, row.Values[0].RawValue, row.Values[i].RawValue,(AlertType)SelectedAlertNotification.TypeOfAlert))
                        {
                            selectionService.SelectRow(row);
                            numRowsWithAlerts++; 
                            if (numRowsWithAlerts == maxNumberOfRowsWithAlerts)
                            {
                                return;
                            }
                            break;
                        }                        
                    }
                }
            }
        }


        /// <summary>
        /// Unlike the single-cell case, every row is scanned, and any row whose ColumnName cell is
        /// in COL alert is selected, up to 6 rows.
        /// </summary>
        void SelectRowsRelatedToGroupedColumnAlertNotification()
        {
            var maxNumberOfRowsWithAlerts = 6;
            var numRowsWithAlerts = 0;
            foreach (var row in Rows)
            {
                var rowName = row.Values[0].RawValue;
                for (var i = 0; i < Columns.Count; i++)
                {
                    if (Columns[i].RawName.EqualsIgnoreCase(SelectedAlertNotification.ColumnName))
                    {
                        if (alertService.IsTableReportCellInAlert(ReportMetadata.ReportInfoModel.ReportId, Columns[i].RawName, rowName, row.Values[i].RawValue, ServerSchema.AlertType.COL))
                        {
                            selectionService.SelectRow(row);
                            numRowsWithAlerts++;
                            if (numRowsWithAlerts == maxNumberOfRowsWithAlerts)
                            {
                                return;
                            }
                            break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Scanning starts at column 1 because column 0 holds the row name. A row is selected on
        /// its first cell in ROW alert, up to 6 rows in total.
        /// </summary>
        void SelectRowsRelatedToGroupedRowAlertNotification()
        {
            var maxNumberOfRowsWithAlerts = 6;
            var numRowsWithAlerts = 0;
            foreach (var row in Rows.Where(r => r.Values[0].RawValue.EqualsIgnoreCase(SelectedAlertNotification.RowName)))
            {
                for (var i = 1; i < Columns.Count; i++) 
                {
                    if (alertService.IsTableReportCellInAlert(ReportMetadata.ReportInfoModel.ReportId, Columns[i].RawName, row.Values[0].RawValue, row.Values[i].RawValue, ServerSchema.AlertType.ROW))
                    {
                        selectionService.SelectRow(row);
                        numRowsWithAlerts++; 
                        if (numRowsWithAlerts == maxNumberOfRowsWithAlerts)
                        {
                            return;
                        }
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Fetches extra text for the current report. It stores the report-level text and treats
        /// RowInfo and ColInfo keys as indexes into Rows and Columns. A key outside the range is
        /// skipped: with 3 rows, keys 3 and -1 are both ignored.
        /// </summary>
        async System.Threading.Tasks.Task UpdateInformation()
        {
            var stopwatch = Stopwatch.StartNew();

            if (CurrentlySelectedService.Report != null)
            {
                var infoData = await dataAccessService.RetrieveReportAdditionalInformation(CurrentlySelectedService.Report.ReportId);
                if (infoData != null)
                {
                    Information = infoData.ReportInfo;
                
                    foreach (var index in infoData.RowInfo.Keys)
                    {
                        if (Rows.Count > index && index >= 0)
                        {
                            Rows[index].Information = infoData.RowInfo[index];
                        }
                    }
                
                    foreach (var index in infoData.ColInfo.Keys)
                    {
                        if (Columns.Count > index && index >= 0)
                        {
                            Columns[index].Information = infoData.ColInfo[index];
                        }
                    }            
                }
            }

            stopwatch.Stop();
            AnalyticsService.TrackEventDuration("GetReportAdditionalInformation", stopwatch.ElapsedMilliseconds);
        }
    }
}
