using System;
namespace Infragistics
{
    /// <summary>
    /// Wrapper to create a weak reference to an owner that implements <see cref="IPropertyChangeListener"/>
    /// </summary>
    /// <seealso cref="PropertyChangeListenerList"/>
    /// <seealso cref="ListenerList"/>
    internal class PropertyChangeListener<TOwner> : PropertyChangeListenerBase, IPropertyChangeListener
        where TOwner : class
    {
        #region Member Variables
        private object _wwOwner;
        private Action<TOwner, object, string, object> _action;
        #endregion //Member Variables

        #region Constructor
       
        /// <summary>
        /// Initializes a new <see cref="PropertyChangeListener&lt;TOwner&gt;"/>
        /// </summary>
        /// <param name="owner">The owner</param>
        /// <param name="action">The action to invoke when the owner's value changes.</param>
        /// <param name="useWeakReference">Indicates whether the owner is hosted via a weak reference.</param>
        public PropertyChangeListener( TOwner owner, Action<TOwner, object, string, object> action, bool useWeakReference = true )
        {

            // A null owner is rejected before it is wrapped.
            CoreUtilities.ValidateNotNull( owner );
            // With useWeakReference (the default) only a WeakReference is kept, so this listener
            // does not keep its owner alive.
            _wwOwner = useWeakReference ? new WeakReference( owner ) : owner;
            _action = action;

        }
      

        #endregion //Constructor

        #region Properties

        #region Public Properties
       
        /// <summary>
        /// Returns the weakly hosted owner.
        /// </summary>
        public TOwner Owner
        {
            get
            {

                // _wwOwner holds either the owner or a WeakReference to it. A weakly held owner
                // can come back null once collected.
                return (TOwner)ListenerList.GetItemHelper( _wwOwner );
            }
        }
        #endregion // Public Properties

        #endregion //Properties

        #region Methods

        /// <summary>
        /// Called when a property of the object has changed
        /// </summary>
        /// <param name="dataItem">The object on which the property has changed</param>
        /// <param name="property">The property that has changed</param>
        /// <param name="extraInfo">Any additional info pertinent to the event. Specific to each object type.</param>
        public virtual void OnPropertyValueChanged( object dataItem, string property, object extraInfo)
        {
            TOwner owner = this.Owner;
            Action<TOwner, object, string, object> action = this._action;

            // Notifications that arrive after the owner is gone, or when no action was supplied,
            // are dropped.
            if (owner != null && action != null)
            {
                action(owner, dataItem, property, extraInfo);
            }
        }
       
        /// <summary>
        /// Returns the resolved owner, not the WeakReference wrapping it.
        /// </summary>
        internal override object GetOwner()
        {
            return this.Owner;
        }

        #endregion //Methods
    }
}
