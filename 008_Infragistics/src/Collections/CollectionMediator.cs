/*
 * Keeps two lists of different item types in step, and also owns one mediator object per item
 * pair, which one callback creates and another releases. The Mediators list is kept index-parallel
 * to both Source and Target: every insert, removal or move is applied to Mediators and to the
 * written list at the same index. OnCollectionChanged chooses the direction and the static
 * ProcessChange performs the edit. Dispose detaches from both lists, releases every mediator and
 * empties Target.
 */
namespace Infragistics.Collections
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using Portable.Runtime;

    internal class CollectionMediator<TSourceItem, TTargetItem, TMediator> : CollectionSynchronizerBase<TSourceItem, TTargetItem>
    {
        private readonly Func<TSourceItem, TTargetItem, TMediator> _createMediator;
        private readonly Func<TTargetItem, TSourceItem, TMediator> _createMediator2;
        private readonly Action<TMediator> _onMediatorRemoved;

        public CollectionMediator(
            IList<TSourceItem> source, IList<TTargetItem> target, bool isTwoWay,
            Func<TSourceItem, TTargetItem, TMediator> createMediator, Action<TMediator> onMediatorRemoved,
            Func<TSourceItem, TTargetItem> getOrCreateTarget, Func<TTargetItem, TSourceItem> getOrCreateSource)
            : base(source, target, isTwoWay)
        {
            // Entry i belongs to the item pair at index i of Source and Target, and ProcessChange
            // keeps that alignment.
            this.Mediators = new List<TMediator>();

            if (createMediator == null) { throw new ArgumentNullException("createMediator"); }
            if (onMediatorRemoved == null) { throw new ArgumentNullException("onMediatorRemoved"); }
            if (getOrCreateTarget == null) { throw new ArgumentNullException("getTarget"); }
            if (getOrCreateSource == null) { throw new ArgumentNullException("getSource"); }

            this._getTarget = getOrCreateTarget;
            this._getSource = getOrCreateSource;

            this._createMediator = createMediator;
            // In the reverse direction ProcessChange calls createMediator(targetItem, sourceItem).
            // This swap restores the (source, target) order that the caller's callback expects.
            _createMediator2 = (s, t) => _createMediator(t, s);

            this._onMediatorRemoved = onMediatorRemoved;
        }

        internal readonly IList<TMediator> Mediators;

        public override void Dispose()
        {
            // The base unsubscribes first, so the Target.Clear below is not replayed into Source.
            base.Dispose();

            // The mediators are copied out and the list is cleared before any callback runs. As a
            // result onMediatorRemoved sees an empty Mediators list and cannot disturb the loop.
            var mediators = new List<TMediator>();
            for (int i = 0; i < this.Mediators.Count; i++)
            {
                mediators.Add(this.Mediators[i]);
            }
            this.Mediators.Clear();

            for (int i = 0; i < mediators.Count; i++)
            {
                this._onMediatorRemoved(mediators[i]);
            }
            this.Target.Clear();
        }

        private Func<TTargetItem, TSourceItem> _getSource;
        private Func<TSourceItem, TTargetItem> _getTarget;

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e, bool isSourceCollection)
        {
            if (isSourceCollection)
            {
                ProcessChange(e, Source, Target, _getTarget, _getSource, Mediators, _createMediator, _onMediatorRemoved);
            }
            else
            {
                ProcessChange(e, Target, Source, _getSource, _getTarget, Mediators, _createMediator2, _onMediatorRemoved);
            }
        }

        private static void ProcessChange<From, To>(NotifyCollectionChangedEventArgs e, IList<From> from, IList<To> to, Func<From, To> getTo, Func<To, From> getFrom,
            IList<TMediator> mediators, Func<From, To, TMediator> createMediator, Action<TMediator> onMediatorRemoved)
        {
            switch (e.Action)
            {
                default:
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // Reset tries to keep existing mediators. It maps each current item of 'to' to
                    // the mediator at the same index and rebuilds both lists from 'from'. A
                    // mediator is reused whenever the converter returns an item already present as
                    // a key, judged by the dictionary's equality.
                    var prevMediatorsByTargetItem = new Dictionary<To, TMediator>();
                    for (int i = 0, count = to.Count; i < count; i++)
                    {
                        prevMediatorsByTargetItem[to[i]] = mediators[i];
                    }
                    to.Clear();
                    mediators.Clear();
                    foreach (var item in from)
                    {
                        var targetItem = getTo(item);

                        TMediator mediator;
                        if (!prevMediatorsByTargetItem.TryGetValue(targetItem, out mediator))
                        {
                            mediator = createMediator(item, targetItem);
                        }
                        // Removing the entry after use gives a second equal target item a fresh
                        // mediator. Whatever remains in the map at the end is no longer in use.
                        prevMediatorsByTargetItem.Remove(targetItem);

                        to.Add(targetItem);
                        mediators.Add(mediator);
                    }
                    // Mediators that were not reused are released only after both lists are
                    // rebuilt.
                    foreach (var mediatorToRemove in prevMediatorsByTargetItem)
                    {
                        onMediatorRemoved(mediatorToRemove.Value);
                    }
                    break;
                case NotifyCollectionChangedAction.Add:
                    if (e.NewStartingIndex < 0) { goto case NotifyCollectionChangedAction.Reset; }
                    {
                        int i = e.NewStartingIndex;
                        foreach (From item in e.NewItems)
                        {
                            var targetItem = getTo(item);
                            // Each added item gets a new mediator, inserted into Mediators at the
                            // same index as its target item.
                            var mediator = createMediator(item, targetItem);
                            mediators.Insert(i, mediator);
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
                            // The mediator is read before removal and released once both lists
                            // have dropped the pair. The index stays fixed because each RemoveAt
                            // shifts the rest down.
                            var mediator = mediators[i];
                            mediators.RemoveAt(i);
                            to.RemoveAt(i);
                            onMediatorRemoved(mediator);
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Move:
                    if (e.OldStartingIndex < 0 || e.NewStartingIndex < 0) { goto case NotifyCollectionChangedAction.Reset; }
                    {
                        int sourceIndex = e.OldStartingIndex;
                        int targetIndex = e.NewStartingIndex;

                        // Moved items keep their mediators: they are stored by item while the old
                        // block is removed, then looked up for each NewItems entry. An entry of
                        // NewItems that is absent from OldItems makes the dictionary indexer throw
                        // KeyNotFoundException.
                        var mediatorsByItem = new Dictionary<From, TMediator>();
                        foreach (From item in e.OldItems)
                        {
                            var targetItem = getTo(item);
                            var mediator = mediators[sourceIndex];
                            mediators.RemoveAt(sourceIndex);
                            to.RemoveAt(sourceIndex);
                            mediatorsByItem[item] = mediator;
                        }
                        foreach (From item in e.NewItems)
                        {
                            var targetItem = getTo(item);
                            var mediator = mediatorsByItem[item];
                            mediators.Insert(targetIndex, mediator);
                            to.Insert(targetIndex, targetItem);
                            targetIndex++;
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Replace:
                    if (e.OldStartingIndex < 0 || e.NewStartingIndex < 0 || e.OldItems.Count != e.NewItems.Count) { goto case NotifyCollectionChangedAction.Reset; }
                    {
                        int sourceIndex = e.OldStartingIndex;
                        int targetIndex = e.NewStartingIndex;
                        // Replace releases the old pairs' mediators and creates new ones for the
                        // new items, whereas Move keeps them.
                        foreach (From item in e.OldItems)
                        {
                            var targetItem = getTo(item);
                            var mediator = mediators[sourceIndex];
                            mediators.RemoveAt(sourceIndex);
                            to.RemoveAt(sourceIndex);
                            onMediatorRemoved(mediator);
                        }
                        foreach (From item in e.NewItems)
                        {
                            var targetItem = getTo(item);
                            var mediator = createMediator(item, targetItem);
                            mediators.Insert(targetIndex, mediator);
                            to.Insert(targetIndex, targetItem);
                            targetIndex++;
                        }
                    }
                    break;
            }
        }
    }
}
