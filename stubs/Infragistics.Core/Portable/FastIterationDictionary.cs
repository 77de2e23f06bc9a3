// Stand-in: a dictionary that also keeps its keys and values in parallel lists for index-based scans;
// a removed entry stays in the lists, marked in RemovedList, and its slot is reused by the next add.
using System.Collections.Generic;

namespace Infragistics.Portable
{
    internal class FastIterationDictionary<TKey, TValue>
    {
        private readonly Dictionary<TKey, int> _index;
        private readonly Stack<int> _free = new Stack<int>();

        public FastIterationDictionary(IEqualityComparer<TKey> comparer)
        {
            _index = new Dictionary<TKey, int>(comparer ?? EqualityComparer<TKey>.Default);
            this.KeyList = new List<TKey>();
            this.ValueList = new List<TValue>();
            this.RemovedList = new List<bool>();
        }

        public List<TKey> KeyList { get; private set; }
        public List<TValue> ValueList { get; private set; }
        public List<bool> RemovedList { get; private set; }
        public int Count { get { return _index.Count; } }

        public TValue this[TKey key]
        {
            get { return this.ValueList[_index[key]]; }
            set
            {
                int i;
                if (_index.TryGetValue(key, out i))
                    this.ValueList[i] = value;
                else
                    this.Add(key, value);
            }
        }

        public bool ContainsKey(TKey key) { return _index.ContainsKey(key); }

        public void Add(TKey key, TValue value)
        {
            if (_index.ContainsKey(key))
                throw new System.ArgumentException("An item with the same key has already been added.");
            int i;
            if (_free.Count > 0)
            {
                i = _free.Pop();
                this.KeyList[i] = key;
                this.ValueList[i] = value;
                this.RemovedList[i] = false;
            }
            else
            {
                i = this.KeyList.Count;
                this.KeyList.Add(key);
                this.ValueList.Add(value);
                this.RemovedList.Add(false);
            }
            _index[key] = i;
        }

        public bool Remove(TKey key)
        {
            int i;
            if (!_index.TryGetValue(key, out i))
                return false;
            _index.Remove(key);
            this.KeyList[i] = default(TKey);
            this.ValueList[i] = default(TValue);
            this.RemovedList[i] = true;
            _free.Push(i);
            return true;
        }

        public void Clear()
        {
            _index.Clear();
            _free.Clear();
            this.KeyList.Clear();
            this.ValueList.Clear();
            this.RemovedList.Clear();
        }
    }
}
