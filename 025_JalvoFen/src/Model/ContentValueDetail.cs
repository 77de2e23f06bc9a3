/*
 * Holds the descriptive fields that ContentValue builds on: type and sharing mode as integers,
 * owner id and name, optional shared and last accessed times, location, keywords, chart type and
 * layout.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvoFen.Model
{
    public class ContentValueDetail
    {   
        [JsonProperty(PropertyName = "ContentType")]
        public int ContentType { get; set; }

        [JsonProperty(PropertyName = "UserID")]
        public string UserID { get; set; }

        [JsonProperty(PropertyName = "UserName")]
        public string UserName { get; set; }

        [JsonProperty(PropertyName = "SharedMode")]
        public int SharedMode { get; set; }

        /// <summary>
        /// Both times are nullable, so a missing or null value stays null instead of
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty(PropertyName = "SharedDateTime")]
        public DateTime? SharedDateTime { get; set; }

        [JsonProperty(PropertyName = "LastAccessedDateTime")]
        public DateTime? LastAccessedDateTime { get; set; }

        [JsonProperty(PropertyName = "Location")]
        public string Location { get; set; }

        [JsonProperty(PropertyName = "Keywords")]
        public IList<string> Keywords { get; set; }

        [JsonProperty(PropertyName = "ChartType")]
        public string ChartType { get; set; }

        [JsonProperty(PropertyName = "LayoutInfo")]
        public LayoutInfo LayoutInfo { get; set; }

        /// <summary>
        /// Template Associated 
        /// </summary>
        public string TemplateId { get; set; }

        /// <summary>
        /// These two and TemplateId have no JsonProperty attribute, so their JSON keys follow the
        /// C# names.
        /// </summary>
        public string SourceEntityId { get; set; }
        public string AssetId { get; set; }
    }
}
