using Infragistics.Portable.Runtime; 
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Controls.Charts.DataAdapters.Implementation;
using Infragistics.Core.Controls.Charts.DataAdapters;

namespace Infragistics.XamarinForms.Controls
{
	/// <summary>
	/// A type that maps arbitrary public CLR types into a regular data series with known properties
	/// that can be used for data visualization.
	/// </summary>
	public class DataSeriesAdapter : INotifyPropertyChanged, IXFWidgetExternalObject
    {
        internal readonly Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapter _implementation;

        private DataSeriesAdapterRemovingDuplicatesEventHandler _removingDuplicates;

        private DataSeriesAdapterRunEventHandler _removingUnsupported;

        #region Constructor
		/// <summary>
		/// CTor
		/// </summary>
        public DataSeriesAdapter()
			: this( new Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapter() ) { }

        internal DataSeriesAdapter( Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapter impl )
        {
            this._implementation = impl;
            this._implementation.XfExternalObject = this;
        }
        #endregion // Constructor

        /// <summary>
        /// XAML can give these as a single string, which the type converter turns into an array.
        /// </summary>
        [Xamarin.Forms.TypeConverter( typeof( Infragistics.XamarinForms.StringArrayTypeConverter ) )]
        public string[] ExcludedProperties
        {
            get { return this.Implementation.ExcludedProperties; }
            set { this.Implementation.ExcludedProperties = value; }
        }

        internal Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapter Implementation
        {
            get { return this._implementation; }
        }

        [Xamarin.Forms.TypeConverter( typeof( Infragistics.XamarinForms.StringArrayTypeConverter ) )]
        public string[] IncludedProperties
        {
            get { return this.Implementation.IncludedProperties; }
            set { this.Implementation.IncludedProperties = value; }
        }

        public System.Collections.IEnumerable ItemsSource
        {
            get { return this.Implementation.ItemsSource; }
            set { this.Implementation.ItemsSource = value; }
        }

        object IXFWidgetExternalObject.XFInternalObject
        {
            get { return this.Implementation; }
        }

        /// <summary>
        /// The array is passed by reference in both directions, so changing its elements later also
        /// changes what the implementation holds.
        /// </summary>
        public DataSeriesType[] SupportedSeriesTypes
        {
            get { return this.Implementation.SupportedSeriesTypes; }
            set { this.Implementation.SupportedSeriesTypes = value; }
        }

        /// <summary>
        /// These Notify methods pass item changes to the implementation with their arguments
        /// unchanged; index checks, if any, happen there.
        /// </summary>
        public void NotifyClearItems( object dataSource )
        {
            this.Implementation.NotifyClearItems( dataSource );
        }

        public void NotifyInsertItem( object dataSource, int index, object newItem )
        {
            this.Implementation.NotifyInsertItem( dataSource, index, newItem );
        }

        public void NotifyRemoveItem( object dataSource, int index, object oldItem )
        {
            this.Implementation.NotifyRemoveItem( dataSource, index, oldItem );
        }

        public void NotifySetItem( object dataSource, int index, object oldItem, object newItem )
        {
            this.Implementation.NotifySetItem( dataSource, index, oldItem, newItem );
        }

        public void Refresh()
        {
            this.Implementation.Refresh();
        }

        #region PropertyChanged

        #region Private Members

        private System.ComponentModel.PropertyChangedEventHandler _propertyChanged;

        #endregion //Private Members

        #region Methods

        /// <summary>
        /// Called when a property on the object changes.
        /// </summary>
        /// <param name="propertyName">The name of the property.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var propChanged = _propertyChanged;
            if (propChanged != null)
                propChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion //Methods

