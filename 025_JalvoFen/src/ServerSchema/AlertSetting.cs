/*
 * Serializable alert setting with two derived values. Row prefers the tag name on TAG reports, and
 * TypeOfAlert, when unset, falls back on whether a column is set.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace JalvoFen.ServerSchema
{
    public class AlertSetting
    {
        private AlertType typeOfAlert = AlertType.UNKNOWN;
        private string tagName;
        private string row;

        [JsonProperty("Col")]
        public string Column { get; set; }

        [Obsolete("Should not directly use this method, this is used by the serializer untill the server is migrated.")]
        public string TagName {
            // Reading returns the resolved Row. Writing stores the tag name that Row then prefers
            // on TAG reports.
            get => Row;
            set => tagName = value;
        }

        public string Row {
            // When ReportType is "TAG" in any casing and a tag name is set, the tag name wins;
            // otherwise the stored row is used. Example: ReportType "tag", TagName T1 and Row R1
            // read as T1.
            get => tagName != null && string.Equals(ReportType, "TAG", StringComparison.OrdinalIgnoreCase) ? tagName : row;

            set => row = value;
        }

        public string Value { get; set; }

        public string Value2 { get; set; }
        public string Operator { get; set; }

        [JsonProperty("RptType")]
        public string ReportType { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public AlertType? TypeOfAlert
        {
            // An UNKNOWN stored type resolves to COL when Column is non-null and to TAG otherwise,
            // so reading never yields UNKNOWN.
            get => typeOfAlert != AlertType.UNKNOWN ? typeOfAlert : Column != null ? AlertType.COL : AlertType.TAG;
            set
            {
                // A null value re-enters this setter as UNKNOWN, so the getter then derives the
                // type from Column.
                if (value.HasValue) typeOfAlert = value.Value;
                else TypeOfAlert = AlertType.UNKNOWN;
            }
        }

        public bool NotifyWhenBackToNormal { get; set; }
        public string TriggerConditionValue { get; set; }
    }
}
