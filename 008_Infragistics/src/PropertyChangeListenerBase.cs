namespace Infragistics
{
    /// <summary>
    /// Base class for plugging in automatic weak referenced listeners
    /// </summary>
    internal abstract class PropertyChangeListenerBase 
    {
        #region Constructor
        #region Protected
      
        /// <summary>
        /// Initializes a new <see cref="PropertyChangeListenerBase"/>
        /// </summary>
        protected PropertyChangeListenerBase() { }
        #endregion //Protected
        #endregion //Constructor

        #region Methods

        /// <summary>
        /// Returns the weak reference actual object we are tracking.
        /// </summary>
        internal abstract object GetOwner();
         
        #endregion //Methods
    }
}
