/*
 * Turns the rows and columns held by a ReportDetailsViewModel into a GridReportData of header
 * cells and GridRows, marking alert settings, active alerts and selection state on cells and rows.
 * The constructor builds the first grid and subscribes to four event sources. The grid is rebuilt
 * from scratch when the details view model raises DataChanged, when its IsRefreshing turns false,
 * or when an alert setting is configured or deleted. A selection change only rewrites IsSelected
 * and ColorCode on the existing rows. Row selection, deselection and alert-screen requests from
 * the view go to the selection service and the details view model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using GalaSoft.MvvmLight;
using JalvoFen.Interfaces;
using JalvoFen.ServerSchema;
using JalvoFen.Utilities;

namespace JalvoFen.ViewModel
{
    public class GridViewViewModel : BaseViewModel
    {
        /// <summary>
        /// Source of columns, rows, metadata and tag info; every rebuild reads through it, and its
        /// events trigger the rebuilds.
        /// </summary>
        private ReportDetailsViewModel reportDetailsViewModel;
        /// <summary>
        /// Copy of the details view model's metadata, replaced when that model raises a
        /// ReportMetadata change; for STRINGTAG reports each build writes TimeUnit here.
        /// </summary>
        private ReportViewModel reportMetadata;
        private GridReportData reportData;
        private ISelectionService selectionService;
        private ILocalizationService localizationService;
        private IAnalytics analyticsService;
        private bool enableLongPressOnColumns;
        private IAlertService alertService;
        private IUserPreferencesService userPreferenceService;
        /// <summary>
        /// Remembers, per RowValue, the FormattedValue it had the first time a build saw it;
        /// because the table holds its keys weakly, an entry goes away once its RowValue is
        /// collected.
        /// </summary>
        private readonly ConditionalWeakTable<RowValue, string> originalRowNames = new ConditionalWeakTable<RowValue, string>();

        public GridViewViewModel(ReportDetailsViewModel reportDetailsVM, IAnalytics analyticsService, ISelectionService selectionService, ILocalizationService localizationService, IAlertService alertService, IUserPreferencesService userPreferenceService)
        {
            if (reportDetailsVM == null)
            {
                throw new ArgumentNullException("reportDetailsVM");
            }

            if (selectionService == null)
            {
                throw new ArgumentNullException("selectionService");
            }

            if (alertService == null)
            {
                throw new ArgumentNullException("alertService");
            }

            if (userPreferenceService == null)
            {
                throw new ArgumentNullException("userPreferenceService");
            }

            this.analyticsService = analyticsService;
            this.selectionService = selectionService;
            this.localizationService = localizationService;
            this.alertService = alertService;
            this.userPreferenceService = userPreferenceService;
            
            this.alertService.AlertSettingConfiguredOrDeleted += AlertService_AlertInstanceConfiguredOrDeleted;

            this.selectionService.SelectionChanged += SelectionService_SelectionChanged;

            this.reportDetailsViewModel = reportDetailsVM;
            this.reportDetailsViewModel.PropertyChanged += this.ReportViewModel_PropertyChanged;

            this.reportMetadata = this.reportDetailsViewModel.ReportMetadata;
            // reportDetailsViewModel, selectionService and alertService must be assigned before
            // this first build, because the build reads metadata, alert settings and selection
            // state through them.
            this.ReportData = this.ConvertRowToGridRow(this.reportDetailsViewModel.Columns, this.reportDetailsViewModel.Rows);

            this.userPreferenceService =userPreferenceService;
            this.reportDetailsViewModel.DataChanged += thisReportDetailsViewModelDataChanged;
        }

        /// <summary>
        /// Rebuilds the whole grid so that names, alert flags and selection match the new rows and
        /// columns.
        /// </summary>
        private void thisReportDetailsViewModelDataChanged(object sender, EventArgs e)
        {
            this.ReportData = this.ConvertRowToGridRow(this.reportDetailsViewModel.Columns, this.reportDetailsViewModel.Rows);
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

        /// <summary>
        /// Each rebuild swaps in a new object and raises ReportData, so a view holding the old
        /// instance keeps the old rows until it reads the property again.
        /// </summary>
        public GridReportData ReportData
        {
            get
            {
                return this.reportData;
            }

            private set
            {
                this.reportData = value;
                this.RaisePropertyChangedEvent("ReportData");
            }
        }

        /// <summary>
        /// Set to true for TAG reports and false otherwise when the metadata changes; setting it
        /// raises no change notification.
        /// </summary>
        public bool ShowLastValue { get; set; }

        public bool EnableLongPressOnColumns
        {
            get
            {
                return this.enableLongPressOnColumns;
            }

            set
            {
                this.enableLongPressOnColumns = value;
            }
        }

        /// <summary>
        /// Read through from the details view model; ReportViewModel_PropertyChanged re-raises that
        /// model's change under the same name.
        /// </summary>
        public bool OfflineData
        {
            get
            {
                return this.reportDetailsViewModel.OfflineData;
            }
        }

        public string OfflineMessage
        {
            get
            {
                return this.reportDetailsViewModel.DisplayMessage;
            }
        }

        public bool ShouldShowAlertConfigurationHint { get; set; }
        public string AlertConfigurationHintMessage { get; protected set; }

        /// <summary>
        /// Preference key under which HintWasDisplayed stores true; Initialize does nothing while
        /// the key is null.
        /// </summary>
        public string AlertConfigurationHintUserPreferenceKey { get; set; }

        /// <summary>
        /// Compares against the left column header of the current grid, so a grid must already be
        /// built; the constructor builds one.
        /// </summary>
        public bool IsFixedColumnHeader(string columnName)
        {
            return this.reportData.LeftColumnHeader.Value == columnName;
        }

        /// <summary>
        /// If a setting of the given type exists for this report and name, the text is the
        /// localized EditAlert; otherwise it is AddAlert.
        /// </summary>
        public string AlertMenuTextForSelection(string selectionName, AlertType typeOfAlert)
        {
            return this.alertService.FindAlertSetting(reportMetadata.ReportInfoModel.ReportId, selectionName, typeOfAlert) != null ? this.localizationService.Localize("EditAlert") : this.localizationService.Localize("AddAlert");
        }

        /// <summary>
        /// Only the underlying row data is passed on; IsSelected and ColorCode on the grid rows are
        /// set again when the selection service raises SelectionChanged.
        /// </summary>
        public void RowSelected(GridRow selectedRow)
        {
            if (selectedRow == null)
            {
                throw new ArgumentNullException("selectedRow");
            }

            this.analyticsService.TrackEvent("GridViewSelection");

            this.selectionService.SelectRow(selectedRow.RowData);
        }

        public void RowDeselected(GridRow deselectedRow)
        {
            if (deselectedRow == null)
            {
                throw new ArgumentNullException("deselectedRow");
            }

            this.analyticsService.TrackEvent("GridViewDeSelection");
            this.selectionService.DeselectRow(deselectedRow.RowData);
        }

        /// <summary>
        /// Column alerts are keyed by the column's RawName and shown with its FormattedShortName.
        /// </summary>
        public async void OpenAlertConfigurationScreenForColumn(Column column)
        {
            this.analyticsService.TrackEvent("OpenGridViewColumnAlertConfiguration");

            await this.reportDetailsViewModel.OpenAlertConfigurationScreen(
                this.localizationService.Localize("Column"),
                column.RawName,
                column.FormattedShortName,
                AlertType.COL);
        }

        /// <summary>
        /// Returns false only when the report is not TAG and the matching tag has TagType NONE, for
        /// example a STRINGTAG row whose tag is NONE. Every other path returns true, including a
        /// missing tag, which is only logged. TABLE rows open a ROW alert; other reports look up
        /// the tag whose Row has the same ID in TagInfoForRow.
        /// </summary>
        public async Task<bool> OpenAlertConfigurationScreenForRow(Row row)
        {
            // Values must hold at least one entry; index 0 identifies the row by its raw and
            // formatted name.
            RowValue rowValue = row.Values[0];
            if (this.ReportMetadata.ReportInfoModel.ReportType == "TABLE")
            {
                this.analyticsService.TrackEvent("OpenGridViewTableRowAlertConfiguration");
                
                await this.reportDetailsViewModel.OpenAlertConfigurationScreen(
                    this.localizationService.Localize("Row"),
                    rowValue.RawValue,
                    rowValue.FormattedValue,
                    AlertType.ROW);
            }
            else
            {
                // FirstOrDefault together with ?. gives null both when no tag matches and when the
                // match has no TagModel.
                Tag tag = this.reportDetailsViewModel.TagInfoForRow.FirstOrDefault(t => t.Row != null && t.Row.ID == row.ID)?.TagModel;
                if (tag != null)
                {
                    if (this.ReportMetadata.ReportInfoModel.ReportType != "TAG" && tag.TagType == TagType.NONE)
                    {
                        return false;
                    }

                    this.analyticsService.TrackEvent("OpenGridViewTagAlertConfiguration");
                    await this.reportDetailsViewModel.OpenAlertConfigurationScreen(
                        this.localizationService.Localize("Tag"),
                        rowValue.RawValue,
                        rowValue.FormattedValue,
                        tag.TagType.ToAlertType(),
                        tag.MessageOn,
                        tag.MessageOff);
                }
                else
                {
                    this.analyticsService.TrackException("GridViewViewModel.OpenAlertConfigurationScreenForRow: Tag Model was null");
                }
            }

            return true;
        }

        /// <summary>
        /// Storing true makes Initialize leave the hint off for later instances that use the same
        /// key.
        /// </summary>
        public void HintWasDisplayed()
        {
            this.ShouldShowAlertConfigurationHint = false;
            this.userPreferenceService.SaveUserPreference(this.AlertConfigurationHintUserPreferenceKey, true);
        }

        /// <summary>
        /// Shows the hint when the key is set and the stored preference is missing or false. It
        /// must run after AlertConfigurationHintUserPreferenceKey is assigned, and the constructor
        /// does not call it.
        /// </summary>
        protected void Initialize()
        {
            if (this.AlertConfigurationHintUserPreferenceKey != null)
            {
                if (!(this.userPreferenceService.DoesKeyExist(this.AlertConfigurationHintUserPreferenceKey) &&
                    this.userPreferenceService.RetrieveBoolUserPreference(this.AlertConfigurationHintUserPreferenceKey)))
                {
                    this.ShouldShowAlertConfigurationHint = true;
                }
            }
        }

        /// <summary>
        /// Builds one header cell per column and one GridRow per row; null columns or rows give
        /// empty lists. Each call also sets the selection service to allow multiple selection.
        /// </summary>
        private GridReportData ConvertRowToGridRow(List<Column> columns, List<Row> rows)
        {
            List<GridCell> headers = new List<GridCell>();
            List<GridRow> gridRows = new List<GridRow>();
            string reportId = this.reportDetailsViewModel.ReportMetadata.ReportInfoModel.ReportId;
            this.selectionService.AllowMultipleSelection = true;

            if (columns != null)
            {
                foreach (Column column in columns)
                {
                    // Header alert flags come from COL settings keyed by each column's RawName.
                    bool hasAlertConfigured = this.alertService.FindAlertSetting(reportId, column.RawName, AlertType.COL) != null;

                    headers.Add(new GridCell { Value = column.FormattedShortName, HasAlertConfigured = hasAlertConfigured });
                }
            }

            TimeCalculator calculator = new TimeCalculator();
            // Stays 0 unless the report is STRINGTAG. The on duration is read from value index 1,
            // so rows with fewer than two values are skipped; with values 30 and 7200 across the
            // rows, 7200 goes to SelectTimeUnits.
            double maxOnDuration = 0;

            if (rows != null)
            {
                if (this.reportDetailsViewModel.ReportMetadata.ReportInfoModel.ReportType == "STRINGTAG")
                { 
                    //calculate max ondurations
                    foreach (Row row in rows)
                    {
                        if ((row.Values.Count > 1) && (row.Values[1].NumberValue > maxOnDuration))
                        { 
                            maxOnDuration = row.Values[1].NumberValue;
                        }
                    }
                    // Find correct time unit
                    ReportMetadata.TimeUnit = TimeCalculator.SelectTimeUnits(maxOnDuration);
                }

                // This runs once per build, starting from the names each row value had before
                // it was first shortened.
                var rows2 = rows.Where(r => r.Values != null && r.Values.Count > 0 && r.Values[0] != null && !string.IsNullOrEmpty(r.Values[0].FormattedValue)).ToList();
                // GetValue runs the lambda only for a RowValue not already in the table, so a
                // value that an earlier build shortened still yields its full first name. Rows
                // whose first FormattedValue is null or empty are left out and keep their name.
                var originalNames = rows2.Select(x => this.originalRowNames.GetValue(x.Values[0], v => v.FormattedValue)).ToList();
                // Short names are looked up by original name, so two rows that share a name get
                // the same short name.
                var cleanedUpHeaders = TagNameGrinder.RemoveCommonParts(originalNames);
                for (int i = 0; i < rows2.Count; i++)
                {
                    rows2[i].Values[0].FormattedValue = cleanedUpHeaders[originalNames[i]];
                }

                foreach (Row row in rows)
                {
                    GridRow gridRow;
                    // convert the on duration for every row to selected time unit.
                    if (this.reportDetailsViewModel.ReportMetadata.ReportInfoModel.ReportType == "STRINGTAG")
                    {
                       gridRow = new GridRow(row, this.ReportMetadata.TimeUnit);
                    }
                    else 
                    {
                        gridRow = new GridRow(row);
                    }
                    
                    // Alert lookups use the raw text of the row's first value.
                    if (row.Values != null && row.Values.Count > 0)
                    {
                        string value = row.Values[0].RawValue;
                        if (this.reportDetailsViewModel.ReportMetadata.ReportInfoModel.ReportType != "TABLE")
                        {
                            // For non-TABLE reports, a tag in alert also counts as configured, and
                            // only the row's last cell is flagged.
                            if (this.alertService.IsTagRowInAlert(reportId, value))
                            {
                                gridRow.IsInAlert = true;
                                gridRow.HasAlertConfigured = true;

                                if (gridRow.Cells.Count > 0)
                                {
                                    gridRow.Cells[gridRow.Cells.Count - 1].IsInAlert = true;
                                }
                            }
                            else if (this.alertService.FindAlertSetting(reportId, value, AlertType.TAG) != null)
                            {
                                gridRow.HasAlertConfigured = true;
                            }
                        }
                        else
                        {
                            // Table rows take their configured flag from a ROW setting and their
                            // alert flags cell by cell.
                            if (this.alertService.FindAlertSetting(reportId, value, AlertType.ROW) != null)
                            {
                                gridRow.HasAlertConfigured = true;
                            }

                            if (this.alertService.IsTableRowInAlert(reportId, value))
                            {
                                // Values and columns share indexes, with index 0 the row header.
                                // For values [name, a, b], i = 0 sets RowHeaderCell, i = 1 sets
                                // Cells[0] and i = 2 sets Cells[1]. A cell in alert also flags the
                                // row and the header of that column.
                                for (int i = 0; i < row.Values.Count; i++)
                                {
                                    bool inAlert = this.alertService.IsTableReportCellInAlert(
                                        reportId,
                                        columns[i].RawName,
                                        value,
                                        row.Values[i].RawValue);
                                    if (inAlert)
                                    {
                                        gridRow.IsInAlert = true;
                                        headers[i].IsInAlert = true;
                                    }

                                    if (i > 0)
                                    {
                                        gridRow.Cells[i - 1].IsInAlert = inAlert;
                                    }
                                    else if (i == 0)
                                    {
                                        gridRow.RowHeaderCell.IsInAlert = inAlert;
                                    }
                                }
                            }
                        }
                    }

                    // Copying selection state here keeps a rebuilt grid showing the rows that were
                    // selected before.
                    gridRow.IsSelected = this.selectionService.IsRowSelected(gridRow.RowData);
                    gridRow.ColorCode = this.selectionService.GetSelectedRowColor(gridRow.RowData);
                    gridRows.Add(gridRow);
                }
            }

            return new GridReportData(headers, gridRows);
        }


        private void SelectionService_SelectionChanged(object sender, EventArgs e)
        {
            this.UpdateGridRowsSelectionStateAndColor();
        }

        /// <summary>
        /// Updates the existing rows in place without rebuilding, so names and alert flags stay as
        /// they were last built.
        /// </summary>
        private void UpdateGridRowsSelectionStateAndColor()
        {
            foreach (GridRow gridRow in this.ReportData.Rows)
            {
                gridRow.IsSelected = this.selectionService.IsRowSelected(gridRow.RowData);
                gridRow.ColorCode = this.selectionService.GetSelectedRowColor(gridRow.RowData);
            }
        }

        /// <summary>
        /// IsRefreshing turning false means fresh data is ready, so the grid is rebuilt. A
        /// ReportMetadata change is copied and decides ShowLastValue.
        /// </summary>
        private void ReportViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsRefreshing" && !this.reportDetailsViewModel.IsRefreshing)
            {
                this.ReportData = this.ConvertRowToGridRow(this.reportDetailsViewModel.Columns, this.reportDetailsViewModel.Rows);
                this.UpdateGridRowsSelectionStateAndColor();
            }
            else if (e.PropertyName == "ReportMetadata")
            {
                this.ReportMetadata = this.reportDetailsViewModel.ReportMetadata;
                if (ReportMetadata?.ReportType == "TAG")
                {
                    this.ShowLastValue = true;
                }
                else
                {
                    this.ShowLastValue = false;
                }
            }
            else if (e.PropertyName == "OfflineData")
            {
                // OfflineData reads through to the details view model, so only the notification is
                // forwarded.
                this.RaisePropertyChangedEvent("OfflineData");
            }
            else if (e.PropertyName == "DisplayMessage")
            {
                // Re-raised as OfflineMessage, the property bound by views here.
                this.RaisePropertyChangedEvent("OfflineMessage");
            }
        }

        /// <summary>
        /// HasAlertConfigured and alert flags are only set during a build, so adding or removing a
        /// setting rebuilds the whole grid.
        /// </summary>
        private void AlertService_AlertInstanceConfiguredOrDeleted(object sender, EventArgs e)
        {
            this.ReportData = this.ConvertRowToGridRow(this.reportDetailsViewModel.Columns, this.reportDetailsViewModel.Rows);
        }
    }
}
