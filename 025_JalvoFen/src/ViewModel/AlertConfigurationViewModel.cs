/*
 * Backs a screen that creates, changes or deletes an alert on one report item. Initialize unpacks
 * a settings dictionary into properties, builds the operator list for the alert type and optional
 * zone, and selects a starting operator, so it must run before anything that reads Operations or
 * SelectedOperation. ConfigureAlert checks the user's thresholds and turns them into
 * invariant-culture text, then PerformAlertConfiguration deletes any existing setting, writes the
 * new one and navigates back. DeleteAlertSetting asks for confirmation before removing the setting
 * and refreshing the active alert count. Exceptions are reported to analytics and shown as
 * localized error dialogs rather than passed on.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Views;
using Newtonsoft.Json;
using JalvoFen.Interfaces;
using JalvoFen.ServerSchema;

namespace JalvoFen.ViewModel
{
    public class AlertConfigurationViewModel
    {
        /// <summary>
        /// Only the analytics and localization services are null-checked in the constructor; the
        /// rest are stored as given and dereferenced later.
        /// </summary>
        private readonly IAnalytics analyticService;
        private readonly ILogOnService logOnService;
        private readonly INavigationService navigationService;
        private readonly IDialogService dialogService;
        private readonly ILocalizationService localizationService;
        private readonly IInternetConnectivityService internetConnectivityService;
        private readonly IAlertService alertService;
        private readonly IAlertListService alertListService;
        private readonly IDemoService demoService;
        private string reportName;


        /// <summary>
        /// Screen tracking happens at construction, before Initialize has loaded any alert data.
        /// </summary>
        public AlertConfigurationViewModel(IAnalytics analyticService, ILocalizationService localizationService, ILogOnService logOnService, INavigationService navigationService, IDialogService dialogService, IInternetConnectivityService internetConnectivityService, IAlertService alertService, IAlertListService alertListService, IDemoService demoService)
        {
            if (localizationService == null)
            {
                throw new ArgumentNullException("localizationService");
            }

            if (analyticService == null)
            {
                throw new ArgumentNullException("analyticService");
            }

            this.analyticService = analyticService;
            this.logOnService = logOnService;
            this.navigationService = navigationService;
            this.dialogService = dialogService;
            this.localizationService = localizationService;
            this.internetConnectivityService = internetConnectivityService;
            this.alertService = alertService;
            this.alertListService = alertListService;
            this.demoService = demoService;
            // Created here so Initialize can append the discrete state messages without its own
            // allocation.
            DiscreteStates = new List<string>();
            this.analyticService.TrackScreen("AlertConfiguration");
        }

        /// <summary>
        /// Returns an empty string in place of null, so bindings never see null.
        /// </summary>
        public string ReportName
        {
            get
            {
                return reportName ?? string.Empty;
            }

            private set
            {
                reportName = value;
            }
        }
        public string ReportId { get; private set; }
        public string AlertLabel { get; private set; }
        public string AlertName { get; private set; }
        public string FormattedAlertName { get; private set; }
        public string Threshold { get; private set; }
        public string Threshold2 { get; private set; }
        public bool IsAlertConfigured { get; set; }
        public JalvoFen.ServerSchema.AlertType AlertType { get; private set; }
        /// <summary>
        /// Must be an entry of Operations: GetSelectedOperationIndex looks it up there, and the
        /// threshold helpers dereference it without a null check.
        /// </summary>
        public AlertConfigOperator SelectedOperation { get; set; }
        public System.Collections.ObjectModel.Collection<AlertConfigOperator> Operations { get; private set; }
        /// <summary>
        /// For DISCRETETAG alerts, index 0 holds the off message and index 1 the on message.
        /// ConfigureAlert sends the chosen index as the threshold, so this order is part of the
        /// saved value.
        /// </summary>
        public List<string> DiscreteStates { get; private set; }
        public bool NotifyWhenBackToNormal { get; set; }
        /// <summary>
        /// Expects a Dictionary&lt;string, object&gt; with the keys reportId, alertName,
        /// formattedAlertName, threshold, threshold2, operator, IsAlertConfigured and typeOfAlert;
        /// NotifyWhenBackToNormal and Zones are optional. A missing key or wrong value type throws,
        /// which the catch below turns into an error dialog. Properties assigned before the failing
        /// key keep their values.
        /// </summary>
        public void Initialize(object configuration)
        {
            bool errorOccurred = false;
            try
            {
                var configurationObject = (Dictionary<string, object>)configuration;

                // ToString accepts any value type here, unlike the string casts on the keys that
                // follow.
                ReportId = configurationObject["reportId"].ToString();
                var alertName = (string)configurationObject["alertName"];
                var formattedAlertName = (string)configurationObject["formattedAlertName"];
                Threshold = (string)configurationObject["threshold"];
                Threshold2 = (string)configurationObject["threshold2"];
                var alertOperator = (string)configurationObject["operator"];
                IsAlertConfigured = (bool)configurationObject["IsAlertConfigured"];
                // An absent key means false.
                NotifyWhenBackToNormal = configurationObject.ContainsKey("NotifyWhenBackToNormal") ? (bool)configurationObject["NotifyWhenBackToNormal"] : false;
                // Zones arrives as JSON text. Only its first entry is used, below, to decide
                // whether zone operators are offered.
                List<Zone> zones = configurationObject.ContainsKey("Zones") ? JsonConvert.DeserializeObject<List<Zone>>((string)configurationObject["Zones"]) : null;
                AlertType alertType;
                // typeOfAlert may be either the enum value itself or its text. Text is parsed
                // ignoring case, so "discretetag" yields DISCRETETAG.
                if (configurationObject["typeOfAlert"].GetType() == typeof(AlertType))
                {
                    alertType = (AlertType)configurationObject["typeOfAlert"];
                }
                else if (!Enum.TryParse(configurationObject["typeOfAlert"].ToString(), true, out alertType))
                {
                    errorOccurred = true;
                }
                // The alert's properties are assigned only when both names are present.
                if (alertName == null || formattedAlertName == null)
                {
                    errorOccurred = true;
                }
                else
                {
                    AlertName = alertName;
                    FormattedAlertName = formattedAlertName;
                    AlertType = alertType;
                    Zone selectedZone = zones?.FirstOrDefault();
                    // A stored zone operator with no zone still opens the screen after a warning.
                    // Operations then has no iz or oz entry, so GetInitialOperation falls back to
                    // the first entry. Example: a STRINGTAG with operator "iz" and no zones gets
                    // eq, ne, ct, nct, and "eq" is selected.
                    if (selectedZone == null && (alertOperator == "iz" || alertOperator == "oz"))
                    {
                        dialogService.ShowError(localizationService.Localize("AlertConfigurationZoneDoesNotExist"), localizationService.Localize("ApplicationName"), localizationService.Localize("ButtonTextOk"), null);
                    }
                    // AlertType must already be set, because the operator list depends on it.
                    // Operations must be built before GetInitialOperation searches it.
                    InitializeAvailableOperations(selectedZone);
                    SelectedOperation = GetInitialOperation(alertOperator);
                    if (AlertType == AlertType.DISCRETETAG)
                    {
                        // MessageOff is added before MessageOn, so selecting the on state yields
                        // index 1.
                        DiscreteStates.Add((string)configurationObject["MessageOff"]);
                        DiscreteStates.Add((string)configurationObject["MessageOn"]);
                    }
                }
            }
            catch (Exception e)
            {
                // Missing keys, bad casts and malformed Zones JSON all end up here.
                analyticService.TrackException(e, "AlertConfigurationViewModel.Initialize unexpected error");
                errorOccurred = true;
            }

            if (errorOccurred)
            {
                DisplayErrorMessage("UnexpectedErrorMessage");
            }
        }

        /// <summary>
        /// Gives a picker the position of the current operator. Collection.IndexOf returns -1 if
        /// SelectedOperation is not in Operations.
        /// </summary>
        public int GetSelectedOperationIndex()
        {
            return Operations.IndexOf(SelectedOperation);
        }

        /// <summary>
        /// Reformats a threshold held in invariant form for display in the given culture. Example:
        /// "1234.5" with de-DE becomes "1234,5". String and discrete alerts, ct and nct texts, and
        /// values that do not parse are returned unchanged.
        /// </summary>
        public string ConvertThresholdToSpecifiedCulture(CultureInfo culture, string threshold)
        {
            if (AlertType == AlertType.STRINGTAG || AlertType == AlertType.DISCRETETAG)
            {
                return threshold;
            }

            if (SelectedOperation.OperatorAcronym != "ct" &&
                    SelectedOperation.OperatorAcronym != "nct")
            {
                if (decimal.TryParse(threshold, NumberStyles.Number, CultureInfo.InvariantCulture, out var value))
                {
                    threshold = value.ToString(culture);
                }
            }
            return threshold;
        }

        /// <summary>
        /// Checks the operator passed in rather than SelectedOperation, so a caller can decide on a
        /// candidate before selecting it. TAG alerts always get the numeric keypad. Other types get
        /// it only for the comparison and range operators; eq, ne, ct and nct take free text.
        /// </summary>
        public bool RequiresNumericKeypad(AlertConfigOperator selectedOperation)
        {
            bool showKeypad = false;
            if (AlertType == AlertType.TAG)
            {
                showKeypad = true;
            }
            else if (selectedOperation.OperatorAcronym == "gt" || selectedOperation.OperatorAcronym == "ge"
                || selectedOperation.OperatorAcronym == "lt" || selectedOperation.OperatorAcronym == "le"
                || selectedOperation.OperatorAcronym == "or" || selectedOperation.OperatorAcronym == "wr")
            {
                showKeypad = true;
            }
            return showKeypad;
        }

        /// <summary>
        /// Arguments come straight from the form: thresholds are in the user's culture, the
        /// operator index points into Operations, and the state index is used only for discrete
        /// alerts.
        /// </summary>
        public async Task ConfigureAlert(string threshold, string threshold2, int selectedOperationIndex, int selectedStateIndex, System.Globalization.CultureInfo sourceCulture, bool notifyWhenBackToNormal)
        {
            if (demoService.IsDemoActive)
            {
                await DisplayErrorMessage("SaveAlertActionNotAllowedInDemoMode");
                return;
            }

            // A discrete alert stores the chosen state's index as its threshold. Choosing the
            // second state sends "1".
            threshold = (AlertType == AlertType.DISCRETETAG) ? selectedStateIndex.ToString() : threshold;

            string thresholdValue2 = null;

            var sw = Stopwatch.StartNew();
            // selectedOperationIndex must be a valid position in Operations; this line runs
            // outside any try, so a bad index throws to the caller.
            SelectedOperation = Operations[selectedOperationIndex];
            NotifyWhenBackToNormal = notifyWhenBackToNormal;

            // The value is parsed in the user's culture and stored invariant. Example: "1.234,5"
            // with de-DE becomes 1234.5 and is sent as "1234.5". Input that does not need to be
            // numeric is passed on as typed.
            if (RequiresValidNumericInput(threshold))
            {
                if (!decimal.TryParse(threshold, NumberStyles.Number, sourceCulture, out decimal thresholdValue))
                {
                    await DisplayErrorMessage("InvalidThresholdErrorMessage");
                    analyticService.TrackEvent("ConfigureAlertInvalidThreshold");
                    return;
                }

                threshold = thresholdValue.ToString(CultureInfo.InvariantCulture);

                // Only the range operators use a second bound. Otherwise thresholdValue2 stays
                // null, and the threshold2 argument is ignored.
                if (SelectedOperation.OperatorAcronym == "or" || SelectedOperation.OperatorAcronym == "wr")
                {
                    if (!decimal.TryParse(threshold2, NumberStyles.Number, sourceCulture, out decimal thresholdValue2decimal))
                    {
                        await DisplayErrorMessage("MessageInvalidThreshold2");
                        analyticService.TrackEvent("ConfigureAlertInvalidThreshold2");
                        return;
                    }

                    thresholdValue2 = thresholdValue2decimal.ToString(CultureInfo.InvariantCulture);
                }
            }

            // Failures inside the save are handled there. Duration is tracked only when the save
            // is reached; the demo and validation early returns skip it.
            await PerformAlertConfiguration(threshold, thresholdValue2);

            sw.Stop();
            analyticService.TrackEventDuration("ConfigureAlert", sw.ElapsedMilliseconds);
        }

        /// <summary>
        /// Cancelling the confirmation returns before any timing is recorded. When confirmed, the
        /// measured time includes how long the dialog was open.
        /// </summary>
        public async Task DeleteAlertSetting()
        {
            var sw = Stopwatch.StartNew();
            var confirm = await dialogService.ShowMessage(localizationService.Localize("DialogAlertSettingDeletionConfirmDialogText"), localizationService.Localize("ApplicationName"), localizationService.Localize("DialogContinueButtonText"), localizationService.Localize("DialogCancelButtonText"), null);
            if (!confirm)
            {
                return;
            }

            bool errorOccurred = false;
            try
            {
                if (await internetConnectivityService.IsConnected())
                {
                    var accessToken = await logOnService.RetrieveAccessToken();
                    // With no access token, nothing is deleted, no error is shown and the screen
                    // stays open.
                    if (accessToken != null)
                    {
                        // Column and row alerts have their own delete calls. Every other type goes
                        // through the tag call, which also takes the alert type.
                        switch (this.AlertType)
                        {
                            case AlertType.COL:
                                await alertService.DeleteColumnAlertSetting(accessToken, ReportId, AlertName);
                                analyticService.TrackEvent("DeleteAlertColumn");
                                break;
                            case AlertType.ROW:
                                await alertService.DeleteRowAlertSetting(accessToken, ReportId, AlertName);
                                analyticService.TrackEvent("DeleteAlertRow");
                                break;
                            default:
                                await alertService.DeleteTagAlertSetting(accessToken, ReportId, AlertName, this.AlertType);
                                analyticService.TrackEvent("DeleteAlertTag");
                                break;
                        }
                        // The count is refreshed before navigating away, so the previous screen
                        // sees the new total.
                        await alertListService.UpdateActiveAlertCount();
                        navigationService.GoBack();
                    }
                }
                else
                {
                    await DisplayErrorMessage("NoNetworkErrorMessage");
                }

            }
            catch (Exception e)
            {
                errorOccurred = true;
                analyticService.TrackException(e, "AlertConfigurationViewModel.DeleteAlertSetting unexpected error");
            }

            if (errorOccurred)
            {
                await DisplayErrorMessage("UnexpectedErrorMessage");
            }

            sw.Stop();
            analyticService.TrackEventDuration("DeleteAlertSetting", sw.ElapsedMilliseconds);
        }

        /// <summary>
        /// Uses the localized application name as title and a localized OK button, so every error
        /// dialog looks the same.
        /// </summary>
        public async Task DisplayErrorMessage(string errorMessageKey)
        {
            await dialogService.ShowError(localizationService.Localize(errorMessageKey), localizationService.Localize("ApplicationName"), localizationService.Localize("ButtonTextOk"), null);
        }

        /// <summary>
        /// Linear search on the acronym; the first match wins.
        /// </summary>
        private AlertConfigOperator GetInitialOperation(String alertOperator)
        {
            foreach (AlertConfigOperator op in this.Operations)
            {
                if (op.OperatorAcronym == alertOperator)
                {
                    return op;
                }
            }

            // default first operations item if AlertOperator not found in available list
            return this.Operations[0];
        }

        /// <summary>
        /// Decides whether the threshold must parse as a number. For alert types other than the tag
        /// types, eq and ne count as numeric only if the text still parses after removing dots,
        /// commas, spaces and apostrophes. Example: "1,234.50" becomes "123450", so it is numeric
        /// and ConfigureAlert then parses the original text in the user's culture; "abc" is not,
        /// and is sent as text.
        /// </summary>
        private bool RequiresValidNumericInput(string threshold)
        {
            if (AlertType == AlertType.STRINGTAG || AlertType == AlertType.DISCRETETAG)
            {
                return false;
            }
            else if (AlertType == AlertType.TAG)
            {
                // TAG thresholds are numeric for every operator except the zone ones, which carry
                // no threshold.
                return SelectedOperation.OperatorAcronym != "iz" && SelectedOperation.OperatorAcronym != "oz";
            }
            else
            {
                switch (SelectedOperation.OperatorAcronym)
                {
                    case "gt":
                    case "ge":
                    case "lt":
                    case "le":
                    case "or":
                    case "wr":
                        return true;
                    case "eq":
                    case "ne":
                        if (decimal.TryParse(threshold.Replace(".", string.Empty)
                                                .Replace(",", string.Empty)
                                                .Replace(" ", string.Empty)
                                                .Replace("'", string.Empty)
                                                .Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out _))
                        {
                            return true;
                        }

                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// No connection shows an error and leaves the screen open. A null access token returns
        /// silently. GoBack runs only after both the delete and the configure calls succeed.
        /// </summary>
        private async Task PerformAlertConfiguration(string thresholdValue, string thresholdValue2)
        {
            bool errorOccurred = false;
            try
            {
                if (await internetConnectivityService.IsConnected())
                {
                    var accessToken = await logOnService.RetrieveAccessToken();
                    if (accessToken != null)
                    {
                        switch (AlertType)
                        {
                            case AlertType.COL:
                                // Delete existing Row/Column/Tag alert to allow change of alert type
                                await alertService.DeleteColumnAlertSetting(accessToken, ReportId, AlertName);
                                await alertService.ConfigureTableColumnAlertSetting(ReportId, AlertName, thresholdValue, thresholdValue2, SelectedOperation.OperatorAcronym, accessToken);
                                analyticService.TrackEvent("ConfigureAlertColumn");
                                break;
                            case AlertType.ROW:
                                // Delete existing Row/Column/Tag alert to allow change of alert type
                                await alertService.DeleteRowAlertSetting(accessToken, ReportId, AlertName);
                                await alertService.ConfigureTableRowAlertSetting(ReportId, AlertName, thresholdValue, thresholdValue2, SelectedOperation.OperatorAcronym, accessToken);
                                analyticService.TrackEvent("ConfigureAlertRow");
                                break;
                            default:
                                await alertService.DeleteTagAlertSetting(accessToken, ReportId, AlertName, AlertType);
                                // Zone operators send a null first threshold, so whatever was
                                // typed is dropped.
                                if (this.SelectedOperation.OperatorAcronym == "iz" || this.SelectedOperation.OperatorAcronym == "oz")
                                {
                                    thresholdValue = null;
                                }
                                await alertService.ConfigureTagAlertSetting(ReportId, AlertName, thresholdValue, thresholdValue2, SelectedOperation.OperatorAcronym, accessToken, AlertType, NotifyWhenBackToNormal);
                                analyticService.TrackEvent("ConfigureAlertTag");
                                break;
                        }
                        navigationService.GoBack();
                    }
                }
                else
                {
                    await DisplayErrorMessage("NoNetworkErrorMessage");
                }

            }
            catch (Exception e)
            {
                errorOccurred = true;
                analyticService.TrackException(e, "AlertConfigurationViewModel.ConfigureAlert unexpected error");
            }

            if (errorOccurred)
            {
                await DisplayErrorMessage("UnexpectedErrorMessage");
            }
        }

        /// <summary>
        /// The order of entries matters: GetInitialOperation falls back to the first one, and
        /// ConfigureAlert selects by position. Example: a TAG alert with a zone gets iz, oz, gt,
        /// ge, eq, ne, lt, le, wr, or, while a DISCRETETAG without a zone gets only eq and ne.
        /// </summary>
        private void InitializeAvailableOperations(Zone zone)
        {
            var collection = new System.Collections.ObjectModel.Collection<AlertConfigOperator>();

            // Zone related operator choices
            if (zone != null)
            {
                collection.Add(new AlertConfigOperator("iz", localizationService.Localize("AlertConfigurationEnterZone")));
                collection.Add(new AlertConfigOperator("oz", localizationService.Localize("AlertConfigurationExitZone")));
            }

            // Types other than STRINGTAG and DISCRETETAG get the comparison and range operators.
            // TAG stops there, and the remaining types also get ct and nct.
            if (AlertType != AlertType.STRINGTAG && AlertType != AlertType.DISCRETETAG)
            {
                collection.Add(new AlertConfigOperator("gt", localizationService.Localize("AlertConfigurationGreaterThan")));
                collection.Add(new AlertConfigOperator("ge", localizationService.Localize("AlertConfigurationGreaterEqual")));
                collection.Add(new AlertConfigOperator("eq", localizationService.Localize("AlertConfigurationEqual")));
                collection.Add(new AlertConfigOperator("ne", localizationService.Localize("AlertConfigurationNotEqual")));
                collection.Add(new AlertConfigOperator("lt", localizationService.Localize("AlertConfigurationLessThan")));
                collection.Add(new AlertConfigOperator("le", localizationService.Localize("AlertConfigurationLessEqual")));
                // "wr" is labelled as between and "or" as not between. Both take two bounds in
                // ConfigureAlert.
                collection.Add(new AlertConfigOperator("wr", localizationService.Localize("AlertConfigurationIsBetween")));
                collection.Add(new AlertConfigOperator("or", localizationService.Localize("AlertConfigurationIsNotBetween")));

                if (AlertType != AlertType.TAG)
                {
                    collection.Add(new AlertConfigOperator("ct", localizationService.Localize("AlertConfigurationContains")));
                    collection.Add(new AlertConfigOperator("nct", localizationService.Localize("AlertConfigurationDoesNotContain")));
                }
            }
            else
            {
                collection.Add(new AlertConfigOperator("eq", localizationService.Localize("AlertConfigurationEqual")));
                collection.Add(new AlertConfigOperator("ne", localizationService.Localize("AlertConfigurationNotEqual")));

                if (AlertType == AlertType.STRINGTAG)
                {
                    collection.Add(new AlertConfigOperator("ct", localizationService.Localize("AlertConfigurationContains")));
                    collection.Add(new AlertConfigOperator("nct", localizationService.Localize("AlertConfigurationDoesNotContain")));
                }
            }
            // Replaces the list with a new instance instead of changing the old one, so code
            // holding the previous collection keeps the old entries.
            Operations = collection;
        }
    }
}
