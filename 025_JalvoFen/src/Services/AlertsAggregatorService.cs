/*
 * Collapses a raw alert list into one entry per tag alert and per distinct report column or row.
 * Alerts of the three tag types pass straight through. Column alerts are then merged into entries
 * already present with the same report and name, and after them row alerts. Any other alert type
 * is dropped, and a null input gives an empty list.
 */
namespace JalvoFen.Services
{
    using System.Collections.Generic;
    using System.Linq;
    using JalvoFen.Interfaces;
    using JalvoFen.ServerSchema;
    using JalvoFen.Utilities;

    public class AlertsAggregatorService : IAlertsAggregatorService
    {
        public List<Alert> GroupByRowAndColumn(List<Alert> alerts)
        {
            var aggregatedAlerts = new List<Alert>();
            if (alerts != null)
            {
                aggregatedAlerts = alerts.Where(a => a.TypeOfAlert == AlertType.TAG
                || a.TypeOfAlert == AlertType.STRINGTAG
                || a.TypeOfAlert == AlertType.DISCRETETAG).ToList();
                var colAlerts = alerts.Where(a => a.TypeOfAlert == AlertType.COL).ToList();
                foreach (var columnAlert in colAlerts)
                {
                    // Only column alerts added earlier in this loop can match, because the list
                    // starts with tag alerts alone. For example, two COL alerts for report 5,
                    // column "Temp", rows "A" and "B" leave one entry, and its RowName is cleared
                    // because it now covers several rows.
                    var existingAlert = aggregatedAlerts.FirstOrDefault(a => a.ReportId == columnAlert.ReportId &&
                                (a.TypeOfAlert == AlertType.COL && StringExtension.EqualsIgnoreCase(a.ColumnName, columnAlert.ColumnName)));
                    if (existingAlert != null)
                    {
                        existingAlert.RowName = null;
                    }
                    else
                    {
                        aggregatedAlerts.Add(columnAlert);
                    }
                }

                var rowAlerts = alerts.Where(a => a.TypeOfAlert == AlertType.ROW).ToList();
                foreach (var rowAlert in rowAlerts)
                {
                    var existingAlert = aggregatedAlerts.FirstOrDefault(a => a.ReportId == rowAlert.ReportId &&
                            (a.TypeOfAlert == AlertType.ROW && StringExtension.EqualsIgnoreCase(a.RowName, rowAlert.RowName)));
                    if (existingAlert != null)
                    {
                        // This mirrors the column case: a merged row entry no longer belongs to a
                        // single column.
                        existingAlert.ColumnName = null;
                    }
                    else
                    {
                        aggregatedAlerts.Add(rowAlert);
                    }
                }
            }

            return aggregatedAlerts;
        }
    }
}
