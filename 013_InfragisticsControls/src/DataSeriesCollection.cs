/*
 * Exposes a data adapter series collection as an observable collection for public code. The
 * implementation is passed to the base wrapper as is, with no item conversion, since both sides
 * hold the same DataSeries type, and the implementation is linked back to this wrapper through
 * ExternalObject.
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
    public  class DataSeriesCollection : ObservableCollectionWrapper<Infragistics.Core.Controls.Charts.DataAdapters.DataSeries>, IWidgetExternalObject
    {
        internal  readonly Charts.DataAdapters.Implementation.DataSeriesCollection _implementation;

		#region Constructors

		public DataSeriesCollection() : this(new Charts.DataAdapters.Implementation.DataSeriesCollection()) { }

		internal DataSeriesCollection(Charts.DataAdapters.Implementation.DataSeriesCollection impl) : base(impl)
		{
			_implementation = impl;
			_implementation.ExternalObject = this;
		}

		static DataSeriesCollection()
		{
			// Registration runs once, before any instance is created.
			DVExternalObjectRegistration.Init();
		}
		#endregion
		
		
		internal Charts.DataAdapters.Implementation.DataSeriesCollection Implementation
		{
			get { return _implementation; }
		}
		
		object IWidgetExternalObject.InternalObject
		{
			get { return Implementation; }
		}

		
	
		
	}
}
