using JalvoFen.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Newtonsoft.Json;

namespace JalvoFen.ServerSchema
{
    /// <summary>
    /// Report metadata. ReportId is read from the JSON "Id" field.
    /// </summary>
    public class ReportInfo
    {
        public ReportInfo()
        {
        }

        //a.k.a refId
        [JsonProperty("Id")]
        public string ReportId { get; set; }

        public string MultiTagAlertId { get; set; }

        /// <summary>
        /// Type is the enum form; ContentType below holds a separate integer field.
        /// </summary>
        public ContentType Type { get; set; }

        public Collection<string> CustomTagFQNs { get; set; }

        [JsonProperty("ReportNameLine1")]
        public string Name1 { get; set; }

        [JsonProperty("ReportNameLine2")]
        public string Name2 { get; set; }

        //Server Timestamp was not utc it was east coast, EST we need local timezone
        [JsonProperty("ReportTimestamp")]
        public string Timestamp { get; set; }

        [JsonProperty("ReportType")]
        public string ReportType { get; set; }

        [JsonProperty("ThousandsSeparator")]
        public string ThousandsSeparator { get; set; }

        [JsonProperty("DecimalSymbol")]
        public string DecimalSymbol { get; set; }

        public string ContentStartTime { get; set; }

        public string ContentEndTime { get; set; }

        public int ContentType { get; set; }

        /// <summary>
        /// The time frame the content is set to, taken from the Interfaces namespace.
        /// </summary>
        public Interfaces.TimeframeType ContentTimeFrameType { get; set; }

        public DisplayType DefaultDisplay { get; set; }

        //True, False, ReportAnalyzerOnly
        [JsonProperty("InSightContentChartType")]
        public string InSightChartType { get; set; }

        /// <summary>
        /// Map layer and location identify where the report sits on the map.
        /// </summary>
        public string MapLayer { get; set; }

        public string Location { get; set; }

        public string SharedMode { get; set; }

        public IList<string> Keywords { get; set; }

        public string UserId { get; set; }

        /// <summary>
        /// Time the Report was created
        /// </summary>
        public DateTime? CreatedDateTime { get; set; }
        /// <summary>
        /// Time the report was last modified
        /// </summary>
        public DateTime? LastModifiedDateTime { get; set; }

        public string TemplateId { get; set; }

        [JsonProperty("SourceEntityId")]
        public string SourceEntityId { get; set; }

        /// <summary>
        /// What the report's data carries (min and max values).
        /// </summary>
        public DataDescriptor DataDescriptor { get; set; }

        /// <summary>
        /// Takes every value of the newer metadata, keeping this instance (which others hold).
        /// </summary>
        public void UpdateData(ReportInfo reportInfo)
        {
            JsonConvert.PopulateObject(JsonConvert.SerializeObject(reportInfo), this, new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace });
        }
    }
}
