using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// Provides an interface that allows custom datasource providers to be implemented.
    /// </summary>
    [DontHide, TSWidget]
    public interface IDataSourceDataProvider : ISupportsDataChangeNotifications, IDataSourceSupportsCount
    {
        /// <summary>
        /// Gets the value of the named property of the specified item.
        /// </summary>
        object GetItemValue(object item, string valueName);

        /// <summary>
        /// Occurs when the schema of the provider changes.
        /// </summary>
        event DataSourceDataProviderSchemaChangedHandler SchemaChanged;

        /// <summary>
        /// Gets the schema in use by the provider.
        /// </summary>
        IDataSourceSchema ActualSchema { get; }

        /// <summary>
        /// Gets or sets the execution context.
        /// </summary>
        IDataSourceExecutionContext ExecutionContext { get; set; }

        /// <summary>
        /// Gets or sets the notifier for updates from the provider.
        /// </summary>
        IDataSourceDataProviderUpdateNotifier UpdateNotifier { get; set; }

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
        /// Refreshes the provider.
        /// </summary>
        void Refresh();

        /// <summary>
        /// Gets whether sorting is supported.
        /// </summary>
        bool IsSortingSupported { get; }

        /// <summary>
        /// Gets whether grouping is supported.
        /// </summary>
        bool IsGroupingSupported { get; }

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
        /// Gets the filter expressions.
        /// </summary>
        FilterExpressionCollection FilterExpressions { get; }

        /// <summary>
        /// Gets or sets the properties requested.
        /// </summary>
        string[] PropertiesRequested { get; set; }

        /// <summary>
        /// Gets whether notifications use source indexes.
        /// </summary>
        bool NotifyUsingSourceIndexes { get; }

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
        /// Resolves the schema type of the specified property path.
        /// </summary>
        DataSourceSchemaPropertyType ResolveSchemaPropertyType(string propertyPath);
    }
}
