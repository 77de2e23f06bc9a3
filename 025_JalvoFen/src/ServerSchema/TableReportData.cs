using Newtonsoft.Json;
using System.Collections.Generic;

namespace JalvoFen.ServerSchema
{
    /// <summary>
    /// Report data shaped as a grid of rows.
    /// </summary>
    public class TableReportData : ReportData
    {
        public TableReportData()
        {
            // Rows has a private setter, so this list is the one that gets filled; the
            // JsonProperty attribute still lets the serializer populate it.
            Rows = new List<GridRow>();
        }

        /// <summary>
        /// The rows of response data, holding a list of <see cref="GridRow"/>.
        /// </summary>
        [JsonProperty("Rows")]
        public List<GridRow> Rows { get; private set; }
    }
}
