/*
 * Contract for alert settings per report. It covers configuring and deleting tag, table-column,
 * table-row and multi-tag alerts with a token. It also covers updating a report's settings and
 * alerts by report id, and asking whether a report, a tag or table row, or a table cell is in
 * alert.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using JalvoFen.ServerSchema;
using Newtonsoft.Json.Linq;

namespace JalvoFen.Interfaces
{
    public interface IAlertService
    {
        event EventHandler AlertSettingConfiguredOrDeleted;
        AlertSetting FindAlertSetting(string reportId, string alertName, AlertType typeOfAlert);

        /// <summary>
        /// Tag alerts take a second threshold, an AlertType and a back-to-normal flag, while the
        /// column and row variants below take neither the type nor the flag.
        /// </summary>
        Task ConfigureTagAlertSetting(string reportId, string tagName, string threshold, string threshold2,
            string operation, string token, AlertType typeOfAlert, bool notifyWhenBackToNormal);
        Task ConfigureTableColumnAlertSetting(string reportId, string columnName, string threshold, string threshold2,
            string operation, string token);
        Task ConfigureTableRowAlertSetting(string reportId, string rowName, string threshold, string threshold2,
            string operation, string token);
        Task DeleteTagAlertSetting(string token, string reportId, string rowName, AlertType typeOfAlert);
        Task DeleteColumnAlertSetting(string token, string reportId, string columnName);
        Task DeleteRowAlertSetting(string token, string reportId, string rowName);

        void UpdateAlertSettings(string reportId, List<AlertSetting> newAlertSettings);
        void UpdateAlerts(string reportId, List<Alert> newAlerts);

        /// <summary>
        /// Two overloads: this one takes no AlertType, and the next adds an AlertType argument.
        /// </summary>
        bool IsTableReportCellInAlert(string reportId, string columnName, string rowName, string value);
        bool IsTableReportCellInAlert(string reportId, string columnName, string rowName, string value, AlertType typeOfAlert);
        bool IsReportInAlert(string reportId);
        bool IsTagRowInAlert(string reportId, string rowName);
        bool IsTableRowInAlert(String reportId, string rowName);
        /// <summary>
        /// Creating a multi-tag alert returns a string, while deleting one and updating enabled
        /// states each return a bool.
        /// </summary>
        Task<string> CreatedMultiTagAlert(string token, JalvoFen.ServerSchema.MultiTagAlert multiTagAlert);
        Task<bool> DeleteMutliTagsAlert(string token, string alertName);
        Task<bool> UpdateEnabledStates(string token, JObject alertEnabledState);
    }
}
