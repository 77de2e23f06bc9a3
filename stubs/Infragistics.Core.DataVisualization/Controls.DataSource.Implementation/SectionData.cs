// Stand-in: the grouping data of the data-source engine: one section per group of rows (its place in the
// rearranged view, its headers, summaries and expansion states), and the special rows it injects.
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Core.Controls.DataSource;

namespace Infragistics.Controls.DataSource.Implementation
{
    internal class SectionData
    {
        public int SectionIndex { get; set; }
        public int SectionStartIndex { get; set; }
        public int SectionEndIndex { get; set; }
        public int RealSectionStartIndex { get; set; }
        public int RealSectionEndIndex { get; set; }
        public int FirstRowDisplacement { get; set; }
        public int ParentSection { get; set; }
        public string[] SectionKeyNames { get; set; }
        public object[] SectionKeyValues { get; set; }
        public int[] RowCount { get; set; }
        public int[] HeaderOffsets { get; set; }
        public bool[] HeaderStates { get; set; }
        public string[] HeaderExpansionKeys { get; set; }
        public int[] SummaryLocations { get; set; }
        public ISummaryResult[] SummaryResults { get; set; }
        public ISummaryResult[][] SummaryResults2 { get; set; }
        public SummaryGroup[] SummaryGroups { get; set; }
        public int SummaryTopCount { get; set; }
        public int SummaryBottomCount { get; set; }
        public int FooterCount { get; set; }
        public int PinnedCount { get; set; }
        public bool IsSectionVisible { get; set; }
        public bool IsSectionContentVisible { get; set; }
        public bool IsRemoved { get; set; }
        public SectionData SyncSection { get; set; }

        public void InitializeExpandedStates(DataSourceSectionHeaderDisplayMode groupingMode, bool defaultExpansionState)
        {
            int count = groupingMode == DataSourceSectionHeaderDisplayMode.Split ? this.SectionKeyNames.Length : 1;
            this.HeaderStates = Enumerable.Repeat(defaultExpansionState, count).ToArray();
            this.HeaderExpansionKeys = new string[count];
            this.IsSectionVisible = true;
            this.IsSectionContentVisible = defaultExpansionState;
        }

        public int GetHeaderCount() { return this.HeaderOffsets == null ? 0 : this.HeaderOffsets.Length; }

        /// <summary>The deepest header level of the section.</summary>
        public int GetLevel() { return Math.Max(0, this.GetHeaderCount() - 1); }

        public bool HasRows() { return this.RowCount != null && this.RowCount.Any(c => c > 0); }

        public bool HasSummaries()
        {
            return this.SummaryResults2 != null && this.SummaryResults2.Any(r => r != null && r.Any(s => s != null));
        }

        public DataSourceRowType GetRowType(int index)
        {
            int local = index - this.SectionStartIndex;
            if (local < this.GetHeaderCount())
                return DataSourceRowType.SectionHeader;
            if (index > this.SectionEndIndex - this.FooterCount)
                return DataSourceRowType.SectionFooter;
            if (this.GetSummaryRowIndex(index) >= 0)
                return DataSourceRowType.SummaryRowSection;
            return DataSourceRowType.Normal;
        }

        /// <summary>The place of the row among the section's summary rows, or -1 when it is none of them.</summary>
        public int GetSummaryRowIndex(int index)
        {
            if (this.SummaryLocations == null)
                return -1;
            for (int level = 0; level < this.SummaryLocations.Length; level++)
            {
                int start = this.SummaryLocations[level];
                var group = this.SummaryGroups != null && level < this.SummaryGroups.Length ? this.SummaryGroups[level] : null;
                int count = group == null || group.Summaries == null ? 0 : group.Summaries.Length;
                if (start >= 0 && index >= start && index < start + count)
                    return index - start;
            }
            return -1;
        }

        public void SetSummaryRow(DataSourceSpecialRow row, int index)
        {
            int level = Math.Max(0, Math.Min(row.Level - 1, this.SummaryGroups.Length - 1));
            this.SummaryGroups[level].Summaries[index] = row;
        }

