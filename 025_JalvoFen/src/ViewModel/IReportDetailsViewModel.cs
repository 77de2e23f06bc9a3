/*
 * Contract for a report details view model. It covers change notification, report metadata,
 * timeframe, rows and columns, refresh and offline state, and date display options. It also
 * provides async reloads for a whole timeframe or for a panned or zoomed start-end range.
 */
using JalvoFen.Interfaces;
using JalvoFen.ServerSchema;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

namespace JalvoFen.ViewModel
{
    public interface IReportDetailsViewModel
    {
        event PropertyChangedEventHandler PropertyChanged;

        ReportViewModel ReportMetadata { get; }

        TimeframeType ContentTimeframe { get; set; }

        List<Row> Rows { get; }

        List<Column> Columns { get; }

        bool IsRefreshing { get; }

        bool OfflineData { get; }

        string DisplayMessage { get; set; }

        bool IsIsoDateTime { get; set; }

        bool IsUsingCustomStartAndEnd { get; set; }

        Task RefreshAllData(TimeframeType timeframeType);

        Task UpdateForPanAndZoom(DateTime startTime, DateTime endTime);
    }
}
