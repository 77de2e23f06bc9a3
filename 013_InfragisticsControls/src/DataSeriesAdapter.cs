/*
 * Wraps a chart DataSeriesAdapter for public use. IncludedProperties, ExcludedProperties,
 * ItemsSource, SupportedSeriesTypes, the Notify methods and Refresh all pass straight through to
 * the implementation, whose PropertyChanged notifications are re-raised from this wrapper for
 * those four settings. The RemovingDuplicates and RemovingUnsupported events subscribe to the
 * implementation only while this wrapper has at least one handler, converting each argument object
 * to its public wrapper before raising it.
 */
using Infragistics.Collections;
using Infragistics.Controls.Charts.DataAdapters;
using Infragistics.Controls.Charts.DataAdapters.Implementation;
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Core;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Core.Controls.Charts.DataAdapters;
using Infragistics.Portable.Runtime;
using PropertyChangedEventArgs = System.ComponentModel.PropertyChangedEventArgs;
using PropertyChangedEventHandler = System.ComponentModel.PropertyChangedEventHandler;
using PropertyChangingEventArgs = System.ComponentModel.PropertyChangingEventArgs;
using PropertyChangingEventHandler = System.ComponentModel.PropertyChangingEventHandler;
using INotifyPropertyChanged = System.ComponentModel.INotifyPropertyChanged;
using INotifyPropertyChanging = System.ComponentModel.INotifyPropertyChanging;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using EventArgs = System.EventArgs;
using Infragistics.Core.Graphics;
using Infragistics.Portable.Graphics.Media;
using DataSourceLocalDataProvider = Infragistics.Controls.DataSource.Implementation.DataSourceLocalDataProvider;

namespace Infragistics.Controls
{
    public class DataSeriesAdapter : IExternalDataSeriesAdapter, IWidgetExternalObject, INotifyPropertyChanged
    {        
        internal  readonly Charts.DataAdapters.Implementation.DataSeriesAdapter _implementation;

        #region Constructors

        public DataSeriesAdapter() : this(new Charts.DataAdapters.Implementation.DataSeriesAdapter()) { }

        internal DataSeriesAdapter(Charts.DataAdapters.Implementation.DataSeriesAdapter impl)
        {
            _implementation = impl;
            _implementation.ExternalObject = this;
            // Subscribing ties the wrapper's lifetime to the implementation, since the
            // implementation's event holds a delegate to this instance.
            INotifyPropertyChanged npc = _implementation;
            if (npc != null)
                npc.PropertyChanged += new PropertyChangedEventHandler(OnImplementation_PropertyChangedImpl);

        }

        static DataSeriesAdapter()
        {
            DVExternalObjectRegistration.Init();
        }

        #endregion
        #region Public Methods

        public IDataSourceLocalDataProvider GetDataProvider(object itemsSource)        
{
	// The source is used only when it is an IEnumerable; any other object leaves the provider's
	// ItemsSource null. Each call builds a new provider, and the adapter's own ItemsSource is not
	// involved.
	return new DataSourceLocalDataProvider(){ ItemsSource = itemsSource as IEnumerable};
}


		#endregion

		#region Public Properties

		public string[] ExcludedProperties
		{
			get { return Implementation.ExcludedProperties;}
			set { Implementation.ExcludedProperties = value;}
		}   
		
		internal Charts.DataAdapters.Implementation.DataSeriesAdapter Implementation
		{
			get { return _implementation; }
		}

		public string[] IncludedProperties
		{
			get { return Implementation.IncludedProperties;}
			set { Implementation.IncludedProperties = value;}
		}   
		
		public IEnumerable ItemsSource
		{
			get { return Implementation.ItemsSource;}
			set { Implementation.ItemsSource = value;}
		}		
		
		object IWidgetExternalObject.InternalObject
		{
			get { return Implementation; }
		}

		public DataSeriesType[] SupportedSeriesTypes
		{
			get { return Implementation.SupportedSeriesTypes;}
			set { Implementation.SupportedSeriesTypes = value;}
		}		
		
		public void NotifyClearItems(object dataSource)
		{
			// The Notify methods forward manual change reports for dataSource to the
			// implementation; index and item arguments are passed on without checks here.
			Implementation.NotifyClearItems(dataSource);
		}

		public void NotifyInsertItem(object dataSource, int index, object newItem)
		{
			Implementation.NotifyInsertItem(dataSource, index, newItem);
		}

		public void NotifyRemoveItem(object dataSource, int index, object oldItem)
		{
			Implementation.NotifyRemoveItem(dataSource, index, oldItem);
		}

		public void NotifySetItem(object dataSource, int index, object oldItem, object newItem)
		{
			Implementation.NotifySetItem(dataSource, index, oldItem, newItem);
		}

		#endregion

		#region Partial Class Support Methods

		private void OnImplementation_PropertyChangedImpl(object sender, PropertyChangedEventArgs e)
		{
			OnImplementation_PropertyChanged(e.PropertyName);			
		}
		internal virtual void OnImplementation_PropertyChanged(string propertyName)
		{		
			// Some targets don't support getting the hash code of a null string
			if( string.IsNullOrEmpty(propertyName) )
			{
				// Null or empty names become the empty string, the usual signal that all
				// properties changed.
				this.OnPropertyChanged( "" );
				return;
			}

			// Names other than these four are dropped rather than forwarded.
			switch( propertyName )
			{
			case "ExcludedProperties":
			case "IncludedProperties":
			case "ItemsSource":
			case "SupportedSeriesTypes":
				this.OnPropertyChanged( propertyName );
				break;
			}
		}

