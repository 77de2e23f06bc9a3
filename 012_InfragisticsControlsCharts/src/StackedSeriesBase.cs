/*
 * Base wrapper shared by the stacked series types. It exposes the fragment collection and two
 * flags of the wrapped implementation, and adds its three property names to the change
 * notifications raised by its base. It also relays the implementation's SeriesCreated event to
 * public handlers, converting the arguments to their public wrapper type first. The implementation
 * event is hooked only while at least one public handler is attached.
 */
namespace Infragistics.Controls.Charts
{
    /// <summary>
	/// Represents base class for in-built stacked series types.
	/// </summary>
	public abstract class StackedSeriesBase : Infragistics.Controls.Charts.CategorySeries
	{
        #region Constructors\Initialization

        /// <summary>
        /// Internal, so only types in this assembly can derive. The implementation object goes
        /// straight to the category series base.
        /// </summary>
        internal StackedSeriesBase(Infragistics.Controls.Charts.Implementation.StackedSeriesBase impl)
            : base(impl)
        {
        }

        #endregion //Constructors\Initialization

        #region AutoGenerateSeries

        /// <summary>
        /// Gets or sets value indicating whether the fragments are automatically converted to series.
        /// </summary>
        public bool AutoGenerateSeries
        {
            get
            {
                return this.Implementation.AutoGenerateSeries;
            }

            set
            {
                this.Implementation.AutoGenerateSeries = value;
            }
        }



        #endregion //AutoGenerateSeries

        #region IWidgetExternalObject implementation

        /// <summary>
        /// Hides the base Implementation with the stacked implementation type. The cast holds
        /// because the constructor accepts only that type.
        /// </summary>
        internal new Infragistics.Controls.Charts.Implementation.StackedSeriesBase Implementation
        {
            get
            {
                return (Infragistics.Controls.Charts.Implementation.StackedSeriesBase)this._implementation;
            }
        }



        #endregion IWidgetExternalObject implementation

        #region ReverseLegendOrder

        /// <summary>
        /// Gets or sets value indicating whether the series appear in the legend in reversed order.
        /// </summary>
        public bool ReverseLegendOrder
        {
            get
            {
                return this.Implementation.ReverseLegendOrder;
            }

            set
            {
                this.Implementation.ReverseLegendOrder = value;
            }
        }



        #endregion //ReverseLegendOrder

        #region Series

        /// <summary>
        /// Gets or sets item collection of the series that create stacked series.
        /// </summary>
        public Infragistics.Controls.Charts.StackedSeriesCollection Series
        {
            get
            {
                // Read-only. Each get converts the implementation collection to its public
                // StackedSeriesCollection wrapper through ToExternalObject and casts the result.
                return (Infragistics.Controls.Charts.StackedSeriesCollection)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.Series);
            }
        }



        #endregion //Series


        #region Override implementation of IDynamicPropertyHelper

        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            // The base runs first so inherited names are handled there. This switch only raises
            // the three names declared in this class; any other name falls through with no further
            // effect.
            base.OnImplementation_PropertyChanged(propertyName);
            switch (propertyName)
            {
                case "AutoGenerateSeries":
                case "ReverseLegendOrder":
                case "Series":
                    this.OnPropertyChanged(propertyName);
                    break;
            }
        }

        #endregion

        #region SeriesCreated

        /// <summary>
        /// Holds the public handlers apart from the implementation's event, so the relay hook can
        /// depend on whether this delegate is empty.
        /// </summary>
        private Infragistics.Controls.Charts.StackedSeriesCreatedEventHandler _seriesCreated;
        /// <summary>
        /// Notifies when stacked series are created.
        /// </summary>
        public event Infragistics.Controls.Charts.StackedSeriesCreatedEventHandler SeriesCreated
        {
            // OnEventChanged is called on every add and remove, even when the hook on the
            // implementation does not change.
            add
            {
                var original = this._seriesCreated;
                this._seriesCreated += value;
                // Hooks the implementation only on the null to non-null change. Adding A
                // subscribes and adding B does not subscribe again, so one implementation event
                // runs A and B once each.
                if (this._seriesCreated != null && original == null)
                {
                    this.Implementation.SeriesCreated += OnSeriesCreated;
                }

                ((Infragistics.Controls.Charts.Implementation.Series)this.Implementation).OnEventChanged("SeriesCreated");
            }
            remove
            {
                var original = this._seriesCreated;
                this._seriesCreated -= value;
                // Detaches only when the last handler goes. Removing A while B remains keeps the
                // hook; removing B then drops it.
                if (this._seriesCreated == null && original != null)
                {
                    this.Implementation.SeriesCreated -= OnSeriesCreated;
                }

                ((Infragistics.Controls.Charts.Implementation.Series)this.Implementation).OnEventChanged("SeriesCreated");
            }
        }

        private void OnSeriesCreated(object sender, Infragistics.Controls.Charts.Implementation.StackedSeriesCreatedEventArgs e)
        {
            // Converts the implementation arguments to the public StackedSeriesCreatedEventArgs
            // before any public handler sees them.
            OnSeriesCreated(
                    (Infragistics.Controls.Charts.StackedSeriesCreatedEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(e)
                );
        }

        /// <summary>
        /// Called when stacked series are created.
        /// </summary>
        protected virtual void OnSeriesCreated(Infragistics.Controls.Charts.StackedSeriesCreatedEventArgs e)
        {
            // Copying the field into a local first means a handler removed between the null check
            // and the call cannot leave a null delegate to invoke.
            var handler = this._seriesCreated;

            if (handler != null)
            {
                 handler(this, e);
            }
        }
        #endregion
    }


}
