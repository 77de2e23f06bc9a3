/*
 * Presents a chart adapter's removing-duplicates event argument to public handlers. Paths,
 * matching series and run context are read straight from the implementation, and Handled is the
 * only writable member; setting it stores the value on the implementation object rather than on
 * the wrapper.
 */
using Infragistics.Collections;
using Infragistics.Controls.Charts.DataAdapters;
using Infragistics.Controls.Charts.DataAdapters.Implementation;
using Infragistics.Core;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Core.Controls.Charts.DataAdapters;
using Infragistics.Portable;
using Infragistics.Portable.Runtime;
namespace Infragistics.Controls
{	
    public  class DataSeriesAdapterRemovingDuplicatesEventArgs : IWidgetExternalObject
    {
        internal  readonly Charts.DataAdapters.Implementation.DataSeriesAdapterRemovingDuplicatesEventArgs _implementation;

		#region Constructors

		/// <summary>
		/// The public constructor builds a fresh implementation, while the internal one wraps an
		/// existing implementation.
		/// </summary>
		public DataSeriesAdapterRemovingDuplicatesEventArgs() : this(new Charts.DataAdapters.Implementation.DataSeriesAdapterRemovingDuplicatesEventArgs()) { }

		internal DataSeriesAdapterRemovingDuplicatesEventArgs(Charts.DataAdapters.Implementation.DataSeriesAdapterRemovingDuplicatesEventArgs impl)
		{
			_implementation = impl;
			_implementation.ExternalObject = this;
		}

		static DataSeriesAdapterRemovingDuplicatesEventArgs()
		{
			// Runs the registration once before the first instance of this type is created.
			DVExternalObjectRegistration.Init();
		}
		#endregion
		

		
		public string DataSourcePath
		{
			get { return Implementation.DataSourcePath; }
		}
		public string DuplicatePath
		{
			get { return Implementation.DuplicatePath; }
		}

		public bool Handled
		{
			get	{ return Implementation.Handled; }
			set { Implementation.Handled = value; }
		}		
		
		internal Charts.DataAdapters.Implementation.DataSeriesAdapterRemovingDuplicatesEventArgs Implementation
		{
			get { return _implementation; }
		}
		
		object IWidgetExternalObject.InternalObject
		{
			get { return Implementation; }
		}
		
		public Infragistics.Core.Controls.Charts.DataAdapters.DataSeries[] MatchingSeries
		{
			get { return Implementation.MatchingSeries; }
		}
		
		public Infragistics.Core.Controls.Charts.DataAdapters.DataSeriesAdapterRunContext RunContext
		{
			get { return Implementation.RunContext; }
		}

		
	
		
	}
}
