// Stand-in: a live list view that converts the items of an inner list both ways (internal engine objects <-> public wrappers).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace Infragistics.Collections
{
    internal class AdapterNotifyCollection<TPublic, TInternal> : IList<TPublic>, INotifyCollectionChanged
    {
        private readonly IList<TInternal> _inner;
        private readonly Func<TInternal, TPublic> _toPublic;
        private readonly Func<TPublic, TInternal> _toInternal;
        private NotifyCollectionChangedEventHandler _collectionChanged;

        public AdapterNotifyCollection(IList<TInternal> inner, Func<TInternal, TPublic> toPublic, Func<TPublic, TInternal> toInternal)
        {
            _inner = inner;
            _toPublic = toPublic;
            _toInternal = toInternal;
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged
        {
            add
            {
                if (_collectionChanged == null && _inner is INotifyCollectionChanged n)
                    n.CollectionChanged += this.OnInnerChanged;
                _collectionChanged += value;
            }
            remove
            {
                _collectionChanged -= value;
                if (_collectionChanged == null && _inner is INotifyCollectionChanged n)
                    n.CollectionChanged -= this.OnInnerChanged;
            }
        }

        private IList Convert(IList items)
        {
            return items == null ? null : items.Cast<object>().Select(i => (object)_toPublic((TInternal)i)).ToList();
        }

        private void OnInnerChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyCollectionChangedEventArgs args;
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    args = new NotifyCollectionChangedEventArgs(e.Action, Convert(e.NewItems), e.NewStartingIndex);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    args = new NotifyCollectionChangedEventArgs(e.Action, Convert(e.OldItems), e.OldStartingIndex);
                    break;
                case NotifyCollectionChangedAction.Replace:
                    args = new NotifyCollectionChangedEventArgs(e.Action, Convert(e.NewItems), Convert(e.OldItems), e.NewStartingIndex);
                    break;
                case NotifyCollectionChangedAction.Move:
                    args = new NotifyCollectionChangedEventArgs(e.Action, Convert(e.NewItems), e.NewStartingIndex, e.OldStartingIndex);
                    break;
                default:
                    args = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
                    break;
            }
            _collectionChanged?.Invoke(this, args);
        }

        public TPublic this[int index]
        {
            get { return _toPublic(_inner[index]); }
            set { _inner[index] = _toInternal(value); }
        }

        public int Count { get { return _inner.Count; } }
        public bool IsReadOnly { get { return _inner.IsReadOnly; } }
        public void Add(TPublic item) { _inner.Add(_toInternal(item)); }
        public void Clear() { _inner.Clear(); }
        public bool Contains(TPublic item) { return _inner.Contains(_toInternal(item)); }
        public void CopyTo(TPublic[] array, int arrayIndex)
        {
            for (int i = 0; i < _inner.Count; i++)
                array[arrayIndex + i] = this[i];
        }
        public int IndexOf(TPublic item) { return _inner.IndexOf(_toInternal(item)); }
        public void Insert(int index, TPublic item) { _inner.Insert(index, _toInternal(item)); }
        public bool Remove(TPublic item) { return _inner.Remove(_toInternal(item)); }
        public void RemoveAt(int index) { _inner.RemoveAt(index); }
        public IEnumerator<TPublic> GetEnumerator() { return _inner.Select(_toPublic).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return this.GetEnumerator(); }
    }
}
