/*
 * Keeps two lists of different item types in step by replaying each collection change from one
 * list onto the other, converting items with caller-supplied functions. The base class calls
 * OnCollectionChanged with a flag saying which side changed. That method picks the direction and
 * the matching converter, and hands both lists to the static ProcessChange. Positional changes are
 * applied at the event's own indexes, so the two lists must stay index-aligned. An event without a
 * usable index falls back to a full rebuild.
 */
namespace Infragistics.Collections
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using Portable.Runtime;

    internal class CollectionMediator<TSourceItem, TTargetItem> : CollectionSynchronizerBase<TSourceItem, TTargetItem>
    {
        public CollectionMediator(
            IList<TSourceItem> source, IList<TTargetItem> target, bool isTwoWay,
            Func<TSourceItem, TTargetItem> getOrCreateTarget, Func<TTargetItem, TSourceItem> getOrCreateSource)
            : base(source, target, isTwoWay)
        {
            if (getOrCreateTarget == null) { throw new ArgumentNullException("getTarget"); }
            if (getOrCreateSource == null) { throw new ArgumentNullException("getSource"); }

            this._getTarget = getOrCreateTarget;
            this._getSource = getOrCreateSource;
        }

        private readonly Func<TTargetItem, TSourceItem> _getSource;
        private readonly Func<TSourceItem, TTargetItem> _getTarget;

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e, bool isSourceCollection)
        {
            // For a change on Target the converters are passed in swapped order, so items flow
            // back into Source.
            if (isSourceCollection)
            {
                ProcessChange(e, Source, Target, _getTarget, _getSource);
            }
            else
            {
                ProcessChange(e, Target, Source, _getSource, _getTarget);
            }
        }

        private static void ProcessChange<From, To>(NotifyCollectionChangedEventArgs e, IList<From> from, IList<To> to, Func<From, To> getTo, Func<To, From> getFrom)
        {
            // Actions not matched below are ignored. A negative starting index means the event
            // gave no position, so the case jumps to Reset and rebuilds all of 'to' from 'from'.
            switch (e.Action)
            {
                default:
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // Reset empties 'to' and converts every current item of 'from' in order,
                    // leaving both lists with the same count and order.
                    to.Clear();
                    foreach (var item in from)
                    {
                        var targetItem = getTo(item);
                        to.Add(targetItem);
                    }
                    break;
                case NotifyCollectionChangedAction.Add:
                    if (e.NewStartingIndex < 0) { goto case NotifyCollectionChangedAction.Reset; }
                    {
                        int i = e.NewStartingIndex;
                        // New items go in one after another from NewStartingIndex; e.g. two items
                        // added at index 3 land at 3 and 4 in 'to'.
                        foreach (From item in e.NewItems)
                        {
                            var targetItem = getTo(item);
                            to.Insert(i, targetItem);
                            i++;
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    if (e.OldStartingIndex < 0) { goto case NotifyCollectionChangedAction.Reset; }
                    {
                        int i = e.OldStartingIndex;
                        foreach (From item in e.OldItems)
                        {
                            var targetItem = getTo(item);
                            // The index does not advance because each RemoveAt shifts later items
                            // down, so OldItems.Count removals at one index delete the whole
                            // block.
                            to.RemoveAt(i);
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Move:
                    if (e.OldStartingIndex < 0 || e.NewStartingIndex < 0) { goto case NotifyCollectionChangedAction.Reset; }
                    {
                        int sourceIndex = e.OldStartingIndex;
                        int targetIndex = e.NewStartingIndex;
                        foreach (From item in e.OldItems)
                        {
                            var targetItem = getTo(item);
                            // Move cuts the old block out, then inserts converted NewItems at
                            // NewStartingIndex in the shortened list; e.g. moving index 0 to 2 in
                            // [a,b,c] gives [b,c], then [b,c,a].
                            to.RemoveAt(sourceIndex);
                        }
                        foreach (From item in e.NewItems)
                        {
                            var targetItem = getTo(item);
                            to.Insert(targetIndex, targetItem);
                            targetIndex++;
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Replace:
                    // An in-place replace needs old and new blocks of equal size; otherwise a
                    // rebuild keeps the lists aligned.
                    if (e.OldStartingIndex < 0 || e.NewStartingIndex < 0 || e.OldItems.Count != e.NewItems.Count) { goto case NotifyCollectionChangedAction.Reset; }
                    {
                        int sourceIndex = e.OldStartingIndex;
                        int targetIndex = e.NewStartingIndex;
                        foreach (From item in e.OldItems)
                        {
                            var targetItem = getTo(item);
                            to.RemoveAt(sourceIndex);
                        }
                        foreach (From item in e.NewItems)
                        {
                            var targetItem = getTo(item);
                            to.Insert(targetIndex, targetItem);
                            targetIndex++;
                        }
                    }
                    break;
            }
        }
    }
}
