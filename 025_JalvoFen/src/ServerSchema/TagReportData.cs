using System.Collections.Generic;

namespace JalvoFen.ServerSchema
{
    /// <summary>
    /// Report data made of tags, alert settings and alerts.
    /// </summary>
    public class TagReportData : ReportData
    {
        public TagReportData()
        {
            // All three lists start empty so a reader never meets a null when the JSON omits them.
            AlertSettings = new List<AlertSetting>();
            Tags = new List<Tag>();
            Alerts = new List<Alert>();
        }

        /// <summary>
        /// The tags attribute is not marked as required, because an empty list
        /// will be deserialized only if the entire JSON object is missing.
        /// </summary>
        public List<Tag> Tags { get; private set; }

        /// <summary>
        /// The alertSettings attribute is not marked as required, because an empty list
        /// will be deserialized only if the entire JSON object is missing.
        /// </summary>
        public List<AlertSetting> AlertSettings { get; private set; }

        /// <summary>
        /// The alerts attribute is not marked as required, because an empty list
        /// will be deserialized only if the entire JSON object is missing.
        /// </summary>
        public List<Alert> Alerts { get; private set; }
    }
}
