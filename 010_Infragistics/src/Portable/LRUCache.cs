/*
 * Holds key/value pairs up to a set limit and evicts the least recently used ones. A dictionary
 * maps each key to an item that also keeps its own node in a linked list, ordered from most to
 * least recently used. Reading or writing a key moves that node to the front. Whenever the count
 * passes the limit, entries are dropped from the list's tail. Both structures must change
 * together, so edits go through the indexer, Remove or Clear.
 */
using System.Collections.Generic;

namespace Infragistics.Portable
{
	internal class LRUCache<TKey, TValue>
	{
	    public LRUCache(int maxItems) : 
            this(maxItems, null)
	    {
	    }
        public LRUCache(int maxItems, IEqualityComparer<TKey> comparer)
        {
            this._usedOrder = new LinkedList<LRUCacheItem<TKey, TValue>>();
            this._cache = new FastIterationDictionary<TKey, LRUCacheItem<TKey, TValue>>(comparer);
            this._maxItems = maxItems;
        }

		public int MaxItems
		{
			get
			{
				return this._maxItems;
			}
			set
			{
				this._maxItems = value;
				// Lowering the limit evicts at once: with 5 entries and a new limit of 3, the two
				// tail entries go.
				while (this._cache.Count > this._maxItems)
				{
					this.Remove(this._usedOrder.Last.Value.Key);
				}
			}
		}

		public FastIterationDictionary<TKey, LRUCacheItem<TKey, TValue>> InnerCache
		{
			get
			{
				return this._cache;
			}
		}

		public bool ContainsKey(TKey key)
		{
			return this._cache.ContainsKey(key);
		}

		public TValue this[TKey key]
		{
			get
			{
				// A missing key yields the default value without adding an entry.
				if (!this._cache.ContainsKey(key))
				{
					return default(TValue);
				}
				LRUCacheItem<TKey, TValue> lruitem = this._cache[key];
				LinkedListNode<LRUCacheItem<TKey, TValue>> currentNode = lruitem.Node;
				// The node is detached and a fresh one is put at the front, so the item's Node
				// must be pointed at it for later removals.
				this._usedOrder.Remove(currentNode);
				this._usedOrder.AddFirst(currentNode.Value);
				lruitem.Node = this._usedOrder.First;
				return lruitem.Value;
			}
			set
			{

                LRUCacheItem<TKey, TValue> lruitem;

                if (!this._cache.ContainsKey(key))
				{
					lruitem = new LRUCacheItem<TKey, TValue>();
					lruitem.Value = value;
					lruitem.Key = key;
					this._usedOrder.AddFirst(lruitem);
					lruitem.Node = this._usedOrder.First;
					this._cache.Add(key, lruitem);
				}
				else
				{
					// The getter is called only to move the entry to the front.
					TValue tvalue = this[key];
					this._cache[key].Value = value;
				}
				// The new entry is already at the front, so with a limit of 2, adding a third key
				// evicts the oldest other key.
				while (this._cache.Count > this._maxItems)
				{
					this.Remove(this._usedOrder.Last.Value.Key);
				}
			}
		}

		public void Remove(TKey key)
		{
			if (!this._cache.ContainsKey(key))
			{
				return;
			}
			LRUCacheItem<TKey, TValue> lruitem = this._cache[key];
			this._usedOrder.Remove(lruitem.Node);
			this._cache.Remove(lruitem.Key);
		}

		public void Clear()
		{
			this._cache.Clear();
			this._usedOrder = new LinkedList<LRUCacheItem<TKey, TValue>>();
		}

		public int Count
		{
			get
			{
				return this._cache.Count;
			}
		}

		private int _maxItems;

		private LinkedList<LRUCacheItem<TKey, TValue>> _usedOrder;

		private FastIterationDictionary<TKey, LRUCacheItem<TKey, TValue>> _cache;

	}

}
