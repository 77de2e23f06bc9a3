/*
 * Public collection of stacked fragment series layered over an implementation collection. An
 * adapter converts each item in both directions between the public StackedFragmentSeries wrapper
 * and its implementation object, so reads and writes through this collection act on the
 * implementation's items. The class also relays the implementation's CollectionResetting event and
 * hooks it only while public handlers are attached.
 */
namespace Infragistics.Controls.Charts
{
    using System;

    /// <summary>
	/// Represents a collection of stacked series.
	/// </summary>
	public class StackedSeriesCollection : Infragistics.Collections.ObservableCollectionWrapper<Infragistics.Controls.Charts.StackedFragmentSeries>, Infragistics.Portable.Runtime.IWidgetExternalObject
	{
        #region Constructor


        /// <summary>
        /// Initializes an instance of <see cref="StackedSeriesCollection"/>.
        /// </summary>
        public StackedSeriesCollection()
            : this(new Infragistics.Controls.Charts.Implementation.StackedSeriesCollection())
        {
        }


        #region Internal Constructors\Initialization

        /// <summary>
        /// Wraps the given implementation class with the _external object.
        /// </summary>
        internal StackedSeriesCollection(Infragistics.Controls.Charts.Implementation.StackedSeriesCollection impl)
            : base(
                    new Infragistics.Collections.AdapterNotifyCollection<Infragistics.Controls.Charts.StackedFragmentSeries, Infragistics.Controls.Charts.Implementation.StackedFragmentSeries>(
                        impl,
                        zz => ((Infragistics.Controls.Charts.StackedFragmentSeries)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(zz)),
                        zz => ((Infragistics.Controls.Charts.Implementation.StackedFragmentSeries)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(zz))
                    )
                )
        {
            // Assigned after the base constructor has already wrapped impl in the adapter. The
            // adapter's converters go through ToExternalObject and FromExternalObject, not through
            // this field.
            this._implementation = impl;
            // Stores this wrapper on the implementation as its external object, linking the two in
            // both directions.
            this._implementation.ExternalObject = this;
        }

        /// <summary>
        /// Runs once per type, before the first instance constructor body, so
        /// DataChartExternalObjectRegistration.Init has been called before either constructor runs.
        /// </summary>
        static StackedSeriesCollection()
        {
            Infragistics.Controls.Charts.DataChartExternalObjectRegistration.Init();
        }
        #endregion

        #endregion

        #region IWidgetExternalObject implementation

        /// <summary>
        /// Readonly and set only in the internal constructor, so the wrapper stays bound to one
        /// implementation collection for its whole life.
        /// </summary>
        internal readonly Infragistics.Controls.Charts.Implementation.StackedSeriesCollection _implementation;

        internal Infragistics.Controls.Charts.Implementation.StackedSeriesCollection Implementation
        {
            get
            {
                return this._implementation;
            }
        }

        object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
        {
            get { return this.Implementation; }
        }

        #endregion IWidgetExternalObject implementation

        #region CollectionResetting

        private System.EventHandler<System.EventArgs> _collectionResetting;
        /// <summary>
        /// Notifies that reset to data items in the collection started.
        /// </summary>
        public event System.EventHandler<System.EventArgs> CollectionResetting
        {
            add
            {
                var original = this._collectionResetting;
                this._collectionResetting += value;
                // Hooks the implementation event only when the first public handler arrives. Later
                // handlers just join the multicast delegate, and OnEventChanged is still called on
                // every add.
                if (this._collectionResetting != null && original == null)
                {
                    this.Implementation.CollectionResetting += OnCollectionResetting;
                }

                this.Implementation.OnEventChanged("CollectionResetting");
            }
            remove
            {
                var original = this._collectionResetting;
                this._collectionResetting -= value;
                // Detaches only when the last public handler is removed. For example, two adds
                // followed by one remove keep the hook in place.
                if (this._collectionResetting == null && original != null)
                {
                    this.Implementation.CollectionResetting -= OnCollectionResetting;
                }

                this.Implementation.OnEventChanged("CollectionResetting");
            }
        }

        private void OnCollectionResetting(object sender, System.EventArgs e)
        {
            // The EventArgs pass through unchanged, because no wrapper conversion applies to a
            // plain EventArgs.
            OnCollectionResetting(e);
        }

        /// <summary>
        /// Called when reset to data items in the collection started.
        /// </summary>
        protected virtual void OnCollectionResetting(System.EventArgs e)
        {
            // The local copy keeps a concurrent removal from nulling the delegate between the
            // check and the call.
            var handler = this._collectionResetting;

            if (handler != null)
            {
                 handler(this, e);
            }
        }
        #endregion
    }


}
