// Stand-in: the observable collection under the data source's sort/group/summary/filter collections; All is its live item list.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Infragistics.Core.Controls.DataSource
{
    public class SyncableObservableCollection<T> : IList<T>, INotifyCollectionChanged
    {
        private readonly ObservableCollection<T> _items = new ObservableCollection<T>();

        public SyncableObservableCollection()
        {
            _items.CollectionChanged += (s, e) =>
            {
                this.OnSelfChanged(e);
                this.CollectionChanged?.Invoke(this, e);
            };
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        /// <summary>The items, live.</summary>
        public IList<T> All { get { return _items; } }

        protected virtual void OnSelfChanged(NotifyCollectionChangedEventArgs e)
        {
        }

        public T this[int index] { get { return _items[index]; } set { _items[index] = value; } }
        public int Count { get { return _items.Count; } }
        public bool IsReadOnly { get { return false; } }
        public void Add(T item) { _items.Add(item); }
        public void Clear() { _items.Clear(); }
        public bool Contains(T item) { return _items.Contains(item); }
        public void CopyTo(T[] array, int arrayIndex) { _items.CopyTo(array, arrayIndex); }
        public int IndexOf(T item) { return _items.IndexOf(item); }
        public void Insert(int index, T item) { _items.Insert(index, item); }
        public bool Remove(T item) { return _items.Remove(item); }
        public void RemoveAt(int index) { _items.RemoveAt(index); }
        public IEnumerator<T> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
    }
}