        public void ShiftSummaryLocationsFromLevel(int level, int offset)
        {
            for (int i = level; i < this.SummaryLocations.Length; i++)
                if (this.SummaryLocations[i] != -1)
                    this.SummaryLocations[i] += offset;
        }

        public void UpdateSummary(int level, int summaryIndex, ISummaryResult result)
        {
            this.SummaryResults2[level][summaryIndex] = result;
        }

        /// <summary>Gives every summary row the current results of its level and hands it to the callback.</summary>
        public void SyncSummaryRows(Action<DataSourceSpecialRow> updated)
        {
            if (this.SummaryGroups == null)
                return;
            for (int level = 0; level < this.SummaryGroups.Length; level++)
            {
                var group = this.SummaryGroups[level];
                if (group == null || group.Summaries == null)
                    continue;
                var rows = GetSummaryRowsFromResults(this.SummaryResults2[Math.Min(level, this.SummaryResults2.Length - 1)]);
                for (int i = 0; i < group.Summaries.Length && i < rows.Count; i++)
                {
                    if (group.Summaries[i] == null)
                        continue;
                    group.Summaries[i].SummaryResults = rows[i].Values.ToArray();
                    updated(group.Summaries[i]);
                }
            }
        }

        /// <summary>Splits results into rows: the n-th row holds the n-th result of each property.</summary>
        public static List<Dictionary<string, ISummaryResult>> GetSummaryRowsFromResults(ISummaryResult[] summaryResults)
        {
            var rows = new List<Dictionary<string, ISummaryResult>>();
            if (summaryResults == null)
                return rows;
            foreach (var result in summaryResults.Where(r => r != null))
            {
                var row = rows.FirstOrDefault(r => !r.ContainsKey(result.PropertyName));
                if (row == null)
                    rows.Add(row = new Dictionary<string, ISummaryResult>());
                row[result.PropertyName] = result;
            }
            return rows;
        }
    }

    internal class SummaryGroup
    {
        public DataSourceSpecialRow[] Summaries { get; set; }
    }

    internal class RemovedShiftedRowInfo
    {
        public int Index { get; set; }
        public DataSourceSpecialRow Item { get; set; }
    }

    /// <summary>Orders sections by where they start in the rearranged view.</summary>
    internal class SectionDataStartIndexComparer : IComparer<SectionData>
    {
        public int Compare(SectionData x, SectionData y) { return x.SectionStartIndex.CompareTo(y.SectionStartIndex); }
    }

    /// <summary>Orders sections by where their rows start in the source, before headers and summaries are counted in.</summary>
    internal class SectionDataUndisplacedStartIndexComparer : IComparer<SectionData>
    {
        public int Compare(SectionData x, SectionData y)
        {
            return (x.SectionStartIndex - x.FirstRowDisplacement).CompareTo(y.SectionStartIndex - y.FirstRowDisplacement);
        }
    }

    /// <summary>A row the engine puts into the view: a section header or footer, a summary row or a shifted row.</summary>
    internal class DataSourceSpecialRow
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        private readonly Dictionary<string, object> _sectionValues = new Dictionary<string, object>();

        public DataSourceRowType RowType { get; set; }
        public int Level { get; set; }
        public object TargetRow { get; set; }
        public ISummaryResult[] SummaryResults { get; set; }

        public void SetValue(string name, object value) { _values[name] = value; }
        public void SetSectionValue(string name, object value) { _sectionValues[name] = value; }

        public object GetValue(string name)
        {
            object value;
            return _values.TryGetValue(name, out value) ? value : null;
        }

        /// <summary>Whether this header shows the same group (same level and key values) as the other.</summary>
        public bool IsHeaderSame(DataSourceSpecialRow other)
        {
            return other != null && other.Level == this.Level && other.RowType == this.RowType
                && _values.Count == other._values.Count && _values.All(kv => other._values.ContainsKey(kv.Key) && Equals(other._values[kv.Key], kv.Value));
        }
    }
}
