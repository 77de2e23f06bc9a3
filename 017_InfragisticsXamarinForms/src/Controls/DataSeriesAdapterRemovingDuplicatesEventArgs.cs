/*
 * Exposes a chart RemovingDuplicates event-argument object to Xamarin.Forms code and forwards each
 * property to the wrapped implementation. The adapter wrapper gets instances through
 * WidgetUtilities.ToXFExternalObject when it relays the event. Setting Handled on this wrapper
 * writes straight to the implementation object, so the value is visible on both sides.
 */
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls
{
	/// <summary>
	/// Event args for the RemovingDuplicates activity on the DataSeriesAdapter.
	/// </summary>
	public class DataSeriesAdapterRemovingDuplicatesEventArgs : IXFWidgetExternalObject
    {
        internal readonly Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapterRemovingDuplicatesEventArgs _implementation;

        /// <summary>
        /// Forces the factory registration, so implementation arguments of this kind can be turned
        /// into this wrapper type.
        /// </summary>
        static DataSeriesAdapterRemovingDuplicatesEventArgs()
        {
            DVXFExternalObjectRegistration.Init();
        }

        #region Constructor
		/// <summary>
		/// CTor
		/// </summary>
        public DataSeriesAdapterRemovingDuplicatesEventArgs()
            : this(new Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapterRemovingDuplicatesEventArgs())
        {
        }

        internal DataSeriesAdapterRemovingDuplicatesEventArgs(Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapterRemovingDuplicatesEventArgs impl)
        {
            this._implementation = impl;
            // Links the implementation back to this wrapper.
            this._implementation.XfExternalObject = this;
        }
	    #endregion // Constructor

        public string DataSourcePath
        {
            get { return this.Implementation.DataSourcePath; }
        }

        public string DuplicatePath
        {
            get { return this.Implementation.DuplicatePath; }
        }

        public bool Handled
        {
            get { return this.Implementation.Handled; }
            // Writes through to the implementation rather than storing the flag here.
            set { this.Implementation.Handled = value; }
        }

        internal Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapterRemovingDuplicatesEventArgs Implementation
        {
            get { return this._implementation; }
        }

        object IXFWidgetExternalObject.XFInternalObject
        {
            get { return this.Implementation; }
        }

        /// <summary>
        /// The DataSeries items are core types, so they are returned as they come from the
        /// implementation, with no wrapper conversion.
        /// </summary>
        public Infragistics.Core.Controls.Charts.DataAdapters.DataSeries[] MatchingSeries
        {
            get { return this.Implementation.MatchingSeries; }
        }

        public Infragistics.Core.Controls.Charts.DataAdapters.DataSeriesAdapterRunContext RunContext
        {
            get { return this.Implementation.RunContext; }
        }
    }
}