        #region Event
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                _propertyChanged += value;
            }
            remove
            {
                _propertyChanged -= value;
            }
        }
        #endregion //Event

        #endregion //PropertyChanged

        #region RemovingDuplicates

        /// <summary>
        /// The internal args are mapped to their wrapper, which has to be the registered
        /// DataSeriesAdapterRemovingDuplicatesEventArgs type for this cast to work.
        /// </summary>
        void OnRemovingDuplicates(object sender, Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapterRemovingDuplicatesEventArgs args)
        {
            OnRemovingDuplicates((DataSeriesAdapterRemovingDuplicatesEventArgs)WidgetUtilities.ToXFExternalObject(args));
        }

		/// <summary>
		/// Provides a way for users to decide how to respond to a collision in direct mapping.
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnRemovingDuplicates( DataSeriesAdapterRemovingDuplicatesEventArgs e )
		{
			// The delegate is copied to a local first, so a subscriber removed during the call
			// cannot make it null between the check and the call.
			var propChange = this._removingDuplicates;
			if ( propChange != null )
			{
				propChange( this, e );
			}
		}

		/// <summary>
		/// Occurs when the adapter mapping is set to direct and the adapter encounters two series that would map to the same
		/// data source property.
		/// </summary>
        public event DataSeriesAdapterRemovingDuplicatesEventHandler RemovingDuplicates
        {
            add
			{
				// Only the first subscriber hooks this wrapper onto the implementation's event, so
				// each raise reaches the wrapper handler once however many subscribers there are.
				var prev = this._removingDuplicates;
				this._removingDuplicates += value;
				if ( _removingDuplicates != null && prev == null )
				{
					this.Implementation.RemovingDuplicates += new Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapterRemovingDuplicatesEventHandler( this.OnRemovingDuplicates );
				}
			}

			remove
			{
				// The implementation hook is removed only when the last subscriber leaves. That
				// keeps the implementation from holding a reference to this wrapper when nobody is
				// listening.
				var prev = this._removingDuplicates;
				this._removingDuplicates -= value;
				if ( _removingDuplicates == null && prev != null )
				{
					// A new delegate over the same target and method is equal to the one added
					// earlier, so this removes it.
					this.Implementation.RemovingDuplicates -= new Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapterRemovingDuplicatesEventHandler( this.OnRemovingDuplicates );
				}
			}
        }
        #endregion

        #region RemovingUnsupported

        void OnRemovingUnsupported(object sender, Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapterRunEventArgs args)
        {
            // The internal args are mapped through the factory table to their wrapper, which the
            // cast requires to be DataSeriesAdapterRunEventArgs.
            OnRemovingUnsupported((DataSeriesAdapterRunEventArgs)WidgetUtilities.ToXFExternalObject(args));
        }

		/// <summary>
		/// Provides a way for a user to provide custom logic to remove inappropriate series of unsupported series types.
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnRemovingUnsupported( DataSeriesAdapterRunEventArgs e )
		{
			var propChange = this._removingUnsupported;
			if ( propChange != null )
			{
				propChange( this, e );
			}
		}

		/// <summary>
		/// Occurs when the adapter mapping is set to direct and the adapter encounters a collision in direct
		/// mapping. One series will map to a data source property.
		/// </summary>
        public event DataSeriesAdapterRunEventHandler RemovingUnsupported
        {
            add
			{
				// This uses the same first-in and last-out hook pattern as RemovingDuplicates, so
				// a raise never reaches the wrapper twice.
				var prev = this._removingUnsupported;
				this._removingUnsupported += value;
				if ( _removingUnsupported != null && prev == null )
				{
					this.Implementation.RemovingUnsupported += new Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapterRunEventHandler( this.OnRemovingUnsupported );
				}
			}

			remove
			{
				var prev = this._removingUnsupported;
				this._removingUnsupported -= value;
				if ( _removingUnsupported == null && prev != null )
				{
					this.Implementation.RemovingUnsupported -= new Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapterRunEventHandler( this.OnRemovingUnsupported );
				}
			}
        }

        /// <summary>
        /// Registration has to run before any event args are wrapped, since the handlers above
        /// depend on the factory table.
        /// </summary>
        static DataSeriesAdapter()
        {
            DVXFExternalObjectRegistration.Init();
        }

        #endregion
    }
}
