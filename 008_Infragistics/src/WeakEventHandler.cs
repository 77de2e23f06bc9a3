using System;

namespace Infragistics
{
    /// <summary>
    /// Lets an instance handle an event without being kept alive by the event source. The instance
    /// and the source are both held through weak references.
    /// </summary>
    internal class WeakEventHandler<TInstance, TEventSource, TEventArgs> where TInstance : class
    {
        #region Member Variables

        private readonly WeakReference _weakInstance;
        private readonly WeakReference _weakEventSource;

        #endregion 


        #region Constructors

        public WeakEventHandler(TInstance instance, TEventSource eventSource, Action<TInstance, object, TEventArgs> onEventAction, Action<WeakEventHandler<TInstance, TEventSource, TEventArgs>, TEventSource> onDetachAction)
        {
            _weakInstance = new WeakReference(instance);
            _weakEventSource = new WeakReference(eventSource);
            this.OnEventAction = onEventAction;
            this.OnDetachAction = onDetachAction;

        }

        #endregion 


        #region Properties

        public TEventSource EventSource
        {
            get { return (TEventSource)CoreUtilities.GetWeakReferenceTargetSafe(_weakEventSource); }
        }
        public TInstance Instance
        {
            get { return CoreUtilities.GetWeakReferenceTargetSafe(_weakInstance) as TInstance; }
        }
        private Action<TInstance, object, TEventArgs> OnEventAction { get; set; }
        private Action<WeakEventHandler<TInstance, TEventSource, TEventArgs>, TEventSource> OnDetachAction { get; set; }
        #endregion 


        #region Methods



        public void OnEvent(object source, TEventArgs eventArgs)
        {
            // Once the instance has been collected, the next event unsubscribes this handler
            // instead of running the action.
            var instance = CoreUtilities.GetWeakReferenceTargetSafe(_weakInstance) as TInstance;

            if (instance != null)
            {
                if (null != OnEventAction)
                    OnEventAction(instance, source, eventArgs);
            }
            else
                Detach();

        }

        public void Detach()
        {

            // The source is read into src first, so it stays reachable while IsAlive is checked
            // and the detach action runs.
            var src = (TEventSource)CoreUtilities.GetWeakReferenceTargetSafe(_weakEventSource);

            if (null != OnDetachAction && _weakEventSource.IsAlive)
                OnDetachAction(this, src);

            // Cleared so that repeated Detach calls never unsubscribe twice.
            OnDetachAction = null;

        }
        #endregion 
    }


    internal class WeakCollectionChangedHandler<TInstance> : WeakEventHandler<TInstance, System.Collections.Specialized.INotifyCollectionChanged, System.Collections.Specialized.NotifyCollectionChangedEventArgs> where TInstance : class
    {
        #region Constructors
        public WeakCollectionChangedHandler(
            TInstance instance,
            System.Collections.Specialized.INotifyCollectionChanged eventSource,
            Action<TInstance, object, System.Collections.Specialized.NotifyCollectionChangedEventArgs> onEventAction
            )
            : base(instance,
            eventSource,
            onEventAction, (InstanceHandler, evSource) =>
            {
                // Removal only matches if the source was subscribed with OnEvent of this same
                // handler instance.
                evSource.CollectionChanged -= InstanceHandler.OnEvent;
            })
        {
           
        }
        #endregion 
    }


    internal class WeakPropertyChangedHandler<TInstance> : WeakEventHandler<TInstance, System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.PropertyChangedEventArgs> where TInstance : class
    {
        #region Constructors
        public WeakPropertyChangedHandler(
            TInstance instance,
            System.ComponentModel.INotifyPropertyChanged eventSource,
             Action<TInstance, object, System.ComponentModel.PropertyChangedEventArgs> onEventAction
            )
            : base(instance,
            eventSource,
            onEventAction, (InstanceHandler, evSource) =>
            {
                evSource.PropertyChanged -= InstanceHandler.OnEvent;

            })
        {
        }
        #endregion 
    }
}
