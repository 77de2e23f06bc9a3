// Stand-in: the local data provider: it reads an in-memory list of items, takes its schema from the items' public
// properties (and their data-intent attributes), reads values by (dotted) property path, and passes list changes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using Infragistics.Core.Controls.DataSource;

namespace Infragistics.Controls.DataSource.Implementation
{
    internal class DataSourceLocalDataProvider : IDataSourceLocalDataProvider
    {
        private IEnumerable _itemsSource;
        private IList _items = new object[0];
        private IDataSourceSchema _schema;

        public DataSourceLocalDataProvider()
        {
            this.SortDescriptions = new SortDescriptionCollection();
            this.GroupDescriptions = new SortDescriptionCollection();
            this.SummaryDescriptions = new SummaryDescriptionCollection();
            this.FilterExpressions = new FilterExpressionCollection();
        }

        public event DataSourceDataProviderSchemaChangedHandler SchemaChanged;

        public IEnumerable ItemsSource
        {
            get { return _itemsSource; }
            set
            {
                if (_itemsSource is INotifyCollectionChanged oldNotifier)
                    oldNotifier.CollectionChanged -= this.OnItemsChanged;
                _itemsSource = value;
                if (_itemsSource is INotifyCollectionChanged newNotifier)
                    newNotifier.CollectionChanged += this.OnItemsChanged;
                this.Refresh();
            }
        }

        public IDataSourceSchema ActualSchema { get { return _schema; } }
        public int ActualCount { get { return _items.Count; } }
        public object GetItemAtIndex(int index) { return _items[index]; }
        public IDataSourceExecutionContext ExecutionContext { get; set; }
        public IDataSourceDataProviderUpdateNotifier UpdateNotifier { get; set; }
        public bool DeferAutoRefresh { get; set; }
        public bool IsSortingSupported { get { return false; } }
        public bool IsGroupingSupported { get { return false; } }
        public bool IsFilteringSupported { get { return false; } }
        public SortDescriptionCollection SortDescriptions { get; private set; }
        public SortDescriptionCollection GroupDescriptions { get; private set; }
        public SummaryDescriptionCollection SummaryDescriptions { get; private set; }
        public DataSourceSummaryScope SummaryScope { get; set; }
        public FilterExpressionCollection FilterExpressions { get; private set; }
        public string[] PropertiesRequested { get; set; }
        public bool NotifyUsingSourceIndexes { get { return true; } }
        public bool IsItemIndexLookupSupported { get { return true; } }
        public bool IsKeyIndexLookupSupported { get { return false; } }

        public int IndexOfItem(object item) { return _items.IndexOf(item); }
        public int IndexOfKey(object[] key) { return -1; }

        /// <summary>The value at the property path ("Price" or "Address.City") of the item; null where a step is missing.</summary>
        public object GetItemValue(object item, string valueName)
        {
            if (item == null || string.IsNullOrEmpty(valueName))
                return null;
            object current = item;
            foreach (var step in valueName.Split('.'))
            {
                if (current == null)
                    return null;
                if (current is IDictionary dict)
                {
                    current = dict.Contains(step) ? dict[step] : null;
                    continue;
                }
                var property = current.GetType().GetProperty(step, BindingFlags.Public | BindingFlags.Instance);
                if (property == null || property.GetIndexParameters().Length > 0)
                    return null;
                current = property.GetValue(current);
            }
            return current;
        }

        public DataSourceSchemaPropertyType ResolveSchemaPropertyType(string propertyPath)
        {
            var first = _items.Cast<object>().FirstOrDefault(i => i != null);
            if (first == null)
                return DataSourceSchemaPropertyType.ObjectValue;
            Type type = first.GetType();
            foreach (var step in propertyPath.Split('.'))
            {
                var property = type.GetProperty(step, BindingFlags.Public | BindingFlags.Instance);
                if (property == null)
                    return DataSourceSchemaPropertyType.ObjectValue;
                type = property.PropertyType;
            }
            return TypeOf(type);
        }

        public void QueueAutoRefresh()
        {
            if (this.DeferAutoRefresh)
                return;
            if (this.ExecutionContext != null)
                this.ExecutionContext.EnqueueAction(this.Refresh);
            else
                this.Refresh();
        }

        public void FlushAutoRefresh() { this.Refresh(); }

