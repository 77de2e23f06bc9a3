/*
 * Presents a chart adapter run event argument to public handlers, exposing the run context
 * read-only and a Handled flag that reads and writes the implementation, so the wrapper and the
 * implementation always hold the same value.
 */
using Infragistics.Collections;
using Infragistics.Controls.Charts.DataAdapters;
using Infragistics.Controls.Charts.DataAdapters.Implementation;
using Infragistics.Core;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Core.Controls.Charts.DataAdapters;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls
{	
    public  class DataSeriesAdapterRunEventArgs : IWidgetExternalObject
    {
        internal  readonly Charts.DataAdapters.Implementation.DataSeriesAdapterRunEventArgs _implementation;

		#region Constructors

		public DataSeriesAdapterRunEventArgs() : this(new Charts.DataAdapters.Implementation.DataSeriesAdapterRunEventArgs()) { }

		internal DataSeriesAdapterRunEventArgs(Charts.DataAdapters.Implementation.DataSeriesAdapterRunEventArgs impl)
		{
			_implementation = impl;
			// Sets the implementation's ExternalObject to this wrapper, pairing the two objects.
			_implementation.ExternalObject = this;
		}

		static DataSeriesAdapterRunEventArgs()
		{
			// Registration runs once, before any instance is created.
			DVExternalObjectRegistration.Init();
		}
		#endregion
		

		public bool Handled
		{
			get	{ return Implementation.Handled; }
			set { Implementation.Handled = value; }
		}		
		
		internal Charts.DataAdapters.Implementation.DataSeriesAdapterRunEventArgs Implementation
		{
			get { return _implementation; }
		}
		
		object IWidgetExternalObject.InternalObject
		{
			get { return Implementation; }
		}
		
		public Infragistics.Core.Controls.Charts.DataAdapters.DataSeriesAdapterRunContext RunContext
		{
			get { return Implementation.RunContext; }
		}

		
	
		
	}
}
