using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace JalvoFen.ServerSchema
{
    /// <summary>
    /// An alert on a report cell or tag, holding its threshold settings and the value that
    /// triggered it.
    /// </summary>
    public class Alert
    {
        private AlertType typeOfAlert = AlertType.UNKNOWN;
        private string tagName;
        private string rowName;

        //RefId for the report the alert is located on
        public string ReportId { get; set; }

        //Name of the ColumnName the alert is located in
        public string ColumnName { get; set; }
        //Name of the Tag/Row/MultiTag the alert is on
        public string RowName {
            // Tag alerts report the stored tag name when one is set; every other case returns the
            // row name.
            get => TypeOfAlert == AlertType.TAG && tagName != null ? tagName : rowName;
            set => rowName = value;
        }

        public string TagName {
            get => tagName;
            set => tagName = value;
        }
        
        public string DisplayName { get; set; }

        //Values of the threshold and operator the alert is based on
        public string Operator { get; set; }
        public AlertConfigOperator AlertOperator { get; set; }
        public string Threshold { get; set; }
        public string Threshold2 { get; set; }

        //The value in the report that triggers the alert
        public string ValueInAlert { get; set; }

        //The path to the map the alert is on
        public string Location { get; set; }

        //If the alert is part of alertpolling API
        public bool IsMultiTagAlert { get; set; }

        //If the alert is currently enabled (not sure this is used)
        public bool IsActive { get; set; }
       
        [JsonConverter(typeof(StringEnumConverter))]
        public AlertType? TypeOfAlert
        {
            // Never returns UNKNOWN or null. When no type is stored, a set ColumnName gives COL
            // and otherwise TAG.
            get => typeOfAlert != AlertType.UNKNOWN ? typeOfAlert : ColumnName != null ? AlertType.COL : AlertType.TAG;
            set
            {
                // Assigning null stores UNKNOWN, which returns the getter to its ColumnName-based
                // inference.
                if (value.HasValue) typeOfAlert = value.Value;
                else TypeOfAlert = AlertType.UNKNOWN;
            }
        }

        public TALDATRATagInformation TagMetadata { get; set; }

        public bool NotifyWhenBackToNormal { get; set; }
        /// <summary>
        /// "iz" and "oz" are the zone operators; their thresholds come from the tag's zones, not
        /// from Threshold.
        /// </summary>
        public bool IsZoneOperator => (Operator == "iz") || (Operator == "oz");

        /// <summary>
        /// ReportType is always "TAG", and RowName fills both TagName and Row. Because ReportType
        /// is "TAG", AlertSetting.Row then returns that same name.
        /// </summary>
        public AlertSetting ConvertToAlertSetting()
        {
            return new AlertSetting()
            {
                Operator = Operator,
                ReportType = "TAG",
                TagName = RowName,
                Row = RowName,
                Value = Threshold,
                Value2 = Threshold2,
                TypeOfAlert = TypeOfAlert,
                NotifyWhenBackToNormal = NotifyWhenBackToNormal
            };
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "Alert ReportId:{0}, ColumnName:{1}, RowName:{2}, Operator:{3}, Threshold:{4}, Threshold2:{5}, ValueInAlert:{6}, TypeOfAlert:{7} ", ReportId, ColumnName, RowName, Operator, Threshold, Threshold2, ValueInAlert, TypeOfAlert);            
        }

        /// <summary>
        /// Only the "wr" and "or" operators use a second threshold.
        /// </summary>
        public bool iSThreshold2Visible {
            get {
                if ((Operator == "wr") || (Operator == "or")) {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Requires TagMetadata to be set. Discrete tags give the off message first, then the on
        /// message; other tag types give null.
        /// </summary>
        public List<string> DiscreateValues {
            get {
                if (TagMetadata.TagType == TagType.Discrete) return new List<string> { TagMetadata.MessageOff, TagMetadata.MessageOn};
                else return null;
            }
        }

        /// <summary>
        /// Zone operators read Value1 of the first zone. First() throws InvalidOperationException
        /// when Zones is empty.
        /// </summary>
        public string GetThresholdValue()
        {
            if (IsZoneOperator)
                return TagMetadata.Zones.First().Value1.ToString();
            else
                return Threshold;
        }

        /// <summary>
        /// Same rule as GetThresholdValue, using Value2 of the first zone.
        /// </summary>
        public string GetThresholdValue2()
        {
            if (IsZoneOperator)
                return TagMetadata.Zones.First().Value2.ToString();
            else
                return Threshold2;
        }
    }
}
