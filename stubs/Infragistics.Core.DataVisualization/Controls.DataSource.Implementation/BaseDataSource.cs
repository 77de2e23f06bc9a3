// Stand-in: the data-source engine's base: the properties that all data sources share, change notification, and the
// refresh and item-notification plumbing that the virtual and local data sources override.
using System;
using System.ComponentModel;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.DataSource.Implementation
{
    internal abstract class BaseDataSource : IWidgetInternalObject
    {
        internal const string ActualCountPropertyName = "ActualCount";
        internal const string ExecutionContextPropertyName = "ExecutionContext";
        internal const string FirstVisibleIndexRequestedPropertyName = "FirstVisibleIndexRequested";
        internal const string LastVisibleIndexRequestedPropertyName = "LastVisibleIndexRequested";

        private int _actualCount;
        private IDataSourceExecutionContext _executionContext;
        private int _firstVisibleIndexRequested = -1;
        private int _lastVisibleIndexRequested = -1;
        private bool _refreshQueued;

        protected BaseDataSource()
        {
            this.SortDescriptions = new SortDescriptionCollection();
            this.GroupDescriptions = new SortDescriptionCollection();
            this.SummaryDescriptions = new SummaryDescriptionCollection();
            this.FilterExpressions = new FilterExpressionCollection();
            this.IsSectionExpandedDefault = true;
            this.IsSectionContentVisible = true;
            this.ShouldEmitSectionHeaders = true;
        }

        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject; } }
        internal IExternalDataSource ExternalDataSource { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        public event DataSourceSchemaChangedHandler SchemaChanged;
        public event DataSourceRowExpansionChangedHandler RowExpansionChanged;

        /// <summary>Called when a wrapper adds or removes a handler of one of the events above.</summary>
        internal void OnEventChanged(string eventName) { }

        public int ActualCount
        {
            get { return _actualCount; }
            set { var old = _actualCount; _actualCount = value; if (old != value) this.OnPropertyUpdated(ActualCountPropertyName, old, value); }
        }

        public IDataSourceExecutionContext ExecutionContext
        {
            get { return _executionContext; }
            set { var old = _executionContext; _executionContext = value; if (old != value) this.OnPropertyUpdated(ExecutionContextPropertyName, old, value); }
        }

        public int FirstVisibleIndexRequested
        {
            get { return _firstVisibleIndexRequested; }
            set { var old = _firstVisibleIndexRequested; _firstVisibleIndexRequested = value; if (old != value) this.OnPropertyUpdated(FirstVisibleIndexRequestedPropertyName, old, value); }
        }

        public int LastVisibleIndexRequested
        {
            get { return _lastVisibleIndexRequested; }
            set { var old = _lastVisibleIndexRequested; _lastVisibleIndexRequested = value; if (old != value) this.OnPropertyUpdated(LastVisibleIndexRequestedPropertyName, old, value); }
        }

        public IDataSourceSchema ActualSchema { get; set; }
        public string[] PrimaryKey { get; set; }
        public string[] ActualPrimaryKey { get { return this.PrimaryKey ?? (this.ActualSchema == null ? null : this.ActualSchema.PrimaryKey); } }
        public string[] PropertiesRequested { get; set; }
        public IDataSourceUpdateNotifier UpdateNotifier { get; set; }
        public bool DeferAutoRefresh { get; set; }
        public bool NotifyUsingSourceIndexes { get; set; }
        public SortDescriptionCollection SortDescriptions { get; private set; }
        public SortDescriptionCollection GroupDescriptions { get; private set; }
        public SummaryDescriptionCollection SummaryDescriptions { get; private set; }
        public FilterExpressionCollection FilterExpressions { get; private set; }
        public DataSourceSummaryScope SummaryScope { get; set; }
        public DataSourceSectionHeaderDisplayMode SectionHeaderDisplayMode { get; set; }
        public bool IsSectionCollapsable { get; set; }
        public bool IsSectionExpandedDefault { get; set; }
        public bool IncludeSummaryRowsInSection { get; set; }
        public bool IsSectionSummaryRowsAtBottom { get; set; }
        public bool IsSectionHeaderNormalRow { get; set; }
        public bool IsSectionContentVisible { get; set; }
        public bool ShouldEmitSectionHeaders { get; set; }
        public bool ShouldEmitSectionFooters { get; set; }
        public bool ShouldEmitShiftedRows { get; set; }
        public bool HasGroups { get { return this.GroupDescriptions.Count > 0; } }

        public virtual bool IsVirtual { get { return false; } }
        public virtual bool IsSortingSupported { get { return false; } }
        public virtual bool IsFilteringSupported { get { return false; } }
        public virtual bool IsGroupingSupported { get { return false; } }
        public virtual bool IsItemIndexLookupSupported { get { return false; } }
        public virtual bool IsKeyIndexLookupSupported { get { return false; } }
        protected virtual IDataSourceDataProvider ActualBaseDataProvider { get { return null; } }

        protected void OnPropertyUpdated(string propertyName, object oldValue, object newValue)
        {
            this.PropertyUpdatedOverride(propertyName, oldValue, newValue);
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void PropertyUpdatedOverride(string propertyName, object oldValue, object newValue) { }

        protected void OnSchemaChanged(IDataSourceSchema schema)
        {
            this.ActualSchema = schema;
            this.SchemaChanged?.Invoke(this, new DataSourceSchemaChangedEventArgs());
        }

        protected void OnRowExpansionChanged(int rowIndex, bool oldValue, bool newValue)
        {
            this.RowExpansionChanged?.Invoke(this, new DataSourceRowExpansionChangedEventArgs());
        }

        /// <summary>Refreshes once the current work is done (through the execution context), unless refreshing is deferred.</summary>
        public void QueueAutoRefresh()
        {
            if (this.DeferAutoRefresh || _refreshQueued)
                return;
            _refreshQueued = true;
            if (this.ExecutionContext != null)
                this.ExecutionContext.EnqueueAction(this.FlushAutoRefresh);
            else
                this.FlushAutoRefresh();
        }

        public void FlushAutoRefresh()
        {
            if (!_refreshQueued)
                return;
            _refreshQueued = false;
            this.Refresh();
        }

        public void Refresh()
        {
            _refreshQueued = false;
            this.RefreshInternalOverride();
        }

        protected virtual void RefreshInternalOverride() { }
        protected virtual int ResolveFullCount(int currentFullCount) { return currentFullCount; }

        public void NotifySetItem(int index, object oldItem, object newItem) { this.OnSetItemOverride(index, oldItem, newItem); }
        public void NotifyClearItems() { this.OnClearItems(); }
        public void NotifyInsertItem(int index, object newItem) { this.OnInsertItemOverride(index, newItem); }
        public void NotifyRemoveItem(int index, object oldItem) { this.OnRemoveItemOverride(index, oldItem); }
        internal void OnClearItems() { this.OnClearItemsOverride(); }

        protected internal virtual void OnSetItemOverride(int index, object oldItem, object newItem) { this.UpdateNotifier?.NotifySetItem(index, oldItem, newItem); }
        protected internal virtual void OnClearItemsOverride() { this.UpdateNotifier?.NotifyClearItems(); }
        protected internal virtual void OnInsertItemOverride(int index, object newItem) { this.UpdateNotifier?.NotifyInsertItem(index, newItem); }
        protected internal virtual void OnRemoveItemOverride(int index, object oldItem) { this.UpdateNotifier?.NotifyRemoveItem(index, oldItem); }

        public abstract object GetItemAtIndex(int index);
        public virtual bool IsPlaceholderItem(int index) { return false; }

        public virtual object GetItemPropertyAtIndex(int index, string valueName)
        {
            return this.GetItemProperty(this.GetItemAtIndex(index), valueName);
        }

        public object GetItemProperty(object item, string propertyName)
        {
            var provider = this.ActualBaseDataProvider;
            return item == null || provider == null ? null : provider.GetItemValue(item, propertyName);
        }

        public virtual int IndexOfItem(object item) { return -1; }
        public virtual int IndexOfKey(object[] key) { return -1; }

        public DataSourceSchemaPropertyType ResolveSchemaPropertyType(string propertyPath)
        {
            var provider = this.ActualBaseDataProvider;
            return provider == null ? DataSourceSchemaPropertyType.ObjectValue : provider.ResolveSchemaPropertyType(propertyPath);
        }

        public virtual DataSourceRowType GetRowType(int rowIndex) { return DataSourceRowType.Normal; }
        public string GetMainValuePath(DataSourceRowType rowType) { return null; }
        public bool IsRowSpanning(DataSourceRowType rowType) { return rowType != DataSourceRowType.Normal; }
        public int[] GetStickyRows() { return this.GetStickyRowsInRange(0, this.ActualCount - 1); }
        public virtual int[] GetStickyRowsInRange(int firstRowIndex, int lastRowIndex) { return new int[0]; }
        public virtual int GetStickyRowPriority(int row) { return 0; }
        public virtual bool IsExclusivelySticky(int row) { return false; }

        private readonly System.Collections.Generic.List<object[]> _pinned = new System.Collections.Generic.List<object[]>();
        public virtual void PinRow(object[] key) { _pinned.Add(key); }
        public virtual void UnpinRow(object[] key) { _pinned.RemoveAll(k => System.Linq.Enumerable.SequenceEqual(k, key)); }
        public void ClearPinnedRows() { _pinned.Clear(); }
        public virtual bool IsRowPinned(int row) { return false; }

        public virtual void SetIsRowExpandedAtIndex(int rowIndex, bool isExpanded) { }
        public virtual bool GetIsRowExpandedAtIndex(int rowIndex) { return this.IsSectionExpandedDefault; }
        public virtual int GetRowLevel(int rowIndex) { return 0; }
        public virtual int GetRootSummaryRowCount() { return 0; }
        public virtual ISummaryResult[] GetRootSummaryResults() { return new ISummaryResult[0]; }
        public virtual ISummaryResult[][] GetSectionSummaryResults(int sectionIndex) { return new ISummaryResult[0][]; }

        public abstract IDataSource Clone();

        /// <summary>Copies the settings shared by every data source onto another one.</summary>
        public virtual void CloneProperties(IDataSource dataSource)
        {
            dataSource.PrimaryKey = this.PrimaryKey;
            dataSource.PropertiesRequested = this.PropertiesRequested;
            dataSource.DeferAutoRefresh = this.DeferAutoRefresh;
            dataSource.SummaryScope = this.SummaryScope;
            dataSource.SectionHeaderDisplayMode = this.SectionHeaderDisplayMode;
            foreach (var s in this.SortDescriptions) dataSource.SortDescriptions.Add(s);
            foreach (var g in this.GroupDescriptions) dataSource.GroupDescriptions.Add(g);
            foreach (var s in this.SummaryDescriptions) dataSource.SummaryDescriptions.Add(s);
        }

        internal void EnsureComparables(IDataSourceSchema schema) { }
    }
}
