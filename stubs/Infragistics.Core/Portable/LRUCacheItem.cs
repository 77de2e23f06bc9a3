// Stand-in: an entry of the engine's LRU cache (its key, value and node in the use order).
using System.Collections.Generic;

namespace Infragistics.Portable
{
    internal class LRUCacheItem<TKey, TValue>
    {
        public TKey Key { get; set; }
        public TValue Value { get; set; }
        public LinkedListNode<LRUCacheItem<TKey, TValue>> Node { get; set; }
    }
}
