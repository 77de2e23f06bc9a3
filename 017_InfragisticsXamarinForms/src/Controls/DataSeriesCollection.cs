/*
 * Presents a chart DataSeriesCollection to Xamarin.Forms as an observable collection of
 * DataSeries. The implementation is handed to ObservableCollectionWrapper as its backing object
 * and also kept for the factory round trip.
 */
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls
{
	/// <summary>
	/// Containment class for a set of DataSeries.
	/// </summary>
    public class DataSeriesCollection : Infragistics.Collections.ObservableCollectionWrapper<Infragistics.Core.Controls.Charts.DataAdapters.DataSeries>, IXFWidgetExternalObject
    {
        internal readonly Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesCollection _implementation;

        static DataSeriesCollection()
        {
            DVXFExternalObjectRegistration.Init();
        }
        #region Constructor
        public DataSeriesCollection()
            : this(new Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesCollection())
        {
        }

        internal DataSeriesCollection(Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesCollection impl)
            : base(impl)
        {
            this._implementation = impl;
            this._implementation.XfExternalObject = this;
        }
	    #endregion // Constructor

        internal Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesCollection Implementation
        {
            get { return this._implementation; }
        }

        object IXFWidgetExternalObject.XFInternalObject
        {
            get { return this.Implementation; }
        }
    }
}
