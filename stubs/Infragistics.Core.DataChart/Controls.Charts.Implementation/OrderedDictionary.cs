// Stand-in: the engine's insertion-ordered dictionary: its keys are read by position as well as looked up.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class OrderedDictionary<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>>
    {
        private readonly List<TKey> _keys = new List<TKey>();
        private readonly Dictionary<TKey, TValue> _values = new Dictionary<TKey, TValue>();

        public int Count { get { return _keys.Count; } }

        /// <summary>The key at a position (in the order added).</summary>
        public TKey this[int index] { get { return _keys[index]; } }

        public TValue this[TKey key] { get { return _values[key]; } set { if (!_values.ContainsKey(key)) _keys.Add(key); _values[key] = value; } }

        public void Add(TKey key, TValue value)
        {
            _values.Add(key, value);
            _keys.Add(key);
        }

        public bool ContainsKey(TKey key) { return _values.ContainsKey(key); }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            foreach (var key in _keys)
                yield return new KeyValuePair<TKey, TValue>(key, _values[key]);
        }

        IEnumerator IEnumerable.GetEnumerator() { return this.GetEnumerator(); }
    }
}
