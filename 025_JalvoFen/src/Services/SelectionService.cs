using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using JalvoFen.Interfaces;
using JalvoFen.ServerSchema;
using JalvoFen.ViewModel;

namespace JalvoFen.Services
{
    /// <summary>
    /// The rows (tags) selected in a classic report, each with its own colour. With multiple
    /// selection, selecting past RollingThreshold drops the oldest selection; without it, a new
    /// selection replaces the old one.
    /// </summary>
    public class SelectionService : ISelectionService
    {
        private static readonly string[] Colors =
        {
            "#03A9F4", "#AD1457", "#F57F17", "#8BC34A", "#0277BD", "#FFC107", "#E91E63", "#607D8B", "#283593", "#FF5722"
        };

        private readonly Collection<SelectedItem> selectedItems = new Collection<SelectedItem>();

        public event EventHandler SelectionChanged;

        public Collection<SelectedItem> SelectedItems => selectedItems;

        public int RollingThreshold => Colors.Length;

        public bool AllowMultipleSelection { get; set; } = true;

        public string GetSelectedRowColor(Row row)
        {
            return Find(row)?.ColorCode;
        }

        public string SelectRow(Row row)
        {
            var selected = Find(row);
            if (selected != null)
            {
                return selected.ColorCode;
            }

            if (!AllowMultipleSelection)
            {
                selectedItems.Clear();
            }
            else if (selectedItems.Count >= RollingThreshold)
            {
                selectedItems.RemoveAt(0);
            }

            var colorCode = Colors.First(c => selectedItems.All(s => s.ColorCode != c));
            selectedItems.Add(new SelectedItem(row, colorCode));
            SelectionChanged?.Invoke(this, EventArgs.Empty);
            return colorCode;
        }

        public string SelectTagViewModel(TagViewModel tagViewModel)
        {
            return SelectRow(tagViewModel.Row);
        }

        public void DeselectRow(Row row)
        {
            var selected = Find(row);
            if (selected != null)
            {
                selectedItems.Remove(selected);
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// After a refresh: keeps the selections whose row is still there (by row ID), on the new
        /// row objects.
        /// </summary>
        public void UpdateSelection(List<Row> rows)
        {
            var kept = selectedItems.Select(s => new { Item = s, Row = rows?.FirstOrDefault(r => r.ID == s.Row.ID) }).Where(s => s.Row != null).ToList();
            selectedItems.Clear();
            foreach (var item in kept)
            {
                selectedItems.Add(new SelectedItem(item.Row, item.Item.ColorCode) { HasCustomColor = item.Item.HasCustomColor });
            }

            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public bool IsRowSelected(Row row)
        {
            return Find(row) != null;
        }

        public void ClearSelection()
        {
            selectedItems.Clear();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// A new report starts with no selection; a string tag report allows one tag at a time.
        /// </summary>
        public void Configure(TagReportData tagReportDataModel)
        {
            selectedItems.Clear();
            AllowMultipleSelection = tagReportDataModel?.ReportInfo?.ReportType != "STRINGTAG";
        }

        private SelectedItem Find(Row row)
        {
            return row == null ? null : selectedItems.FirstOrDefault(s => s.Row == row || s.Row.ID == row.ID);
        }
    }
}
