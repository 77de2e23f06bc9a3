// Stand-in: the state of one data-series adapter run: the stack of data sources and paths the rules walk, and the series they suggest.
using System.Collections.Generic;
using Infragistics.Controls.Charts.DataAdapters.Implementation;
using Infragistics.Core.Controls.DataSource;

namespace Infragistics.Core.Controls.Charts.DataAdapters
{
    public class DataSeriesAdapterRunContext
    {
        private readonly List<IDataSourceLocalDataProvider> _sources = new List<IDataSourceLocalDataProvider>();
        private readonly List<string> _paths = new List<string>();
        private readonly List<DataSeries> _series = new List<DataSeries>();

        internal DataSeriesAdapterRunContext(DataSeriesAdapter adapter)
        {
            this.Adapter = adapter;
            this.Analyzer = new DataSeriesDataProviderAnalyzer(this);
            this.Analyzer.IncludedProperties = adapter.IncludedProperties;
            this.Analyzer.ExcludedProperties = adapter.ExcludedProperties;
        }

        internal DataSeriesAdapter Adapter { get; private set; }
        public DataSeriesDataProviderAnalyzer Analyzer { get; private set; }

        public IDataSourceLocalDataProvider GetCurrentDataSource()
        {
            return _sources.Count == 0 ? null : _sources[_sources.Count - 1];
        }

        public void PushDataSource(IDataSourceLocalDataProvider provider) { _sources.Add(provider); }
        public void PopDataSource() { _sources.RemoveAt(_sources.Count - 1); }

        /// <summary>The dotted path from the root items to the current data source ("" at the root).</summary>
        public string GetCurrentPath() { return string.Join(".", _paths); }
        public void PushPath(string path) { _paths.Add(path); }
        public void PopPath() { _paths.RemoveAt(_paths.Count - 1); }

        private readonly Dictionary<string, string> _titles = new Dictionary<string, string>();

        /// <summary>Names the sub-collection at subPath (below the current path) before the rules walk it.</summary>
        internal void SetSubPathTitle(string subPath, string title)
        {
            var path = this.GetCurrentPath();
            _titles[path.Length == 0 ? subPath : path + "." + subPath] = title;
        }

        /// <summary>The title of the sub-collection being walked (its parent item's title, else its property's words), or null at the root.</summary>
        public string GetParentTitle()
        {
            if (_paths.Count == 0)
                return null;
            string title;
            if (_titles.TryGetValue(this.GetCurrentPath(), out title) && title != null)
                return title;
            var last = _paths[_paths.Count - 1];
            int bracket = last.IndexOf('[');
            return this.Analyzer.ExpandCamelCasedWords(bracket < 0 ? last : last.Substring(0, bracket));
        }

        public void AddDataSeries(DataSeries series)
        {
            series.Index = _series.Count;
            series.DataPath = this.GetCurrentPath();
            _series.Add(series);
        }

        public int GetDataSeriesCount() { return _series.Count; }
        public DataSeries GetDataSeriesAt(int index) { return _series[index]; }
        public void RemoveDataSeries(DataSeries series) { _series.Remove(series); }
    }
}
