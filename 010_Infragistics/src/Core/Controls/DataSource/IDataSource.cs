using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// Provides an encapsulation of data.
    /// </summary>
    [DontHide, TSWidget]
    public interface IDataSource : ISupportsDataChangeNotifications, IDataSourceSupportsIndexedAccess, IDataSourceSupportsCount
    {
        /// <summary>
        /// Occurs when the schema of the data source changes.
        /// </summary>
        event DataSourceSchemaChangedHandler SchemaChanged;

        /// <summary>
        /// Occurs when the expansion state of a row changes.
        /// </summary>
        event DataSourceRowExpansionChangedHandler RowExpansionChanged;

        /// <summary>
        /// Gets whether the item at the specified index is a placeholder.
        /// </summary>
        bool IsPlaceholderItem(int index);

        /// <summary>
        /// Gets the value of the named property of the item at the specified index.
        /// </summary>
        object GetItemPropertyAtIndex(int index, string valueName);

        /// <summary>
        /// Gets the value of the named property of the specified item.
        /// </summary>
        object GetItemProperty(object item, string propertyName);

        /// <summary>
        /// Gets or sets the notifier for updates from the data source.
        /// </summary>
        IDataSourceUpdateNotifier UpdateNotifier { get; set; }

        /// <summary>
        /// Gets the execution context of the data source.
        /// </summary>
        IDataSourceExecutionContext ExecutionContext { get; }

        /// <summary>
        /// Gets the schema in use by the data source.
        /// </summary>
        IDataSourceSchema ActualSchema { get; }

        /// <summary>
        /// Gets or sets the first visible index requested.
        /// </summary>
        int FirstVisibleIndexRequested { get; set; }

        /// <summary>
        /// Gets or sets the last visible index requested.
        /// </summary>
        int LastVisibleIndexRequested { get; set; }

        /// <summary>
        /// Gets whether the data source is virtual.
        /// </summary>
        bool IsVirtual { get; }

        /// <summary>
        /// Gets whether sorting is supported.
        /// </summary>
        bool IsSortingSupported { get; }

        /// <summary>
        /// Gets the sort descriptions.
        /// </summary>
        SortDescriptionCollection SortDescriptions { get; }

        /// <summary>
        /// Gets the group descriptions.
        /// </summary>
        SortDescriptionCollection GroupDescriptions { get; }

        /// <summary>
        /// Gets the summary descriptions.
        /// </summary>
        SummaryDescriptionCollection SummaryDescriptions { get; }

        /// <summary>
        /// Gets or sets the scope of the summaries.
        /// </summary>
        DataSourceSummaryScope SummaryScope { get; set; }

        /// <summary>
        /// Gets whether filtering is supported.
        /// </summary>
        bool IsFilteringSupported { get; }

        /// <summary>
        /// Gets whether notifications use source indexes.
        /// </summary>
        bool NotifyUsingSourceIndexes { get; }

        /// <summary>
        /// Gets the filter expressions.
        /// </summary>
        FilterExpressionCollection FilterExpressions { get; }

        /// <summary>
        /// Queues an automatic refresh.
        /// </summary>
        void QueueAutoRefresh();

        /// <summary>
        /// Gets or sets whether automatic refreshes are deferred.
        /// </summary>
        bool DeferAutoRefresh { get; set; }

        /// <summary>
        /// Performs any pending automatic refresh.
        /// </summary>
        void FlushAutoRefresh();

        /// <summary>
        /// Refreshes the data source.
        /// </summary>
        void Refresh();

        /// <summary>
        /// Gets or sets the primary key.
        /// </summary>
        string[] PrimaryKey { get; set; }

        /// <summary>
        /// Gets the primary key in use.
        /// </summary>
        string[] ActualPrimaryKey { get; }

        /// <summary>
        /// Gets or sets the properties requested.
        /// </summary>
        string[] PropertiesRequested { get; set; }

        /// <summary>
        /// Gets the index of the specified item.
        /// </summary>
        int IndexOfItem(object item);

        /// <summary>
        /// Gets the index of the item with the specified key.
        /// </summary>
        int IndexOfKey(object[] key);

        /// <summary>
        /// Gets whether looking up the index of an item is supported.
        /// </summary>
        bool IsItemIndexLookupSupported { get; }

        /// <summary>
        /// Gets whether looking up the index of a key is supported.
        /// </summary>
        bool IsKeyIndexLookupSupported { get; }

        /// <summary>
        /// Gets whether grouping is supported.
        /// </summary>
        bool IsGroupingSupported { get; }

        /// <summary>
        /// Gets or sets how section headers are displayed.
        /// </summary>
        DataSourceSectionHeaderDisplayMode SectionHeaderDisplayMode { get; set; }

        /// <summary>
        /// Gets or sets whether sections can be collapsed.
        /// </summary>
        bool IsSectionCollapsable { get; set; }

        /// <summary>
        /// Gets or sets whether sections are expanded by default.
        /// </summary>
        bool IsSectionExpandedDefault { get; set; }

        /// <summary>
        /// Gets or sets whether summary rows are included in sections.
        /// </summary>
        bool IncludeSummaryRowsInSection { get; set; }

        /// <summary>
        /// Gets or sets whether section summary rows are at the bottom.
        /// </summary>
        bool IsSectionSummaryRowsAtBottom { get; set; }

        /// <summary>
        /// Gets or sets whether the section header is a normal row.
        /// </summary>
        bool IsSectionHeaderNormalRow { get; set; }

        /// <summary>
        /// Gets or sets whether section content is visible.
        /// </summary>
        bool IsSectionContentVisible { get; set; }

        /// <summary>
        /// Gets the type of the row at the specified index.
        /// </summary>
        DataSourceRowType GetRowType(int rowIndex);

        /// <summary>
        /// Gets the main value path for the specified row type.
        /// </summary>
        string GetMainValuePath(DataSourceRowType rowType);

        /// <summary>
        /// Gets the sticky rows.
        /// </summary>
        [JsonAPISuppressWidgetMember]
        int[] GetStickyRows();

        /// <summary>
        /// Gets the sticky rows in the specified range.
        /// </summary>
        int[] GetStickyRowsInRange(int firstRowIndex, int lastRowIndex);

        /// <summary>
        /// Gets the sticky priority of the specified row.
        /// </summary>
        int GetStickyRowPriority(int row);

        /// <summary>
        /// Gets whether the specified row is exclusively sticky.
        /// </summary>
        bool IsExclusivelySticky(int row);

        /// <summary>
        /// Gets whether rows of the specified type span.
        /// </summary>
        bool IsRowSpanning(DataSourceRowType rowType);

        /// <summary>
        /// Pins the row with the specified key.
        /// </summary>
        void PinRow(object[] key);

        /// <summary>
        /// Unpins the row with the specified key.
        /// </summary>
        void UnpinRow(object[] key);

        /// <summary>
        /// Unpins all rows.
        /// </summary>
        void ClearPinnedRows();

        /// <summary>
        /// Gets whether the specified row is pinned.
        /// </summary>
        bool IsRowPinned(int row);

        /// <summary>
        /// Gets or sets whether section headers are emitted.
        /// </summary>
        bool ShouldEmitSectionHeaders { get; set; }

        /// <summary>
        /// Gets or sets whether section footers are emitted.
        /// </summary>
        bool ShouldEmitSectionFooters { get; set; }

        /// <summary>
        /// Gets or sets whether shifted rows are emitted.
        /// </summary>
        bool ShouldEmitShiftedRows { get; set; }

        /// <summary>
        /// Resolves the schema type of the specified property path.
        /// </summary>
        DataSourceSchemaPropertyType ResolveSchemaPropertyType(string propertyPath);

        /// <summary>
        /// Sets the expansion state of the row at the specified index.
        /// </summary>
        void SetIsRowExpandedAtIndex(int rowIndex, bool isExpanded);

        /// <summary>
        /// Gets the expansion state of the row at the specified index.
        /// </summary>
        bool GetIsRowExpandedAtIndex(int rowIndex);

        /// <summary>
        /// Gets the level of the row at the specified index.
        /// </summary>
        int GetRowLevel(int rowIndex);

        /// <summary>
        /// Gets the number of root summary rows.
        /// </summary>
        int GetRootSummaryRowCount();

        /// <summary>
        /// Gets the root summary results.
        /// </summary>
        ISummaryResult[] GetRootSummaryResults();

        /// <summary>
        /// Gets the summary results of the specified section.
        /// </summary>
        ISummaryResult[][] GetSectionSummaryResults(int sectionIndex);

        /// <summary>
        /// Creates a copy of the data source.
        /// </summary>
        IDataSource Clone();
    }
}
