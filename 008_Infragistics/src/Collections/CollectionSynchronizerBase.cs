/*
 * Serves as the base for the list synchronizers. It subscribes to change notifications from
 * Source, and from Target when two-way, and wraps the subclass's OnCollectionChanged in a guard
 * pair. The guard first detaches the handler of the list about to be written and opens a deferred
 * update on it, then restores both afterwards, so those writes are not echoed back.
 * UpdateFromSource and UpdateFromTarget force a full rebuild by sending a Reset event down the
 * same path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using Infragistics.Portable.Runtime;

namespace Infragistics.Collections
{
    internal abstract class CollectionSynchronizerBase<TSourceItem, TTargetItem> : IDisposable, ICollectionMediator
    {
        public CollectionSynchronizerBase(
            IList<TSourceItem> source, IList<TTargetItem> target, bool isTwoWay)
        {
            this.Source = source;
            this.Target = target;

            // Lists that raise no notifications are still accepted, but their changes are then
            // carried over only by calling UpdateFromSource or UpdateFromTarget.
            if (source == null) { throw new ArgumentNullException("source"); }
            if (target == null) { throw new ArgumentNullException("target"); }

            var sourceCollection = source as INotifyCollectionChanged;
            if (sourceCollection != null)
            {
                sourceCollection.CollectionChanged += OnSourceCollectionChanged;
            }
            this.IsTwoWay = isTwoWay;
            if (this.IsTwoWay)
            {
                var targetCollection = target as INotifyCollectionChanged;
                if (targetCollection != null)
                {
                    targetCollection.CollectionChanged += OnTargetCollectionChanged;
                }
            }
        }

        internal readonly IList<TSourceItem> Source;
        internal readonly IList<TTargetItem> Target;
        protected readonly bool IsTwoWay;

        /// <summary>
        /// Both handlers are removed even for one-way use, and removing a handler that was never
        /// added has no effect.
        /// </summary>
        public virtual void Dispose()
        {
            var sourceCollection = this.Source as INotifyCollectionChanged;
            if (sourceCollection != null)
            {
                sourceCollection.CollectionChanged -= this.OnSourceCollectionChanged;
            }
            var targetCollection = this.Target as INotifyCollectionChanged;
            if (targetCollection != null)
            {
                targetCollection.CollectionChanged -= this.OnTargetCollectionChanged;
            }
        }

        protected virtual void OnAfterUpdateSourceCollection()
        {
            // EndUpdate runs before the handler is reattached, so any notification the list raises
            // when its deferred update ends is not replayed onto Target.
            var defer = this.Source as IDeferUpdate;
            if (defer != null)
            {
                defer.EndUpdate();
            }
            var sourceCollection = this.Source as INotifyCollectionChanged;
            if (sourceCollection != null)
            {
                sourceCollection.CollectionChanged += this.OnSourceCollectionChanged;
            }
        }

        protected virtual void OnAfterUpdateTargetCollection()
        {
            var defer = this.Target as IDeferUpdate;
            if (defer != null)
            {
                defer.EndUpdate();
            }
            // The target handler is reattached only in two-way mode, matching the constructor, so
            // a one-way synchronizer never starts listening to Target.
            if (this.IsTwoWay)
            {
                var targetCollection = this.Target as INotifyCollectionChanged;
                if (targetCollection != null)
                {
                    targetCollection.CollectionChanged += this.OnTargetCollectionChanged;
                }
            }
        }

        protected virtual void OnBeforeUpdateSourceCollection()
        {
            // Detaching before BeginUpdate keeps the subclass's writes, and anything BeginUpdate
            // raises, from re-entering this synchronizer.
            var sourceCollection = this.Source as INotifyCollectionChanged;
            if (sourceCollection != null)
            {
                sourceCollection.CollectionChanged -= this.OnSourceCollectionChanged;
            }
            var defer = this.Source as IDeferUpdate;
            if (defer != null)
            {
                defer.BeginUpdate();
            }
        }

        protected virtual void OnBeforeUpdateTargetCollection()
        {
            if (this.IsTwoWay)
            {
                var targetCollection = this.Target as INotifyCollectionChanged;
                if (targetCollection != null)
                {
                    targetCollection.CollectionChanged -= this.OnTargetCollectionChanged;
                }
            }
            var defer = this.Target as IDeferUpdate;
            if (defer != null)
            {
                defer.BeginUpdate();
            }
        }

        /// <summary>
        /// isSourceCollection is true when Source raised the change and Target is the list to be
        /// written.
        /// </summary>
        abstract protected void OnCollectionChanged(NotifyCollectionChangedEventArgs e, bool isSourceCollection);

        private void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.OnBeforeUpdateTargetCollection();
            this.OnCollectionChanged(e, true);
            this.OnAfterUpdateTargetCollection();
        }

        private void OnTargetCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.OnBeforeUpdateSourceCollection();
            this.OnCollectionChanged(e, false);
            this.OnAfterUpdateSourceCollection();
        }

        /// <summary>
        /// A Reset carries no items or indexes, so one static instance serves every synchronizer.
        /// </summary>
        private static readonly NotifyCollectionChangedEventArgs ResetArgs = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);

        public void UpdateFromSource()
        {
            this.OnSourceCollectionChanged(this.Source, ResetArgs);
        }

        public void UpdateFromTarget()
        {
            // This calls the target handler directly, so it copies Target into Source even when
            // the synchronizer is one-way.
            this.OnTargetCollectionChanged(this.Target, ResetArgs);
        }

        object IMediator.Source
        {
            get { return this.Source; }
        }

        object IMediator.Target
        {
            get { return this.Target; }
        }
    }
}
