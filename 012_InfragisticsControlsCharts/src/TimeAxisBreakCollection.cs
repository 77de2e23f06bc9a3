/*
 * Presents an implementation-side list of time axis breaks as an observable collection of public
 * TimeAxisBreak objects. The base wraps an AdapterNotifyCollection around the implementation list,
 * converting each item outward with ToExternalObject and inward with FromExternalObject, so both
 * sides hold the same elements. After construction the implementation points back to this wrapper
 * through ExternalObject.
 */
using Infragistics.Collections;
using Infragistics.Controls.Charts;
using Infragistics.Optimizations;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
    public class TimeAxisBreakCollection : ObservableCollectionWrapper<TimeAxisBreak>, IWidgetExternalObject
	{
        internal readonly Infragistics.Controls.Charts.Implementation.TimeAxisBreakCollection _implementation;

		#region Constructor
		/// <summary>
		/// Runs the registration once, before the first instance is created or a static member is
		/// used.
		/// </summary>
		static TimeAxisBreakCollection()
		{
			DataChartExternalObjectRegistration.Init();
		}


		/// <summary>
		/// Initializes a new instance of the TimeAxisBreakCollection class.
		/// </summary>
		public TimeAxisBreakCollection() : this(new Infragistics.Controls.Charts.Implementation.TimeAxisBreakCollection())
		{
        }
        internal TimeAxisBreakCollection(Infragistics.Controls.Charts.Implementation.TimeAxisBreakCollection impl) : base(
            new AdapterNotifyCollection<TimeAxisBreak, Infragistics.Controls.Charts.Implementation.TimeAxisBreak >(impl, (zz) => (TimeAxisBreak)WidgetUtilities.ToExternalObject(zz),
                (zz) => (Infragistics.Controls.Charts.Implementation.TimeAxisBreak)WidgetUtilities.FromExternalObject(zz)))
        {
			_implementation = impl; 
            _implementation.ExternalObject = this;
        }

		#endregion 

		#region Properties

		internal Infragistics.Controls.Charts.Implementation.TimeAxisBreakCollection Implementation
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