        /// <summary>Reads the items again and, when their shape changed, the schema.</summary>
        public void Refresh()
        {
            _items = _itemsSource == null ? new object[0] : _itemsSource as IList ?? _itemsSource.Cast<object>().ToList();
            var schema = BuildSchema(_items, _itemsSource);
            bool changed = !SameSchema(_schema, schema);
            _schema = schema;
            if (changed)
                this.SchemaChanged?.Invoke(this, new DataSourceDataProviderSchemaChangedEventArgs());
        }

        public void NotifySetItem(int index, object oldItem, object newItem) { this.UpdateNotifier?.NotifySetItem(index, oldItem, newItem); }
        public void NotifyClearItems() { this.UpdateNotifier?.NotifyClearItems(); }
        public void NotifyInsertItem(int index, object newItem) { this.UpdateNotifier?.NotifyInsertItem(index, newItem); }
        public void NotifyRemoveItem(int index, object oldItem) { this.UpdateNotifier?.NotifyRemoveItem(index, oldItem); }

        private void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (!(_itemsSource is IList))
                _items = _itemsSource.Cast<object>().ToList();
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    if (_schema == null)
                        this.Refresh();
                    for (int i = 0; i < e.NewItems.Count; i++)
                        this.NotifyInsertItem(e.NewStartingIndex + i, e.NewItems[i]);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    for (int i = 0; i < e.OldItems.Count; i++)
                        this.NotifyRemoveItem(e.OldStartingIndex, e.OldItems[i]);
                    break;
                case NotifyCollectionChangedAction.Replace:
                    for (int i = 0; i < e.NewItems.Count; i++)
                        this.NotifySetItem(e.NewStartingIndex + i, e.OldItems[i], e.NewItems[i]);
                    break;
                default:
                    this.Refresh();
                    this.NotifyClearItems();
                    break;
            }
        }

        /// <summary>The properties of the items (of the first one, else of the collection's element type).</summary>
        private static IDataSourceSchema BuildSchema(IList items, IEnumerable source)
        {
            var first = items.Cast<object>().FirstOrDefault(i => i != null);
            var itemType = first != null ? first.GetType() : source == null ? null : source.GetType().GetInterfaces().Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>)).Select(i => i.GetGenericArguments()[0]).FirstOrDefault(t => t != typeof(object));
            if (itemType == null)
                return null;
            var properties = itemType.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0).ToArray();
            return new LocalSchema
            {
                PropertyNames = properties.Select(p => p.Name).ToArray(),
                PropertyTypes = properties.Select(p => TypeOf(p.PropertyType)).ToArray(),
                PropertyDataIntents = properties.Select(p => p.GetCustomAttributes(true).OfType<IDataIntentAttribute>().Select(a => a.Intent).ToArray()).ToArray(),
                PrimaryKey = new string[0]
            };
        }

        private static DataSourceSchemaPropertyType TypeOf(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string)) return DataSourceSchemaPropertyType.StringValue;
            if (type == typeof(int)) return DataSourceSchemaPropertyType.IntValue;
            if (type == typeof(bool)) return DataSourceSchemaPropertyType.BooleanValue;
            if (type == typeof(long)) return DataSourceSchemaPropertyType.LongValue;
            if (type == typeof(short)) return DataSourceSchemaPropertyType.ShortValue;
            if (type == typeof(double)) return DataSourceSchemaPropertyType.DoubleValue;
            if (type == typeof(decimal)) return DataSourceSchemaPropertyType.DecimalValue;
            if (type == typeof(float)) return DataSourceSchemaPropertyType.SingleValue;
            if (type == typeof(DateTime)) return DataSourceSchemaPropertyType.DateTimeValue;
            if (type == typeof(DateTimeOffset)) return DataSourceSchemaPropertyType.DateTimeOffsetValue;
            if (type == typeof(byte)) return DataSourceSchemaPropertyType.ByteValue;
            return DataSourceSchemaPropertyType.ObjectValue;
        }

        private static bool SameSchema(IDataSourceSchema a, IDataSourceSchema b)
        {
            if (a == null || b == null)
                return a == b;
            return a.PropertyNames.SequenceEqual(b.PropertyNames) && a.PropertyTypes.SequenceEqual(b.PropertyTypes);
        }

        private sealed class LocalSchema : IDataSourceSchema
        {
            public string[] PrimaryKey { get; set; }
            public string[] PropertyNames { get; set; }
            public DataSourceSchemaPropertyType[] PropertyTypes { get; set; }
            public string[][] PropertyDataIntents { get; set; }
        }
    }
}
