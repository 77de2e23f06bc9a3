using System;

namespace Infragistics
{
    /// <summary>
    /// Fans one typed property notification out to every registered listener, and is itself a
    /// listener, so one list can be added to another.
    /// </summary>
    internal class TypedPropertyChangeListenerList<TItem, TProperty> :
        ITypedPropertyChangeListener<TItem, TProperty>
    {
        #region Listeners

       
            /// <summary>
            /// Null means no listeners. Compact expects this to be a WeakReference, an IList or a
            /// PropertyChangeListenerList.
            /// </summary>
            object _listeners;
          
            #endregion // Listeners

            #region Constructor
           
            internal TypedPropertyChangeListenerList()
            {
            }
            
            #endregion //Constructor

            #region Methods

            #region Public Methods

            #region Internal

          
            internal void Add(ITypedPropertyChangeListener<TItem, TProperty> listener, bool useWeakReference)
            {
                // ListenerList.Add returns the storage to keep from now on. Assigning it back is
                // required, or the added listener is lost.
                _listeners = ListenerList.Add(_listeners, listener, useWeakReference);
            }
           
            internal void Remove(ITypedPropertyChangeListener<TItem, TProperty> listener)
            {
                // As with Add, the returned storage replaces the field. It can change shape when
                // entries are removed.
                _listeners = ListenerList.Remove(_listeners, listener);
            }

        
            #endregion // Internal

            #region ITypedPropertyChangeListener<TItem,TProperty>

            /// <summary>
            /// Called when a property of the object has changed
            /// </summary>
            /// <param name="sender">The object on which the property has changed</param>
            /// <param name="property">The property that has changed</param>
            /// <param name="extraInfo">Any additional info pertinent to the event. Specific to each object type.</param>
            public virtual void OnPropertyValueChanged(TItem sender, TProperty property, object extraInfo)
            {
                // iterate the listeners
                if (_listeners != null)
                    ListenerList.RaisePropertyChanged(_listeners, sender, property, extraInfo);
            }
           
            /// <summary>
            /// Compacts the list to remove any dead references.
            /// </summary>
            public void Compact()
            {
                object listeners = _listeners;
                System.WeakReference wr = listeners as System.WeakReference;
                System.Collections.IList list = null;
                if (null == wr)
                    list = listeners as System.Collections.IList;

                PropertyChangeListenerList pcll = null;

                if (null == list)
                    pcll = listeners as PropertyChangeListenerList;

                // A nested list compacts its own storage. Only a plain IList is pruned entry by
                // entry here.
                if (null != pcll)
                {
                    pcll.Compact();
                }
                else if (null != list)
                {
                    // Walks backwards so that RemoveAt(i) shifts only entries already visited.
                    for (int i = list.Count - 1; i >= 0; i--)
                    {
                        object val = list[i];
                        bool shouldRemove = false;
                        if (!shouldRemove)
                        {
                            wr = val as System.WeakReference;
                            if (null != wr)
                            {
                                if (null == wr.Target)
                                    shouldRemove = true;
                            }
                        }

                        if (!shouldRemove)
                        {
                            // Wrapper entries are dropped when GetOwner yields a WeakReference
                            // whose target has been collected.
                            PropertyChangeListenerBase pcl = val as PropertyChangeListenerBase;
                            if (null != pcl)
                            {
                                object owner = pcl.GetOwner();
                                if (!shouldRemove)
                                {
                                    wr = owner as System.WeakReference;
                                    if (null != wr)
                                    {
                                        if (null == wr.Target)
                                            shouldRemove = true;
                                    }
                                }
                            }
                        }

                        if (shouldRemove)
                        {
                            list.RemoveAt(i);
                        }
                    }
                }
                else if (null != wr)
                {
                    object target = wr.Target;
                }

            }

            #endregion // ITypedPropertyChangeListener<TItem,TProperty>

            #endregion // Public Methods
            #endregion // Methods
        }
}
