/*
 * List of report metadata entries, mapped from the JSON key Reports.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace JalvoFen.ServerSchema
{
    public class ReportListData : IData
    {
        [JsonProperty("Reports")]
        public List<ReportInfo> Reports { get; set; }
    }
}
