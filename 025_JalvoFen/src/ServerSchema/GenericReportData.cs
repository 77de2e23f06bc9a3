/*
 * Report payload implementing IData: metadata, column names, an ISO date format flag, server rows,
 * alert settings, alerts and state-transition timing series. Nothing is initialized here, so each
 * list may be null until assigned.
 */
using System.Collections.Generic;

namespace JalvoFen.ServerSchema
{
    public class GenericReportData : IData
    {
        public ReportInfo Metadata { get; set; }

        public List<string> ColumnNames { get; set; }

        public bool IsDateFormatIso { get; set; }

        public List<ServerRow> Rows { get; set; }

        public List<AlertSetting> AlertSettings { get; set; }

        public List<Alert> Alerts { get; set; }

        public List<StateTransitionsSeries> TimingSeries { get; set; }
    }
}
