using Windows = System.Windows; using Media = Infragistics.Controls; namespace Infragistics.Controls.Charts
{
	/// <summary>
    /// Provides information for the <see cref="CalloutLayer.CalloutSeriesSelecting"/> event.
    /// </summary>
    public class CalloutSeriesSelectingEventArgs : Infragistics.Portable.Runtime.IWidgetExternalObject
	{
		/// <summary>
		/// Each wrapper owns exactly one engine args object, and that object points back to this
		/// wrapper.
		/// </summary>
		internal readonly Charts.Implementation.CalloutSeriesSelectingEventArgs _implementation;

        /// <summary>
        /// Initializes a new instance of the <see cref="CalloutSeriesSelectingEventArgs"/> class.
        /// </summary>
        public CalloutSeriesSelectingEventArgs() : this(new Charts.Implementation.CalloutSeriesSelectingEventArgs())
        {
        }


        internal CalloutSeriesSelectingEventArgs(Charts.Implementation.CalloutSeriesSelectingEventArgs impl)
		{
			this._implementation = impl;
			// The back link lets later lookups of the engine args return this same wrapper instead
			// of creating a new one.
			this._implementation.ExternalObject = this;
		}

        static CalloutSeriesSelectingEventArgs()
        {
            // Runs once per type, before the first instance, so the mapping between engine and
            // public types exists before any conversion.
            DataChartExternalObjectRegistration.Init();
        }
        /// <summary>
        /// Gets the underlying implementation instance.
        /// </summary>
        internal Charts.Implementation.CalloutSeriesSelectingEventArgs Implementation
		{
			get
			{
				return this._implementation;
			}
		}

		/// <summary>
        /// Gets the item instance to access the callout for from the event.
        /// </summary>
		public object Item
		{
			get
			{
				return this.Implementation.Item;
			}
		}

		object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;
			}
		}
        /// <summary>
        /// Gets or sets the series to use for the callout.
        /// </summary>
        public Series Series
        {
            get
            {
                return (Series)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.Series);
            }

            set
            {
                // Setting a series writes it into the engine args, which is where the layer reads
                // the chosen series from.
                this.Implementation.Series = (Charts.Implementation.Series)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value);
            }
        }

        /// <summary>
        /// Gets or sets the value for the series name for the colored callout.
        /// </summary>
        public string SeriesName
        {
            get
            {
                return this.Implementation.SeriesName;
            }

            set
            {
                this.Implementation.SeriesName = value;
            }
        }

        /// <summary>
        /// Gets the X value of the callout.
        /// </summary>
        public object XValue
        {
            get
            {
                return this.Implementation.XValue;
            }
        }

        /// <summary>
        /// Gets the Y value of the callout.
        /// </summary>
        public object YValue
        {
            get
            {
                return this.Implementation.YValue;
            }
        }
    }
}
