/*
 * Wraps the implementation's collection of time axis intervals so public code sees
 * TimeAxisInterval items, in the same shape as the other wrapper collections. Items read through
 * the base pass through the adapter's first converter into their external objects, and items
 * supplied from outside go through the second converter back to the implementation type.
 */
using Infragistics.Collections;
using Infragistics.Controls.Charts;
using Infragistics.Optimizations;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
    public class TimeAxisIntervalCollection : ObservableCollectionWrapper<TimeAxisInterval>, IWidgetExternalObject
	{
        internal readonly Infragistics.Controls.Charts.Implementation.TimeAxisIntervalCollection _implementation;

		#region Constructor
		static TimeAxisIntervalCollection()
		{
			DataChartExternalObjectRegistration.Init();
		}


		/// <summary>
		/// Initializes a new instance of the TimeAxisIntervalCollection class.
		/// </summary>
		public TimeAxisIntervalCollection() : this(new Infragistics.Controls.Charts.Implementation.TimeAxisIntervalCollection())
		{
        }
        /// <summary>
        /// The casts in both lambdas require the converters to return exactly these types; an
        /// object of another type would raise InvalidCastException.
        /// </summary>
        internal TimeAxisIntervalCollection(Infragistics.Controls.Charts.Implementation.TimeAxisIntervalCollection impl) : base(
            new AdapterNotifyCollection<TimeAxisInterval, Infragistics.Controls.Charts.Implementation.TimeAxisInterval >(impl, (zz) => (TimeAxisInterval)WidgetUtilities.ToExternalObject(zz),
                (zz) => (Infragistics.Controls.Charts.Implementation.TimeAxisInterval)WidgetUtilities.FromExternalObject(zz)))
        {
			_implementation = impl; 
            // Gives the implementation a reference back to this wrapper, set only after the base
            // constructor has built the adapter.
            _implementation.ExternalObject = this;
        }

		#endregion 

		#region Properties

		internal Infragistics.Controls.Charts.Implementation.TimeAxisIntervalCollection Implementation
		{
			get
			{
				return this._implementation;
			}
		}

		#endregion 

	  object IWidgetExternalObject.InternalObject { get { return this.Implementation; } }

	}
}
