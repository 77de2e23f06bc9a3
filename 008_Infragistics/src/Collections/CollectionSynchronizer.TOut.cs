/*
 * Mirrors changes between two lists of the same item type, copying items as they are with no
 * conversion. OnCollectionChanged picks the direction from the flag the base class supplies.
 * ProcessChange then replays the event's action at its own indexes, and events without a usable
 * index fall back to rebuilding the whole list.
 */
namespace Infragistics.Collections
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using Portable.Runtime;

    internal class CollectionSynchronizer<TItem> : CollectionSynchronizerBase<TItem, TItem>
    {
        public CollectionSynchronizer(IList<TItem> source, IList<TItem> target, bool isTwoWay)
            : base(source, target, isTwoWay)
        {
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e, bool isSourceCollection)
        {
            if (isSourceCollection)
            {
                ProcessChange(e, Source, Target);
            }
            else
            {
                ProcessChange(e, Target, Source);
            }
        }

        private void ProcessChange(NotifyCollectionChangedEventArgs e, IList<TItem> from, IList<TItem> to)
        {
            switch (e.Action)
            {
                default:
                    break;
                // Reset empties 'to' and appends every item of 'from' in order; every fallback
                // jump below also lands here.
                case NotifyCollectionChangedAction.Reset:
                    to.Clear();
                    foreach (var item in from)
                    {
                        to.Add(item);
                    }
                    break;
                case NotifyCollectionChangedAction.Add:
                    if (e.NewStartingIndex < 0) { goto case NotifyCollectionChangedAction.Reset; }
                    {
                        int i = e.NewStartingIndex;
                        foreach (TItem item in e.NewItems)
                        {
                            // The post-increment places successive new items at consecutive
                            // positions, starting at NewStartingIndex.
                            to.Insert(i++, item);
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    if (e.OldStartingIndex < 0) { goto case NotifyCollectionChangedAction.Reset; }
                    {
                        int i = e.OldStartingIndex;
                        foreach (TItem item in e.OldItems)
                        {
                            // The index stays fixed because each RemoveAt shifts later items down,
                            // so OldItems.Count removals at one index delete the whole block.
                            to.RemoveAt(i);
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Move:
                    if (e.OldStartingIndex < 0 || e.NewStartingIndex < 0) { goto case NotifyCollectionChangedAction.Reset; }
                    {
                        int sourceIndex = e.OldStartingIndex;
                        int targetIndex = e.NewStartingIndex;
                        foreach (TItem item in e.OldItems)
                        {
                            // Move cuts the block out, then inserts NewItems at NewStartingIndex
                            // in the shortened list; e.g. moving c from 2 to 0 in [a,b,c] gives
                            // [a,b], then [c,a,b].
                            to.RemoveAt(sourceIndex);
                        }
                        foreach (TItem item in e.NewItems)
                        {
                            to.Insert(targetIndex++, item);
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Replace:
                    // An in-place replace needs old and new blocks of equal size; otherwise the
                    // list is rebuilt.
                    if (e.OldStartingIndex < 0 || e.NewStartingIndex < 0 || e.OldItems.Count != e.NewItems.Count) { goto case NotifyCollectionChangedAction.Reset; }
                    {
                        int sourceIndex = e.OldStartingIndex;
                        int targetIndex = e.NewStartingIndex;
                        foreach (TItem item in e.OldItems)
                        {
                            to.RemoveAt(sourceIndex);
                        }
                        foreach (TItem item in e.NewItems)
                        {
                            to.Insert(targetIndex++, item);
                        }
                    }
                    break;
            }
        }
    }
}
