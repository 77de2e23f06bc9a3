/*
 * Extra report text: overall info plus row and column info keyed by integer index. The
 * dictionaries are created empty and cannot be replaced from outside.
 */
using System.Collections.Generic;

namespace JalvoFen.ServerSchema
{
    public class ReportAdditionalInformationData
    {
        public ReportAdditionalInformationData()
        {
            RowInfo = new Dictionary<int, string>();
            ColInfo = new Dictionary<int, string>();
        }

        public string ReportInfo { get; set; }

        public Dictionary<int, string> RowInfo { get; private set; }

        public Dictionary<int, string> ColInfo { get; private set; }
    }
}
