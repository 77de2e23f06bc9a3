// Stand-in: the virtual data source's page predictor (which pages to load for the visible rows) and its primary-key comparer.
using System;
using System.Collections;
using Infragistics.Core.Controls.DataSource;

namespace Infragistics.Controls.DataSource.Implementation
{
    /// <summary>
    /// Asks the sink for the pages under the visible rows (high priority) and the page on each side of them (low).
    /// </summary>
    internal class PagePredictionEngine
    {
        private bool _queued;

        public IPageCandidatesSink PageCandidatesSink { get; set; }
        public SectionMap SectionMap { get; set; }
        public IDataSourceExecutionContext ExecutionContext { get; set; }
        public int PageSize { get; set; }
        public int FullCount { get; set; }
        public int FirstVisibleIndexRequested { get; set; }
        public int LastVisibleIndexRequested { get; set; }

        public void EnqueueUpdate()
        {
            if (_queued)
                return;
            _queued = true;
            if (this.ExecutionContext != null)
                this.ExecutionContext.EnqueueAction(this.Update);
            else
                this.Update();
        }

        private void Update()
        {
            _queued = false;
            if (this.PageCandidatesSink == null || this.PageSize <= 0 || this.FullCount <= 0)
                return;
            int first = Math.Max(0, this.FirstVisibleIndexRequested);
            int last = this.LastVisibleIndexRequested < 0 ? Math.Min(this.FullCount - 1, first + this.PageSize - 1) : Math.Min(this.FullCount - 1, this.LastVisibleIndexRequested);
            int firstPage = first / this.PageSize, lastPage = last / this.PageSize, pageCount = (this.FullCount - 1) / this.PageSize + 1;
            for (int page = firstPage; page <= lastPage; page++)
                this.PageCandidatesSink.AddCandidate(page, DataSourcePageRequestPriority.High);
            if (firstPage > 0)
                this.PageCandidatesSink.AddCandidate(firstPage - 1, DataSourcePageRequestPriority.Low);
            if (lastPage + 1 < pageCount)
                this.PageCandidatesSink.AddCandidate(lastPage + 1, DataSourcePageRequestPriority.Low);
        }
    }

    /// <summary>Compares a row's values of the given properties with a key, property by property, in each property's direction.</summary>
    internal class DataSourcePropertiesComparer
    {
        private readonly string[] _properties;
        private readonly ListSortDirection[] _directions;
        private readonly bool[] _comparable;
        private readonly BaseDataSource _source;

        public DataSourcePropertiesComparer(string[] properties, ListSortDirection[] directions, bool[] comparable, BaseDataSource source)
        {
            _properties = properties;
            _directions = directions;
            _comparable = comparable;
            _source = source;
        }

        public int CompareToKey(object row, object[] key)
        {
            for (int i = 0; i < _properties.Length; i++)
            {
                object value = _source.GetItemProperty(row, _properties[i]);
                int result;
                if (_comparable != null && i < _comparable.Length && _comparable[i] && value is IComparable c && key[i] != null)
                    result = c.CompareTo(key[i]);
                else
                    result = Equals(value, key[i]) ? 0 : Comparer.Default.Compare(value == null ? null : value.ToString(), key[i] == null ? null : key[i].ToString());
                if (_directions[i] == ListSortDirection.Descending)
                    result = -result;
                if (result != 0)
                    return result;
            }
            return 0;
        }
    }
}
