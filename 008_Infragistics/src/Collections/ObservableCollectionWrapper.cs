/*
 * Exposes an IList<T> as a Collection<T> that raises collection and property change events by
 * forwarding those of the wrapped list, with the wrapper as sender. Each event attaches to the
 * inner list only when its first handler is added and detaches when its last is removed, so an
 * unobserved wrapper holds no subscription on the list. Changes made through this wrapper raise
 * CollectionChanged only if the wrapped list raises it itself.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Infragistics.Portable.Runtime;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Infragistics.Collections
{
    /// <summary>
    /// Provides a live <see cref="ObservableCollection&lt;T&gt;"/> wrapper around an <see cref="IList&lt;T&gt;"/>.
    /// </summary>
    public class ObservableCollectionWrapper<T> : System.Collections.ObjectModel.Collection<T>, ICollectionWrapper, INotifyPropertyChanged, INotifyCollectionChanged
    {
        public ObservableCollectionWrapper(IList<T> list)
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
                // Comparing the handler list before and after the add detects the step from no
                // handlers to some. An inner list that does not implement INotifyCollectionChanged
                // is left alone, and then the event never fires.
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
                // Detaching only when the last handler goes is also what keeps _collectionChanged
                // non-null whenever OnItemsCollectionChanged is attached.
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
            // The original event args are passed on unchanged; only the sender is replaced by this
            // wrapper.
            _collectionChanged(this, e);
        }

        private event PropertyChangedEventHandler _propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                var previousValue = _propertyChanged;
                _propertyChanged += value;
                // PropertyChanged follows the same attach-on-first, detach-on-last pattern against
                // the inner list's INotifyPropertyChanged.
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
            // Returns the wrapped list itself, as held by the base Collection<T>.
            get { return this.Items; }
        }
    }


}
