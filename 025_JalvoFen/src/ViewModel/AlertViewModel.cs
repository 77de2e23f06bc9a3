/*
 * Builds a read-only display model of one server alert: it copies the alert's fields and composes
 * a localized one-line message. BuildAlertMessage handles zone and range operators itself. For
 * other operators it joins the display name, a symbol or localized word for the operator, and the
 * threshold. For discrete-tag alerts, the threshold is shown as the tag's on or off message taken
 * from TagMetadata. A null alert leaves ReportId and AlertMessage empty and every other property
 * at its default.
 */
using JalvoFen.Interfaces;
using JalvoFen.ServerSchema;

namespace JalvoFen.ViewModel
{
    public class AlertViewModel : BaseViewModel
    {
        private ILocalizationService localizationService;

        public AlertViewModel(ILocalizationService localizationService, Alert alertInfo)
        {
            this.localizationService = localizationService;
            ReportId = string.Empty;
            AlertMessage = string.Empty;

            if (alertInfo != null)
            {
                ColumnName = alertInfo.ColumnName;
                RowName = alertInfo.RowName;
                // Value throws if the alert arrives without a type.
                AlertType = alertInfo.TypeOfAlert.Value;
                ReportId = (alertInfo.ReportId != null) ? alertInfo.ReportId : string.Empty;
                // Must be set before BuildAlertMessage, because discrete thresholds read MessageOn
                // and MessageOff through TagMetadata; set later, they would come out null.
                TagMetadata = alertInfo.TagMetadata;
                AlertMessage = this.BuildAlertMessage(alertInfo);
                IsActive = alertInfo.IsActive;
                DisplayName = alertInfo.DisplayName;
                Threshold = alertInfo.Threshold;
                Threshold2 = alertInfo.Threshold2;
                Operator = alertInfo.Operator;
                NotifyWhenBackToNormal = alertInfo.NotifyWhenBackToNormal;
            }
        }

        public string AlertMessage { get; private set; }

        public string Operator { get; private set; }

        public string Threshold { get; private set; }

        public string Threshold2 { get; private set; }

        public string DisplayName { get; private set; }

        public string ReportId { get; private set; }

        public string ColumnName { get; private set; }

        public string RowName { get; private set; }

        public AlertType AlertType { get; private set; }

        public bool IsActive { get; private set; }

        /// <summary>
        /// Both messages are null while TagMetadata is null.
        /// </summary>
        public string MessageOn
        {
            get
            {
                return TagMetadata?.MessageOn;
            }
        }

        public string MessageOff
        {
            get
            {
                return TagMetadata?.MessageOff;
            }
        }
        public TALDATRATagInformation TagMetadata { get; set; }

        public bool NotifyWhenBackToNormal { get; set; }


        /// <summary>
        /// Zone operators give the name plus a localized enter or exit phrase. Range operators show
        /// both thresholds: for example, wr yields the name, the localized between text, threshold
        /// one, the localized and, then threshold two.
        /// </summary>
        private string BuildAlertMessage(Alert alert)
        {
            switch (alert.Operator)
            {
                case "iz":
                    return $"{alert.DisplayName} {localizationService.Localize("AlertConfigurationEnterZone")}";
                case "oz":
                    return $"{alert.DisplayName} {localizationService.Localize("AlertConfigurationExitZone")}";
                case "or":
                    return $"{alert.DisplayName} {localizationService.Localize("AlertListIsNotBetween")} {alert.GetThresholdValue()} {localizationService.Localize("And")} {alert.GetThresholdValue2()}";
                case "wr":
                    return $"{alert.DisplayName} {localizationService.Localize("AlertListIsBetween")} {alert.GetThresholdValue()} {localizationService.Localize("And")} {alert.GetThresholdValue2()}";
                default:
                    break;
            }

            // An unknown operator maps to empty text, so the message becomes the name, two spaces,
            // and then the threshold.
            return $"{alert.DisplayName} {this.GetOperatorForDisplay(alert.Operator)} {this.GetThresholdForDisplay(alert)}";
        }

        /// <summary>
        /// A discrete threshold is parsed as an integer. 1 shows MessageOn, and any other value
        /// shows MessageOff, including text that fails to parse and so leaves 0.
        /// </summary>
        private string GetThresholdForDisplay(Alert alert)
        {
            if (alert.TypeOfAlert == ServerSchema.AlertType.DISCRETETAG)
            {
                int onOff;
                int.TryParse(alert.Threshold, out onOff);
                if (onOff != 1)
                {
                    return MessageOff;
                }
                return MessageOn;
            }
            return alert.GetThresholdValue();
        }

        /// <summary>
        /// Maps comparison codes to symbols, e.g. ge to &gt;= and ne to ≠, and the contains codes
        /// to localized words; any other code returns empty.
        /// </summary>
        private string GetOperatorForDisplay(string alertOperator)
        {
            switch (alertOperator)
            {
                case "lt":
                    return "<";
                case "ge":
                    return ">=";
                case "eq":
                    return "=";
                case "le":
                    return "<=";
                case "gt":
                    return ">";
                case "ne":
                    return "≠";
                case "ct":
                    return localizationService.Localize("AlertListContains");
                case "nct":
                    return localizationService.Localize("AlertListDoesNotContain");
                default:
                    break;
            }

            return string.Empty;
        }
    }
}