		#endregion

		#region Events

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string propertyName)
		{
			// Copying the handler to a local keeps a concurrent unsubscribe from clearing it
			// between the null check and the call.
			var pc = PropertyChanged;
			if (pc != null)
				pc(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion
		#region Refresh Method
		
		public void Refresh()
		{
			// Forwards to the implementation; any resulting change reaches listeners only through
			// the PropertyChanged relay above.
			Implementation.Refresh();
		}
		#endregion

        #region RemovingDuplicates Event

        private void OnRemovingDuplicates(object sender, Charts.DataAdapters.Implementation.DataSeriesAdapterRemovingDuplicatesEventArgs args)
        {
            // The implementation's argument object is swapped for its public wrapper from
            // WidgetUtilities; the cast goes through object because the returned static type is
            // not this wrapper type. A handler setting Handled writes through to the
            // implementation's argument.
            OnRemovingDuplicates((DataSeriesAdapterRemovingDuplicatesEventArgs)(object)WidgetUtilities.ToExternalObject(args));
        }

        protected virtual void OnRemovingDuplicates(DataSeriesAdapterRemovingDuplicatesEventArgs e)
        {
            var handler = this._removingDuplicates;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// Holds this wrapper's own subscribers; the implementation event is hooked to
        /// OnRemovingDuplicates only while this is non-null.
        /// </summary>
        private DataSeriesAdapterRemovingDuplicatesEventHandler _removingDuplicates;

        public event DataSeriesAdapterRemovingDuplicatesEventHandler RemovingDuplicates
        {
            add
            {
                var saved = this._removingDuplicates;
                // Combining with a null handler leaves the list unchanged, so no hook is made if
                // it was empty.
                this._removingDuplicates = (DataSeriesAdapterRemovingDuplicatesEventHandler)System.Delegate.Combine(this._removingDuplicates, value);
                // Hooks the implementation only on the change from no handlers to some, so a
                // second handler does not register OnRemovingDuplicates twice.
                if (_removingDuplicates != null && saved == null)
                {
                    this.Implementation.RemovingDuplicates += new Charts.DataAdapters.Implementation.DataSeriesAdapterRemovingDuplicatesEventHandler(OnRemovingDuplicates);
                }
                // Called on every add and remove, even when the hook did not change.
                Implementation.OnEventChanged("RemovingDuplicates");
            }
            remove
            {
                var saved = this._removingDuplicates;
                // Delegate.Remove drops the last matching occurrence; removing a handler that was
                // never added leaves the list unchanged and keeps the hook.
                this._removingDuplicates = (DataSeriesAdapterRemovingDuplicatesEventHandler)System.Delegate.Remove(this._removingDuplicates, value);
                if (this._removingDuplicates == null && saved != null)
                {
                    // A new delegate for the same method and target compares equal to the one
                    // added, so this removes the earlier subscription.
                    this.Implementation.RemovingDuplicates -= new Charts.DataAdapters.Implementation.DataSeriesAdapterRemovingDuplicatesEventHandler(OnRemovingDuplicates);
                }
                Implementation.OnEventChanged("RemovingDuplicates");
            }
        }

        #endregion
        #region RemovingUnsupported Event

        private void OnRemovingUnsupported(object sender, Charts.DataAdapters.Implementation.DataSeriesAdapterRunEventArgs args)
        {
            OnRemovingUnsupported((DataSeriesAdapterRunEventArgs)(object)WidgetUtilities.ToExternalObject(args));
        }

        protected virtual void OnRemovingUnsupported(DataSeriesAdapterRunEventArgs e)
        {
            var handler = this._removingUnsupported;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// Follows the same pattern as RemovingDuplicates: hooked on the first handler, unhooked
        /// after the last, with each argument converted to DataSeriesAdapterRunEventArgs.
        /// </summary>
        private DataSeriesAdapterRunEventHandler _removingUnsupported;

        public event DataSeriesAdapterRunEventHandler RemovingUnsupported
        {
            add
            {
                var saved = this._removingUnsupported;
                this._removingUnsupported = (DataSeriesAdapterRunEventHandler)System.Delegate.Combine(this._removingUnsupported, value);
                if (_removingUnsupported != null && saved == null)
                {
                    this.Implementation.RemovingUnsupported += new Charts.DataAdapters.Implementation.DataSeriesAdapterRunEventHandler(OnRemovingUnsupported);
                }
                Implementation.OnEventChanged("RemovingUnsupported");
            }
            remove
            {
                var saved = this._removingUnsupported;
                this._removingUnsupported = (DataSeriesAdapterRunEventHandler)System.Delegate.Remove(this._removingUnsupported, value);
                if (this._removingUnsupported == null && saved != null)
                {
                    this.Implementation.RemovingUnsupported -= new Charts.DataAdapters.Implementation.DataSeriesAdapterRunEventHandler(OnRemovingUnsupported);
                }
                Implementation.OnEventChanged("RemovingUnsupported");
            }
        }

        #endregion
    }
}
