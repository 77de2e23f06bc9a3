// Stand-in: the engine's fast item source: the items of an items source, read once into typed value columns per
// property path that series and axes register, and kept in step with the source's collection changes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Infragistics.Core.FastData;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class FastItemsSource : IFastItemsSource
    {
        private IEnumerable _itemsSource;
        private List<object> _items = new List<object>();
        private readonly Dictionary<string, IFastItemColumnInternal> _columns = new Dictionary<string, IFastItemColumnInternal>();
        private readonly Dictionary<string, int> _references = new Dictionary<string, int>();

        public event EventHandler<FastItemsSourceEventArgs> Event;

        public IEnumerable ItemsSource
        {
            get { return _itemsSource; }
            set
            {
                if (_itemsSource is INotifyCollectionChanged oldNotifier)
                    oldNotifier.CollectionChanged -= this.OnCollectionChanged;
                _itemsSource = value;
                if (_itemsSource is INotifyCollectionChanged newNotifier)
                    newNotifier.CollectionChanged += this.OnCollectionChanged;
                this.Reload();
                this.Raise(FastItemsSourceEventAction.Reset, 0, _items.Count, null);
            }
        }

        public object this[int i] { get { return _items[i]; } }
        public int Count { get { return _items.Count; } }
        public object GetItem(int index) { return index >= 0 && index < _items.Count ? _items[index] : null; }
        public int IndexOf(object item) { return _items.IndexOf(item); }
        public IList ContentsAsIList() { return _items; }

        public IFastItemColumn<double> RegisterColumn(string propertyName) { return this.Register(propertyName, v => ToDouble(v), "double"); }
        public IFastItemColumn<int> RegisterColumnInt(string propertyName) { return this.Register(propertyName, v => v == null ? 0 : Convert.ToInt32(v, CultureInfo.InvariantCulture), "int"); }
        public IFastItemColumn<object> RegisterColumnObject(string propertyName) { return this.Register(propertyName, v => v, "object"); }
        public IFastItemColumn<DateTime> RegisterColumnDateTime(string propertyName) { return this.Register(propertyName, v => ToDateTime(v), "date"); }

        public void DeregisterColumn(IFastItemColumnPropertyName column)
        {
            if (column == null)
                return;
            foreach (var kv in _columns.Where(c => ReferenceEquals(c.Value, column)).ToList())
            {
                if (--_references[kv.Key] <= 0)
                {
                    _columns.Remove(kv.Key);
                    _references.Remove(kv.Key);
                }
            }
        }

        public void HandleCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    _items.InsertRange(e.NewStartingIndex, e.NewItems.Cast<object>());
                    foreach (var c in _columns.Values) c.InsertRange(e.NewStartingIndex, e.NewItems.Count);
                    this.Raise(FastItemsSourceEventAction.Insert, e.NewStartingIndex, e.NewItems.Count, null);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    _items.RemoveRange(e.OldStartingIndex, e.OldItems.Count);
                    foreach (var c in _columns.Values) c.RemoveRange(e.OldStartingIndex, e.OldItems.Count);
                    this.Raise(FastItemsSourceEventAction.Remove, e.OldStartingIndex, e.OldItems.Count, null);
                    break;
                case NotifyCollectionChangedAction.Replace:
                    for (int i = 0; i < e.NewItems.Count; i++)
                        _items[e.NewStartingIndex + i] = e.NewItems[i];
                    foreach (var c in _columns.Values) c.ReplaceRange(e.NewStartingIndex, e.NewItems.Count);
                    this.Raise(FastItemsSourceEventAction.Replace, e.NewStartingIndex, e.NewItems.Count, null);
                    break;
                default:
                    this.Reload();
                    this.Raise(FastItemsSourceEventAction.Reset, 0, _items.Count, null);
                    break;
            }
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) { this.HandleCollectionChanged(e); }

        private void Reload()
        {
            _items = _itemsSource == null ? new List<object>() : _itemsSource.Cast<object>().ToList();
            foreach (var c in _columns.Values) c.Reset();
        }

        private void Raise(FastItemsSourceEventAction action, int position, int count, string propertyName)
        {
            this.Event?.Invoke(this, new FastItemsSourceEventArgs { Action = action, Position = position, Count = count, PropertyName = propertyName });
        }

        private IFastItemColumn<T> Register<T>(string propertyName, Func<object, T> convert, string kind)
        {
            if (propertyName == null)
                return null;
            var key = kind + ":" + propertyName;
            IFastItemColumnInternal column;
            if (!_columns.TryGetValue(key, out column))
            {
                _columns[key] = column = typeof(T) == typeof(DateTime) ? (IFastItemColumnInternal)new FastItemDateTimeColumn(this, propertyName, (Func<object, DateTime>)(object)convert) : new FastItemColumn<T>(this, propertyName, convert);
                _references[key] = 0;
            }
            _references[key]++;
            return (IFastItemColumn<T>)column;
        }

        /// <summary>The value at a dotted property path of an item (or the item itself for an empty path).</summary>
        internal static object ReadPath(object item, string path)
        {
            object current = item;
            if (string.IsNullOrEmpty(path))
                return current;
            foreach (var step in path.Split('.'))
            {
                if (current == null)
                    return null;
                if (current is IDictionary dict)
                {
                    current = dict.Contains(step) ? dict[step] : null;
                    continue;
                }
                var property = current.GetType().GetProperty(step, BindingFlags.Public | BindingFlags.Instance);
                current = property == null ? null : property.GetValue(current);
            }
            return current;
        }

        internal static double ToDouble(object value)
        {
            if (value == null)
                return double.NaN;
            if (value is DateTime d)
                return d.Ticks;
            if (value is IConvertible)
            {
                try { return Convert.ToDouble(value, CultureInfo.InvariantCulture); }
                catch (FormatException) { return double.NaN; }
            }
            return double.NaN;
        }

        internal static DateTime ToDateTime(object value)
        {
            if (value is DateTime d)
                return d;
            if (value is DateTimeOffset o)
                return o.DateTime;
            if (value is string s && DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return d;
            return DateTime.MinValue;
        }

        /// <summary>The values of one property path over all items, converted to T.</summary>
        internal class FastItemColumn<T> : IFastItemColumn<T>, IFastItemColumnInternal
        {
            private readonly FastItemsSource _source;
            private readonly Func<object, T> _convert;
            private List<T> _values = new List<T>();

            public FastItemColumn(FastItemsSource source, string propertyName, Func<object, T> convert)
            {
                _source = source;
                this.PropertyName = propertyName;
                _convert = convert;
                this.Reset();
            }

            public string PropertyName { get; private set; }
            public T Minimum { get; private set; }
            public T Maximum { get; private set; }
            public bool MayContainUnknowns { get; private set; }

            public bool Reset()
            {
                _values = _source._items.Select(i => _convert(ReadPath(i, this.PropertyName))).ToList();
                this.Measure();
                return true;
            }

            public bool InsertRange(int position, int count)
            {
                _values.InsertRange(position, Enumerable.Range(position, count).Select(i => _convert(ReadPath(_source._items[i], this.PropertyName))));
                this.Measure();
                return true;
            }

            public bool RemoveRange(int position, int count)
            {
                _values.RemoveRange(position, count);
                this.Measure();
                return true;
            }

            public bool ReplaceRange(int position, int count)
            {
                for (int i = position; i < position + count; i++)
                    _values[i] = _convert(ReadPath(_source._items[i], this.PropertyName));
                this.Measure();
                return true;
            }

            private void Measure()
            {
                var comparable = _values.OfType<IComparable>().Where(v => !(v is double d && double.IsNaN(d))).ToList();
                this.MayContainUnknowns = _values.Any(v => v == null || (v is double d && double.IsNaN(d)));
                this.Minimum = comparable.Count == 0 ? default(T) : (T)comparable.Min();
                this.Maximum = comparable.Count == 0 ? default(T) : (T)comparable.Max();
                if (comparable.Count == 0 && typeof(T) == typeof(double))
                {
                    this.Minimum = (T)(object)double.NaN;
                    this.Maximum = (T)(object)double.NaN;
                }
            }

            public object GetItem(int index) { return _source.GetItem(index); }
            public T this[int index] { get { return _values[index]; } set { _values[index] = value; } }
            public int Count { get { return _values.Count; } }
            public bool IsReadOnly { get { return true; } }
            public void Add(T item) { throw new NotSupportedException(); }
            public void Clear() { throw new NotSupportedException(); }
            public bool Contains(T item) { return _values.Contains(item); }
            public void CopyTo(T[] array, int arrayIndex) { _values.CopyTo(array, arrayIndex); }
            public int IndexOf(T item) { return _values.IndexOf(item); }
            public void Insert(int index, T item) { throw new NotSupportedException(); }
            public bool Remove(T item) { throw new NotSupportedException(); }
            public void RemoveAt(int index) { throw new NotSupportedException(); }
            public IEnumerator<T> GetEnumerator() { return _values.GetEnumerator(); }
            IEnumerator IEnumerable.GetEnumerator() { return _values.GetEnumerator(); }
        }
    }

    /// <summary>A column of dates, which can tell the order of its items by date.</summary>
    internal sealed class FastItemDateTimeColumn : FastItemsSource.FastItemColumn<DateTime>
    {
        internal FastItemDateTimeColumn(FastItemsSource source, string propertyName, Func<object, DateTime> convert) : base(source, propertyName, convert) { }

        /// <summary>The item indices in ascending date order (equal dates keep their item order).</summary>
        public List<int> GetSortedIndices()
        {
            return Enumerable.Range(0, this.Count).OrderBy(i => this[i]).ToList();
        }
    }

    /// <summary>A column of label objects that the funnel chart reads and formats in place.</summary>
    internal class ObjectColumn
    {
        public ObjectColumn() { this.Values = new List<object>(); }
        public IList<object> Values { get; set; }
    }
}
