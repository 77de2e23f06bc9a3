/*
 * Keeps in-memory caches of alert settings and active alerts for each report id, alongside calls
 * to the remote service. Every configure method passes through ConfigureAlertSetting, which calls
 * the remote service first and then adds or updates the cached setting. Each delete method looks
 * up the cached setting before the remote delete, then removes that setting and the alerts that
 * match it. UpdateAlertSettings and UpdateAlerts replace a report's whole collection, and the
 * Is…InAlert queries read only the alerts cache. The event fires after each delete that completes,
 * but after a configure only when a new setting is added.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using JalvoFen.Interfaces;
using JalvoFen.ServerSchema;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using JalvoFen.Utilities;

namespace JalvoFen.Services
{
    /// <summary>
    /// This class defines a service which can configure an alert and also maintain any alerts which have been configured
    /// </summary>
    public class AlertService:IAlertService
    {
        /// <summary>
        /// The remote service that carries out every server-side change; this class only mirrors
        /// the results locally.
        /// </summary>
        private readonly IJalvoFenService jalvoFenService;
        /// <summary>
        /// Map containing all alert settings
        /// </summary>
        private readonly Dictionary<string, Collection<AlertSetting>> alertSettings;
        /// <summary>
        /// Map containing all alerts
        /// </summary>
        private readonly Dictionary<string, Collection<Alert>> alerts;

        /// <summary>
        /// Initializes a new <see cref="AlertService"/>
        /// </summary>
        /// <param name="jalvoFenService"> JalvoFen service that will handle the implementation of the contract</param>
        public AlertService(IJalvoFenService jalvoFenService)
        {
            this.jalvoFenService = jalvoFenService;
            this.alertSettings = new Dictionary<string, Collection<AlertSetting>>();
            this.alerts = new Dictionary<string, Collection<Alert>>();
        }
        /// <summary>
        /// Event which will be fired when an Alert Setting has been configured or deleted.
        /// </summary>
        public event EventHandler AlertSettingConfiguredOrDeleted;

        /// <summary>
        /// Replaces the report's settings rather than merging them. Null still stores an empty
        /// collection, so the key exists afterwards. Collection&lt;T&gt; wraps the given list
        /// instead of copying it, so later adds and removes here also change the caller's list.
        /// </summary>
        public void UpdateAlertSettings(string reportId, List<AlertSetting> newAlertSettings)
        {
            if (newAlertSettings == null)
            {
                this.alertSettings[reportId] = new Collection<AlertSetting>();
            }
            else
            {
                this.alertSettings[reportId] = new Collection<AlertSetting>(newAlertSettings);
            }
        }

        /// <summary>
        /// Returns null when the report has no settings or nothing matches. For ROW and COL, a
        /// setting matches if the name equals either its Column or its Row, ignoring case, and its
        /// type also matches. For example, a COL setting stored with Column "Temp" is found by
        /// "temp". Any other type matches only on an exact, case-sensitive Row and ignores the
        /// type.
        /// </summary>
        public AlertSetting FindAlertSetting(string reportId, string alertName, AlertType typeOfAlert)
        {
            if (!this.alertSettings.ContainsKey(reportId))
            {
                return null;
            }
            if (typeOfAlert == AlertType.ROW || typeOfAlert == AlertType.COL)
            {
                return this.alertSettings[reportId].FirstOrDefault(x =>
                    (x.Column.EqualsIgnoreCase(alertName) || x.Row.EqualsIgnoreCase(alertName)) && x.TypeOfAlert == typeOfAlert);
            }
            return this.alertSettings[reportId].FirstOrDefault(x => x.Row == alertName);
        }

        /// <summary>
        /// A tag setting is stored with its tag name in the row slot, no column, and report type
        /// "TAG", so later lookups by name hit Row.
        /// </summary>
        public async Task ConfigureTagAlertSetting(string reportId, string tagName, string threshold, string threshold2, string operation,
            string token, AlertType alertType, bool notifyWhenBackToNormal)
        {
            await this.ConfigureAlertSetting(reportId, null, tagName, threshold, threshold2, operation, token, "TAG",
                alertType, notifyWhenBackToNormal);
        }

        public async Task ConfigureTableColumnAlertSetting(string reportId, string columnName, string threshold, string threshold2, string operation,
            string token)
        {
            // Column alerts fill only the column slot and never ask to be notified when the value
            // returns to normal.
            await this.ConfigureAlertSetting(reportId, columnName, null, threshold, threshold2, operation, token, "TABLE", AlertType.COL, false);
        }

        public async Task ConfigureTableRowAlertSetting(string reportId, string rowName, string threshold, string threshold2, string operation,
            string token)
        {
            await this.ConfigureAlertSetting(reportId, null, rowName, threshold, threshold2, operation, token, "TABLE", AlertType.ROW, false);
        }

        public async Task DeleteTagAlertSetting(string token, string reportId, string rowName, AlertType typeOfAlert)
        {
            // The lookup runs before the remote delete. If the remote call throws, the cache stays
            // unchanged and no event fires.
            var alertSetting = FindAlertSetting(reportId, rowName, typeOfAlert);
            await this.jalvoFenService.DeleteTagAlertSetting(token, reportId, rowName);
            if (alertSetting != null)
            {
                this.alertSettings[reportId].Remove(alertSetting);
                if (this.alerts.ContainsKey(reportId))
                {
                    // Removes only the first alert with this exact row name and type. When there
                    // is none, FirstOrDefault yields null, Remove finds nothing, and it returns
                    // false.
                    var alert = this.alerts[reportId].FirstOrDefault(x => x.RowName == rowName && x.TypeOfAlert == typeOfAlert);
                    this.alerts[reportId].Remove(alert);
                }
            }
            this.OnAlertSettingConfiguredOrDeleted(new EventArgs());
        }

        public async Task DeleteColumnAlertSetting(string token, string reportId, string columnName)
        {
            // COL lookup compares case-insensitively against either Column or Row, so this can
            // also find a setting whose Row equals the column name.
            AlertSetting alertSetting = this.FindAlertSetting(reportId, columnName, AlertType.COL);
            await this.jalvoFenService.DeleteColumnAlertSetting(token, reportId, columnName);
            if (alertSetting != null)
            {
                this.alertSettings[reportId].Remove(alertSetting);
                if (this.alerts.ContainsKey(reportId))
                {
                    // ToList takes a snapshot first, because removing items while enumerating the
                    // live Where query would throw InvalidOperationException.
                    foreach (var alert in
                        this.alerts[reportId].Where(x => x.TypeOfAlert == AlertType.COL && x.ColumnName.EqualsIgnoreCase(columnName)).ToList())
                    {
                        this.alerts[reportId].Remove(alert);
                    }
                }
            }
            this.OnAlertSettingConfiguredOrDeleted(new EventArgs());
        }

        public async Task DeleteRowAlertSetting(string token, string reportId, string rowName)
        {
            AlertSetting alertSetting = this.FindAlertSetting(reportId, rowName, AlertType.ROW);
            await this.jalvoFenService.DeleteRowAlertSetting(token, reportId, rowName);
            if (alertSetting != null)
            {
                this.alertSettings[reportId].Remove(alertSetting);
                if (this.alerts.ContainsKey(reportId))
                {
                    // Same snapshot-then-remove approach as for columns, matching row alerts by
                    // row name ignoring case.
                    foreach (var alert in this.alerts[reportId].Where(x => x.TypeOfAlert == AlertType.ROW && x.RowName.EqualsIgnoreCase(rowName)).ToList())
                    {
                        this.alerts[reportId].Remove(alert);
                    }
                }
            }
            this.OnAlertSettingConfiguredOrDeleted(new EventArgs());
        }

        /// <summary>
        /// Replaces the report's alerts. Null stores an empty collection, which IsReportInAlert
        /// still counts as present.
        /// </summary>
        public void UpdateAlerts(string reportId, List<Alert> newAlerts)
        {
            if (newAlerts == null)
            {
                this.alerts[reportId] = new Collection<Alert>();
            }
            else
            {
                this.alerts[reportId] = new Collection<Alert>(newAlerts);
            }
        }

        /// <summary>
        /// Column, row and value must all match ignoring case, and the alert type is not
        /// considered. The overload below adds a type check.
        /// </summary>
        public bool IsTableReportCellInAlert(string reportId, string columnName, string rowName, string value)
        {
            if (!this.alerts.ContainsKey(reportId))
            {
                return false;
            }
            return this.alerts[reportId].Any(alert => alert.ColumnName.EqualsIgnoreCase(columnName)
                && alert.RowName.EqualsIgnoreCase(rowName)
                && alert.ValueInAlert.EqualsIgnoreCase(value));
        }

        public bool IsTableReportCellInAlert(string reportId, string columnName, string rowName, string value, AlertType typeOfAlert)
        {
            if (!this.alerts.ContainsKey(reportId))
            {
                return false;
            }
            return this.alerts[reportId].Any(alert => alert.ColumnName.EqualsIgnoreCase(columnName)
                && alert.RowName.EqualsIgnoreCase(rowName)
                && alert.ValueInAlert.EqualsIgnoreCase(value) && alert.TypeOfAlert == typeOfAlert);
        }
        public bool IsTagRowInAlert(string reportId, string rowName)
        {
            if (!this.alerts.ContainsKey(reportId))
            {
                return false;
            }
            // Exact, case-sensitive row name match against alerts of any type.
            return this.alerts[reportId].Any(alert => alert.RowName == rowName);
        }
        public bool IsTableRowInAlert(string reportId, string rowName)
        {
            if (!this.alerts.ContainsKey(reportId))
            {
                return false;
            }
            // Matches the row name ignoring case, and counts only ROW and COL alerts.
            return this.alerts[reportId].Any(alert => alert.RowName.EqualsIgnoreCase(rowName) && (alert.TypeOfAlert == AlertType.ROW || alert.TypeOfAlert == AlertType.COL));
        }

        public bool IsReportInAlert(string reportId)
        {
            // Checks only whether UpdateAlerts has stored an entry for the report, so an empty
            // collection still returns true.
            if (this.alerts.ContainsKey(reportId))
            {
                return true;
            }
            return false;
        }

        public async Task<string> CreatedMultiTagAlert(string token, MultiTagAlert multiTagAlert)
        {
            // Goes straight to the remote service, with no cache change and no event. The same
            // applies to the two methods below.
            return await CreatedMultiTagAlertSetting(token, multiTagAlert);
        }

        public async Task<bool> DeleteMutliTagsAlert(string token, string alertName)
        {
            return await this.jalvoFenService.DeleteMutliTagsAlert(token, alertName);
        }

        public async Task<bool> UpdateEnabledStates(string token, JObject alertEnabledState)
        {
            return await UpdateAlertEnabledState(token, alertEnabledState);
        }

        /// <summary>
        /// This triggers a <see cref="AlertSettingConfiguredOrDeleted"/> event which indicates that an alert setting event has been configured or deleted
        /// </summary>
        /// <param name="e">arguments to send with the event</param>
        private void OnAlertSettingConfiguredOrDeleted(EventArgs e)
        {
            // Copying the delegate to a local before the null check keeps a handler removed on
            // another thread from causing a call on null.
            EventHandler handler = this.AlertSettingConfiguredOrDeleted;
            handler?.Invoke(this, e);
        }

        private async Task ConfigureAlertSetting(string reportId, string colName, string rowName, string threshold, string threshold2, string operation,
            string token, string reportType, AlertType typeOfAlert, bool notifyWhenBackToNormal)
        {
 
            // The remote call runs first, so a failure here leaves the local cache untouched.
            await this.jalvoFenService.ConfigureAlert(reportId, colName, rowName, threshold, threshold2, operation, token, reportType, typeOfAlert, notifyWhenBackToNormal);
            // COL settings are keyed by column name. Row and tag settings are keyed by row name,
            // where tags pass their tag name.
            string fieldName = typeOfAlert == AlertType.COL ? colName : rowName;
            var alertSetting = this.FindAlertSetting(reportId, fieldName, typeOfAlert);
            // A new setting creates the report's collection if needed, is appended, and raises the
            // event.
            if (alertSetting == null)
            {
                if (!this.alertSettings.ContainsKey(reportId))
                {
                    this.alertSettings[reportId] = new Collection<AlertSetting>();
                }

                this.alertSettings[reportId].Add(new AlertSetting
                {
                    Column = colName,
                    Row = rowName,
                    Value = threshold,
                    Value2 = threshold2,
                    Operator = operation,
                    ReportType = reportType,
                    TypeOfAlert = typeOfAlert,
                    NotifyWhenBackToNormal = notifyWhenBackToNormal
                });
                this.OnAlertSettingConfiguredOrDeleted(new EventArgs());
            }
            else
            {
                // An existing setting is updated in place without raising the event. Its Column,
                // Row, ReportType and TypeOfAlert stay as they were.
                alertSetting.Value = threshold;
                alertSetting.Value2 = threshold2;
                alertSetting.Operator = operation;
                alertSetting.NotifyWhenBackToNormal = notifyWhenBackToNormal;
            }
        }

        private async Task<string> CreatedMultiTagAlertSetting(string token, MultiTagAlert multiTagAlert)
        {
            return await this.jalvoFenService.CreateMultiTagAlert(token, multiTagAlert);
        }

        private async Task<bool> UpdateAlertEnabledState(string token, JObject alertEnabledState)
        {
            return await this.jalvoFenService.UpdateAlertEnabledState(token, alertEnabledState);
        }
    }
}
