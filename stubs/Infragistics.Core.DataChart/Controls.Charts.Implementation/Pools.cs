// Stand-in: the engine's element pools: elements are created, activated and deactivated as a view needs more or fewer of
// them, so drawing reuses them instead of making new ones each frame.
using System;
using System.Collections.Generic;
using Infragistics.Portable;

namespace Infragistics.Controls.Charts.Implementation
{
    /// <summary>Index-addressed pool: reading index i makes sure i+1 elements are active.</summary>
    internal class Pool<T> : IIndexedPool<T>
    {
        private readonly List<T> _active = new List<T>();
        private readonly List<T> _inactive = new List<T>();

        public Func<T> Create { get; set; }
        public Action<T> Activate { get; set; }
        public Action<T> Disactivate { get; set; }
        public Action<T> Destroy { get; set; }
        public List<T> Active { get { return _active; } }

        public T this[int index]
        {
            get
            {
                if (index >= _active.Count)
                    this.Count = index + 1;
                return _active[index];
            }
        }

        /// <summary>The number of active elements; lowering it deactivates the last ones, raising it activates more.</summary>
        public int Count
        {
            get { return _active.Count; }
            set
            {
                while (_active.Count > value)
                {
                    var item = _active[_active.Count - 1];
                    _active.RemoveAt(_active.Count - 1);
                    this.Disactivate?.Invoke(item);
                    _inactive.Add(item);
                }
                while (_active.Count < value)
                {
                    T item;
                    if (_inactive.Count > 0)
                    {
                        item = _inactive[_inactive.Count - 1];
                        _inactive.RemoveAt(_inactive.Count - 1);
                    }
                    else
                        item = this.Create();
                    _active.Add(item);
                    this.Activate?.Invoke(item);
                }
            }
        }

        public void Clear()
        {
            this.Count = 0;
            foreach (var item in _inactive)
                this.Destroy?.Invoke(item);
            _inactive.Clear();
        }
    }

    /// <summary>Key-addressed pool: reading a key activates an element for it; keys not read since the last clear are inactive.</summary>
    internal class HashPool<TKey, TValue> : IHashPool<TKey, TValue>
    {
        private readonly Dictionary<TKey, TValue> _active = new Dictionary<TKey, TValue>();
        private readonly List<TValue> _inactive = new List<TValue>();

        public Func<TValue> Create { get; set; }
        public Action<TValue> Activate { get; set; }
        public Action<TValue> Disactivate { get; set; }
        public Action<TValue> Destroy { get; set; }
        public IEnumerable<TKey> ActiveKeys { get { return new List<TKey>(_active.Keys); } }

        public TValue this[TKey key]
        {
            get
            {
                TValue value;
                if (!_active.TryGetValue(key, out value))
                {
                    if (_inactive.Count > 0)
                    {
                        value = _inactive[_inactive.Count - 1];
                        _inactive.RemoveAt(_inactive.Count - 1);
                    }
                    else
                        value = this.Create();
                    _active[key] = value;
                    this.Activate?.Invoke(value);
                }
                return value;
            }
        }

        public void Remove(TKey key)
        {
            TValue value;
            if (_active.TryGetValue(key, out value))
            {
                _active.Remove(key);
                this.Disactivate?.Invoke(value);
                _inactive.Add(value);
            }
        }

        public void Clear()
        {
            foreach (var key in new List<TKey>(_active.Keys))
                this.Remove(key);
        }
    }
}
