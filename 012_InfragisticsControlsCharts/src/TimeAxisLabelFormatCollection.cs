using System;
using Infragistics.Collections;
using Infragistics.Controls.Charts;
using Infragistics.Optimizations;
using Infragistics.Portable.Runtime; 

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Keeps a collection of TimeAxisLabelFormat items that are used for applicable formatting of the 
    /// XAxis based upon the date range. Each item in the TimeXAxis.LabelFormat collection must specify 
    /// a Range greater than the previous item.  
    /// </summary>
    public class TimeAxisLabelFormatCollection : ObservableCollectionWrapper<TimeAxisLabelFormat>, IWidgetExternalObject
	{
        /// <summary>
        /// Inner collection. The adapter built in the constructor reads and writes through it, so
        /// the wrapper list and this one always hold the same items.
        /// </summary>
        internal readonly Infragistics.Controls.Charts.Implementation.TimeAxisLabelFormatCollection _implementation;

		#region Constructor
		static TimeAxisLabelFormatCollection()
		{
			DataChartExternalObjectRegistration.Init();
		}


		/// <summary>
		/// Initializes a new instance of the TimeAxisLabelFormatCollection class.
		/// </summary>
		public TimeAxisLabelFormatCollection() : this(new Infragistics.Controls.Charts.Implementation.TimeAxisLabelFormatCollection())
		{
        }
        /// <summary>
        /// Inner formats become wrappers on read, and wrappers become inner formats on write. A
        /// wrong type on either side fails the cast with InvalidCastException.
        /// </summary>
        internal TimeAxisLabelFormatCollection(Infragistics.Controls.Charts.Implementation.TimeAxisLabelFormatCollection impl) : base(
            new AdapterNotifyCollection<TimeAxisLabelFormat, Infragistics.Controls.Charts.Implementation.TimeAxisLabelFormat >(impl, (zz) => (TimeAxisLabelFormat)WidgetUtilities.ToExternalObject(zz),
                (zz) => (Infragistics.Controls.Charts.Implementation.TimeAxisLabelFormat)WidgetUtilities.FromExternalObject(zz)))
        {
			_implementation = impl; 
            // Back-link set only after the base adapter exists, so the inner collection can reach
            // this wrapper.
            _implementation.ExternalObject = this;
        }

		#endregion 

		#region Properties

		internal Infragistics.Controls.Charts.Implementation.TimeAxisLabelFormatCollection Implementation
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
