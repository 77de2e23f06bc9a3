/*
 * Exposes a public data source object that forwards nearly every property and method to an
 * internal implementation object, which does the real work. The constructor links the two in both
 * directions and installs an execution context that runs callbacks on the main thread. The three
 * events are relayed lazily. The wrapper subscribes to the implementation's event only while it
 * has at least one handler of its own, re-raises the event with itself as sender, and tells the
 * implementation each time its handlers change. The protected Override properties let subclasses
 * report sorting, grouping and filtering support through IExternalDataSource.
 */
using Infragistics.Controls.DataSource.Implementation;
using Infragistics.Portable.Runtime;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// Represents a base data source type, that can be used to initialize a data control (such as the <see cref="DataGrid" /> control).
    /// </summary>
    public abstract class BaseDataSource : IDataSource, ISupportsDataChangeNotifications, IDataSourceSupportsIndexedAccess, IDataSourceSupportsCount, IWidgetExternalObject, IExternalDataSource
    {
        /// <summary>
        /// Set once in the constructor. Subclasses such as LocalDataSource cast this same object to
        /// their more specific implementation type.
        /// </summary>
        internal readonly Infragistics.Controls.DataSource.Implementation.BaseDataSource _implementation;
        /// <summary>
        /// Handlers added to the wrapper's events are kept here rather than added to the
        /// implementation, so the implementation sees only one relay handler per event.
        /// </summary>
        private PropertyChangedEventHandler _propertyChanged;
        private DataSourceSchemaChangedHandler _schemaChanged;
        private DataSourceRowExpansionChangedHandler _rowExpansionChanged;
        /// <summary>
        /// The back references let the implementation call into this wrapper, for example through
        /// IExternalDataSource for the Override properties. The ExecutionContext assignment goes
        /// through the forwarding setter, so it replaces whatever context the implementation had.
        /// </summary>
        internal BaseDataSource(Infragistics.Controls.DataSource.Implementation.BaseDataSource impl)
        {
            _implementation = impl;
            _implementation.ExternalObject = this;
            _implementation.ExternalDataSource = this;
            ExecutionContext = new CoreDataSourceExecutionContext();
        }
        /// <summary>
        /// Members like this read or write the implementation's value on every access. The wrapper
        /// holds no state of its own besides the event handlers.
        /// </summary>
        public int ActualCount { get { return Implementation.ActualCount; } }
        public string[] ActualPrimaryKey { get { return Implementation.ActualPrimaryKey; } }
        public IDataSourceSchema ActualSchema { get { return Implementation.ActualSchema; } }
        public bool DeferAutoRefresh { get { return Implementation.DeferAutoRefresh; } set { Implementation.DeferAutoRefresh = value; } }
        public IDataSourceExecutionContext ExecutionContext { get { return Implementation.ExecutionContext; } set { Implementation.ExecutionContext = value; } }
        public FilterExpressionCollection FilterExpressions { get { return Implementation.FilterExpressions; } }
        public int FirstVisibleIndexRequested { get { return Implementation.FirstVisibleIndexRequested; } set { Implementation.FirstVisibleIndexRequested = value; } }
        /// <summary>
        /// Subclasses declare their own Implementation property with a narrower type, which hides
        /// this one inside those classes.
        /// </summary>
        internal Infragistics.Controls.DataSource.Implementation.BaseDataSource Implementation { get { return _implementation; } }
        public bool IsFilteringSupported { get { return Implementation.IsFilteringSupported; } }
        public bool IsItemIndexLookupSupported { get { return Implementation.IsItemIndexLookupSupported; } }
        public bool IsKeyIndexLookupSupported { get { return Implementation.IsKeyIndexLookupSupported; } }
        public bool IsSortingSupported { get { return Implementation.IsSortingSupported; } }
        public bool IsVirtual { get { return Implementation.IsVirtual; } }
        /// <summary>
        /// Lets code that holds only the interface reach the implementation object.
        /// </summary>
        object IWidgetExternalObject.InternalObject { get { return Implementation; } }
        public int LastVisibleIndexRequested { get { return Implementation.LastVisibleIndexRequested; } set { Implementation.LastVisibleIndexRequested = value; } }
        public bool NotifyUsingSourceIndexes { get { return Implementation.NotifyUsingSourceIndexes; } }
        public string[] PrimaryKey { get { return Implementation.PrimaryKey; } set { Implementation.PrimaryKey = value; } }
        public string[] PropertiesRequested { get { return Implementation.PropertiesRequested; } set { Implementation.PropertiesRequested = value; } }
        public SortDescriptionCollection SortDescriptions { get { return Implementation.SortDescriptions; } }
        public IDataSourceUpdateNotifier UpdateNotifier { get { return Implementation.UpdateNotifier; } set { Implementation.UpdateNotifier = value; } }
        public SortDescriptionCollection GroupDescriptions { get { return Implementation.GroupDescriptions; } }
        public bool IsGroupingSupported { get { return Implementation.IsGroupingSupported; } }
        public bool ShouldEmitSectionHeaders { get { return Implementation.ShouldEmitSectionHeaders; } set { Implementation.ShouldEmitSectionHeaders = value; } }
        public bool ShouldEmitSectionFooters { get { return Implementation.ShouldEmitSectionFooters; } set { Implementation.ShouldEmitSectionFooters = value; } }
        public bool ShouldEmitShiftedRows { get { return Implementation.ShouldEmitShiftedRows; } set { Implementation.ShouldEmitShiftedRows = value; } }
        public DataSourceSectionHeaderDisplayMode SectionHeaderDisplayMode { get { return Implementation.SectionHeaderDisplayMode; } set { Implementation.SectionHeaderDisplayMode = value; } }
        public bool IsSectionCollapsable { get { return Implementation.IsSectionCollapsable; } set { Implementation.IsSectionCollapsable = value; } }
        public bool IsSectionExpandedDefault { get { return Implementation.IsSectionExpandedDefault; } set { Implementation.IsSectionExpandedDefault = value; } }
        public bool IsSectionHeaderNormalRow { get { return Implementation.IsSectionHeaderNormalRow; } set { Implementation.IsSectionHeaderNormalRow = value; } }
        public SummaryDescriptionCollection SummaryDescriptions { get { return Implementation.SummaryDescriptions; } }
        public DataSourceSummaryScope SummaryScope { get { return Implementation.SummaryScope; } set { Implementation.SummaryScope = value; } }
        public bool IsSectionContentVisible { get { return Implementation.IsSectionContentVisible; } set { Implementation.IsSectionContentVisible = value; } }
        public void FlushAutoRefresh()
        {
            Implementation.FlushAutoRefresh();
        }
        public object GetItemAtIndex(int index)
        {
            return Implementation.GetItemAtIndex(index);
        }
        public object GetItemProperty(object item, string propertyName)
        {
            return Implementation.GetItemProperty(item, propertyName);
        }
        public object GetItemPropertyAtIndex(int index, string valueName)
        {
            return Implementation.GetItemPropertyAtIndex(index, valueName);
        }
        public int IndexOfItem(object item)
        {
            return Implementation.IndexOfItem(item);
        }
        public int IndexOfKey(object[] key)
        {
            return Implementation.IndexOfKey(key);
        }
        public bool IsPlaceholderItem(int index)
        {
            return Implementation.IsPlaceholderItem(index);
        }
        /// <summary>
        /// These notifications pass the index and items through unchanged, and the implementation
        /// decides how to react.
        /// </summary>
        public void NotifyClearItems()
        {
            Implementation.NotifyClearItems();
        }
        public void NotifyInsertItem(int index, object newItem)
        {
            Implementation.NotifyInsertItem(index, newItem);
        }
        public void NotifyRemoveItem(int index, object oldItem)
        {
            Implementation.NotifyRemoveItem(index, oldItem);
        }
        public void NotifySetItem(int index, object oldItem, object newItem)
        {
            Implementation.NotifySetItem(index, oldItem, newItem);
        }
        public void QueueAutoRefresh()
        {
            Implementation.QueueAutoRefresh();
        }
        public void Refresh()
        {
            Implementation.Refresh();
        }
        /// <summary>
        /// Adapts the implementation's event signature. The implementation's sender is dropped so
        /// that subscribers receive this wrapper instead.
        /// </summary>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e);
        }
        /// <summary>
        /// Subclasses can override this to react before raising or instead of raising. The handler
        /// is copied to a local so that a removal between the null check and the call cannot leave
        /// it null.
        /// </summary>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            var handler = this._propertyChanged;
            if (null != handler)
            {
                handler(this, e);
            }
        }
        /// <summary>
        /// Event that indicates a property value of the object has changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Subscribes to the implementation only on the change from no handlers to some. For
            // example, the first add finds h null and hooks the relay. A second add finds h
            // already set and does not hook it again, so each implementation event is relayed once
            // and fans out to both handlers.
            add
            {
                var h = _propertyChanged;
                this._propertyChanged += value;
                if (null != this._propertyChanged && null == h)
                {
                    Implementation.PropertyChanged += OnPropertyChanged;
                }
                Implementation.OnEventChanged("PropertyChanged");
            }
            // Unhooks the relay only when the last handler goes away. Removing a handler that was
            // never added leaves the field unchanged and unhooks nothing. OnEventChanged is called
            // on every add and remove, whether or not the relay changed.
            remove
            {
                var h = _propertyChanged;
                this._propertyChanged -= value;
                if (null == this._propertyChanged && null != h)
                {
                    Implementation.PropertyChanged -= OnPropertyChanged;
                }
                Implementation.OnEventChanged("PropertyChanged");
            }
        }
        /// <summary>
        /// Same relay pattern as PropertyChanged, applied to schema changes.
        /// </summary>
        private void OnSchemaChanged(object sender, DataSourceSchemaChangedEventArgs args)
        {
            OnSchemaChanged(args);
        }
        protected virtual void OnSchemaChanged(DataSourceSchemaChangedEventArgs e)
        {
            var handler = this._schemaChanged;
            if (null != handler)
            {
                handler(this, e);
            }
        }
        /// <summary>
        /// Event that indicates the schema of the data source has changed.
        /// </summary>
        public event DataSourceSchemaChangedHandler SchemaChanged
        {
            // Hooks the implementation's SchemaChanged only when the first handler is added here.
            add
            {
                var h = _schemaChanged;
                this._schemaChanged += value;
                if (null != this._schemaChanged && null == h)
                {
                    Implementation.SchemaChanged += OnSchemaChanged;
                }
                Implementation.OnEventChanged("SchemaChanged");
            }
            // Unhooks the implementation's SchemaChanged only when the last handler is removed.
            remove
            {
                var h = _schemaChanged;
                this._schemaChanged -= value;
                if (null == this._schemaChanged && null != h)
                {
                    Implementation.SchemaChanged -= OnSchemaChanged;
                }
                Implementation.OnEventChanged("SchemaChanged");
            }
        }
        /// <summary>
        /// Same relay pattern, applied to expansion changes in hierarchical sources.
        /// </summary>
        private void OnRowExpansionChanged(object sender, DataSourceRowExpansionChangedEventArgs args)
        {
            OnRowExpansionChanged(args);
        }
        protected virtual void OnRowExpansionChanged(DataSourceRowExpansionChangedEventArgs e)
        {
            var handler = this._rowExpansionChanged;
            if (null != handler)
            {
                handler(this, e);
            }
        }
        /// <summary>
        /// Event that indicates a row in a hierarchical data source has been expanded or collapsed.
        /// </summary>
        public event DataSourceRowExpansionChangedHandler RowExpansionChanged
        {
            // Hooks the implementation's event on the first handler, as above.
            add
            {
                var h = _rowExpansionChanged;
                this._rowExpansionChanged += value;
                if (null != this._rowExpansionChanged && null == h)
                {
                    Implementation.RowExpansionChanged += OnRowExpansionChanged;
                }
                Implementation.OnEventChanged("RowExpansionChanged");
            }
            // Unhooks the implementation's event on the last handler, as above.
            remove
            {
                var h = _rowExpansionChanged;
                this._rowExpansionChanged -= value;
                if (null == this._rowExpansionChanged && null != h)
                {
                    Implementation.RowExpansionChanged -= OnRowExpansionChanged;
                }
                Implementation.OnEventChanged("RowExpansionChanged");
            }
        }
        /// <summary>
        /// When overridden in a derived class, returns an indication of whether the data source supports sorting without having to resort to linking through
        /// the query engine.
        /// </summary>
        protected virtual bool IsSortingSupportedOverride
        {
            // The default reports the implementation's own answer. Overriding changes what the
            // implementation reads through IExternalDataSource, not the public IsSortingSupported
            // property, which still forwards directly.
            get { return this.Implementation.IsSortingSupported; }
        }
        /// <summary>
        /// When overridden in a derived class, returns an indication of whether the data source supports grouping without having to resort to linking through
        /// the query engine.
        /// </summary>
        protected virtual bool IsGroupingSupportedOverride
        {
            get { return this.Implementation.IsGroupingSupported; }
        }
        /// <summary>
        /// When overridden in a derived class, returns an indication of whether the data source supports filtering without having to resort to linking through
        /// the query engine.
        /// </summary>
        protected virtual bool IsFilteringSupportedOverride
        {
            get { return this.Implementation.IsFilteringSupported; }
        }
        /// <summary>
        /// These explicit implementations route interface reads to the protected virtual
        /// properties, so a subclass override is what the implementation sees.
        /// </summary>
        bool IExternalDataSource.IsSortingSupportedOverride
        {
            get { return this.IsSortingSupportedOverride; }
        }

        bool IExternalDataSource.IsFilteringSupportedOverride
        {
            get { return this.IsFilteringSupportedOverride; }
        }

        bool IExternalDataSource.IsGroupingSupportedOverride
        {
            get { return this.IsGroupingSupportedOverride; }
        }
        public bool IncludeSummaryRowsInSection { get { return this.Implementation.IncludeSummaryRowsInSection; } set { this.Implementation.IncludeSummaryRowsInSection = value; } }
        public bool IsSectionSummaryRowsAtBottom { get { return this.Implementation.IsSectionSummaryRowsAtBottom; } set { this.Implementation.IsSectionSummaryRowsAtBottom = value; } }
        /// <summary>
        /// Row type, level, expansion, and sticky or pinned row queries all forward the index
        /// exactly as the caller passes it, with no translation here.
        /// </summary>
        public DataSourceRowType GetRowType(int rowIndex)
        {
            return this.Implementation.GetRowType(rowIndex);
        }
        public string GetMainValuePath(DataSourceRowType rowType)
        {
            return this.Implementation.GetMainValuePath(rowType);
        }
        public int[] GetStickyRows()
        {
            return this.Implementation.GetStickyRows();
        }
        public int[] GetStickyRowsInRange(int firstRowIndex, int lastRowIndex)
        {
            return this.Implementation.GetStickyRowsInRange(firstRowIndex, lastRowIndex);
        }
        public bool IsRowSpanning(DataSourceRowType rowType)
        {
            return this.Implementation.IsRowSpanning(rowType);
        }
        public int GetStickyRowPriority(int row)
        {
            return this.Implementation.GetStickyRowPriority(row);
        }
        public bool IsExclusivelySticky(int row)
        {
            return this.Implementation.IsExclusivelySticky(row);
        }
        /// <summary>
        /// Pinning is by primary key values, not by row index, and the key array is passed through
        /// unchanged.
        /// </summary>
        public void PinRow(object[] key)
        {
           this.Implementation.PinRow(key);
        }
        public void UnpinRow(object[] key)
        {
            this.Implementation.UnpinRow(key);
        }
        public void ClearPinnedRows()
        {
            this.Implementation.ClearPinnedRows();
        }
        public bool IsRowPinned(int row)
        {
            return this.Implementation.IsRowPinned(row);
        }
        public DataSourceSchemaPropertyType ResolveSchemaPropertyType(string propertyPath)
        {
            return this.Implementation.ResolveSchemaPropertyType(propertyPath);
        }
        public void SetIsRowExpandedAtIndex(int rowIndex, bool isExpanded)
        {
            this.Implementation.SetIsRowExpandedAtIndex(rowIndex, isExpanded);
        }
        public bool GetIsRowExpandedAtIndex(int rowIndex)
        {
            return this.Implementation.GetIsRowExpandedAtIndex(rowIndex);
        }
        public int GetRowLevel(int rowIndex)
        {
            return this.Implementation.GetRowLevel(rowIndex);
        }
        public int GetRootSummaryRowCount()
        {
            return this.Implementation.GetRootSummaryRowCount();
        }

        public ISummaryResult[] GetRootSummaryResults()
        {
            return this.Implementation.GetRootSummaryResults();
        }

        public ISummaryResult[][] GetSectionSummaryResults(int sectionIndex)
        {
            return this.Implementation.GetSectionSummaryResults(sectionIndex);
        }
        /// <summary>
        /// The base returns null. Subclasses that support copying, such as LocalDataSource,
        /// override it.
        /// </summary>
        public virtual IDataSource Clone() { return null;  }
    }
}
