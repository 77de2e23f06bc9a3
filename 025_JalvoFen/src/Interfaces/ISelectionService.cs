/*
 * Declares row selection state for a report: a SelectedItems collection, a SelectionChanged event,
 * a read-only RollingThreshold, and a settable switch for multiple selection. Configure takes
 * TagReportData. SelectRow, SelectTagViewModel and GetSelectedRowColor each return a string, while
 * deselecting, updating from a row list and clearing return nothing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using JalvoFen.Services;
using JalvoFen.ServerSchema;
using JalvoFen.Model;
using JalvoFen.ViewModel;

namespace JalvoFen.Interfaces
{
    public interface ISelectionService
    {
        event EventHandler SelectionChanged;

        Collection<SelectedItem> SelectedItems { get; }

        int RollingThreshold { get; }

        bool AllowMultipleSelection { get; set; }

        string GetSelectedRowColor(Row row);
        
        string SelectRow(Row row);

        string SelectTagViewModel(TagViewModel tagViewModel);
        
        void DeselectRow(Row row);

        void UpdateSelection(List<Row> rows);

        bool IsRowSelected(Row row);

        void ClearSelection();

        void Configure(TagReportData tagReportDataModel);
    }
}
