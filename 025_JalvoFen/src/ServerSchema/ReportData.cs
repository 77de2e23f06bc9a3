/*
 * Report payload whose ReportInfo is read from the JSON key MetaData.
 */
using Newtonsoft.Json;

namespace JalvoFen.ServerSchema
{
    public class ReportData : IData
    {
        [JsonProperty("MetaData")] 
        public ReportInfo ReportInfo  { get; set; }
    }
}
