/*
 * Exposes a chart RemovingUnsupported event-argument object to Xamarin.Forms code, forwarding
 * Handled and RunContext to the wrapped implementation. Instances reach handlers through the
 * factory table when the adapter wrapper relays the event.
 */
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls
{
	/// <summary>
	/// Event args for the ActiveSeriesType collision logic onthis class.
	/// </summary>
	public class DataSeriesAdapterRunEventArgs : IXFWidgetExternalObject
    {
        internal readonly Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapterRunEventArgs _implementation;

        static DataSeriesAdapterRunEventArgs()
        {
            // Ensures the factory registration exists before this type is first used.
            DVXFExternalObjectRegistration.Init();
        }

        #region Constructor
		/// <summary>
		/// CTor.
		/// </summary>
        public DataSeriesAdapterRunEventArgs()
            : this(new Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapterRunEventArgs())
        {
        }

        internal DataSeriesAdapterRunEventArgs(Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapterRunEventArgs impl)
        {
            this._implementation = impl;
            this._implementation.XfExternalObject = this;
        }
	    #endregion //Constructor

        public bool Handled
        {
            get { return this.Implementation.Handled; }
            // The setter writes directly to the implementation, so a handler's choice is seen by
            // the code holding the implementation arguments.
            set { this.Implementation.Handled = value; }
        }

        internal Infragistics.Controls.Charts.DataAdapters.Implementation.DataSeriesAdapterRunEventArgs Implementation
        {
            get { return this._implementation; }
        }

        object IXFWidgetExternalObject.XFInternalObject
        {
            get { return this.Implementation; }
        }

        public Infragistics.Core.Controls.Charts.DataAdapters.DataSeriesAdapterRunContext RunContext
        {
            get { return this.Implementation.RunContext; }
        }
    }
}
