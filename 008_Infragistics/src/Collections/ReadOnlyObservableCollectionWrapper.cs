/*
 * Exposes an IList<T> as a ReadOnlyCollection<T> that forwards the wrapped list's collection and
 * property change events with the wrapper as sender. Callers can observe the list through it but
 * cannot modify it. Each event subscribes to the inner list only when its first handler arrives
 * and unsubscribes when its last one leaves, so no subscription is held while nobody listens.
 * Edits made directly on the wrapped list show through this view and raise events only if that
 * list raises them.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Infragistics.Portable.Runtime;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Infragistics.Collections
{
    /// <summary>
    /// Provides a live read-only observable wrapper around an <see cref="IList&lt;T&gt;"/>.
    /// </summary>
    public class ReadOnlyObservableCollectionWrapper<T> : System.Collections.ObjectModel.ReadOnlyCollection<T>, ICollectionWrapper, INotifyPropertyChanged, INotifyCollectionChanged
    {
        public ReadOnlyObservableCollectionWrapper(IList<T> list)
            : base(list)
        {
        }

        private event NotifyCollectionChangedEventHandler _collectionChanged;
        public event NotifyCollectionChangedEventHandler CollectionChanged
        {
            add
            {
                var previousValue = _collectionChanged;
                _collectionChanged += value;
                // The subscription is made only on the transition from zero handlers to one. A
                // wrapped list without INotifyCollectionChanged is never subscribed, so this event
                // then stays silent.
                if (previousValue == null && _collectionChanged != null)
                {
                    var collectionChanged = this.Items as INotifyCollectionChanged;
                    if (collectionChanged != null)
                    {
                        collectionChanged.CollectionChanged += this.OnItemsCollectionChanged;
                    }
                }
            }
            remove
            {
                var previousValue = _collectionChanged;
                _collectionChanged -= value;
                // Unsubscribing only when the handler list becomes empty guarantees
                // _collectionChanged is non-null whenever the forwarding method can be called.
                if (previousValue != null && _collectionChanged == null)
                {
                    var collectionChanged = this.Items as INotifyCollectionChanged;
                    if (collectionChanged != null)
                    {
                        collectionChanged.CollectionChanged -= this.OnItemsCollectionChanged;
                    }
                }
            }
        }

        private void OnItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The inner event args are forwarded as they are, and the wrapper stands in as sender.
            _collectionChanged(this, e);
        }

        private event PropertyChangedEventHandler _propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                var previousValue = _propertyChanged;
                _propertyChanged += value;
                // The same first-handler and last-handler rule applies to the inner list's
                // INotifyPropertyChanged.
                if (previousValue == null && _propertyChanged != null)
                {
                    var propertyChanged = this.Items as INotifyPropertyChanged;
                    if (propertyChanged != null)
                    {
                        propertyChanged.PropertyChanged += this.OnItemsPropertyChanged;
                    }
                }
            }
            remove
            {
                var previousValue = _propertyChanged;
                _propertyChanged -= value;
                if (previousValue != null && _propertyChanged == null)
                {
                    var propertyChanged = this.Items as INotifyPropertyChanged;
                    if (propertyChanged != null)
                    {
                        propertyChanged.PropertyChanged -= this.OnItemsPropertyChanged;
                    }
                }
            }
        }

        private void OnItemsPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _propertyChanged(this, e);
        }

        object ICollectionWrapper.InnerItems
        {
            // Gives access to the wrapped list itself, which allows edits that this read-only view
            // does not.
            get { return this.Items; }
        }
    }


}
