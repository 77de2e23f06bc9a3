using System;

namespace Infragistics
{
    /// <summary>
    /// Simple PropertyChangeListener collection
    /// </summary>
    internal class PropertyChangeListenerList : TypedPropertyChangeListenerList<object, string>, IPropertyChangeListener
    {
        #region Constructor
        /// <summary>
        /// Simple PropertyChangeListener collection
        /// </summary>
        public PropertyChangeListenerList()
        {
        }

        #endregion //Constructor

        #region Methods

        #region Public Static Methods

      
        /// <summary>
        /// Detaches the listener from the old value before the field is overwritten. Afterwards the
        /// old object is no longer reachable here and would keep notifying. Passing the current
        /// value again removes and re-adds the listener.
        /// </summary>
        internal static void ManageListenerHelper<T>(ref T val, T newVal, IPropertyChangeListener listener, bool useWeakReference)
            where T : ISupportPropertyChangeNotifications
        {
            // If there was already a value, remove the listener from that value and
            // set it to null
            if (null != val)
            {
                val.RemoveListener( listener );
        
            }

            val = newVal;
            if ( null != val )
            {
                val.AddListener( listener, useWeakReference );
            }
        }
      
      
        /// <summary>
        /// Same as ManageListenerHelper for fields whose type need not support notifications.
        /// Values that don't implement ISupportPropertyChangeNotifications are stored without any
        /// listener work.
        /// </summary>
        internal static void ManageListenerHelperObj<T>(ref T val, T newVal, IPropertyChangeListener listener, bool useWeakReference)
        {
            ISupportPropertyChangeNotifications ispc = val as ISupportPropertyChangeNotifications;
            // If there was already a value, remove the listener from that value and
            // set it to null
            if (null != ispc )
            {
                ispc.RemoveListener( listener );
            }

            val = newVal;
            ispc = newVal as ISupportPropertyChangeNotifications;

            if ( null != ispc )
            {
                ispc.AddListener( listener, useWeakReference );
            }
        }
     
      
        internal void OnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // The collection action name, for example "Add" or "Reset", becomes the property name.
            // The full event args are passed as extraInfo.
            this.OnPropertyValueChanged(sender, e.Action.ToString(), e);
        }
     
      
        internal static void RaisePropertyChanged(object listeners, object sender, string property, object extraInfo)
        {
            ListenerList.RaisePropertyChanged(listeners, sender, property, extraInfo);
        }

        #endregion

        #endregion // Methods
    }
}
