/*
 * Exposes an implementation range collection as an observable collection of public
 * LinearGraphRange wrappers, converting items in each direction through the external-object
 * mapping, and links the implementation back to this wrapper.
 */
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Gauges
{
	public  partial class LinearGraphRangeCollection :
															Infragistics.Collections.ObservableCollectionWrapper<LinearGraphRange>

														, IWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Gauges.Implementation.LinearGraphRangeCollection _implementation;
		
		#region Constructor
		static LinearGraphRangeCollection()
		{
			// Makes sure the type-to-wrapper table is filled before any item is converted.
			GaugeExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Creates a new instance of the <see cref="LinearGraphRangeCollection"/> class.
		/// </summary>
		public LinearGraphRangeCollection() : this(new Infragistics.Controls.Gauges.Implementation.LinearGraphRangeCollection())
		{
		}
		#endregion //Constructor

		/// <summary>
		/// The adapter turns implementation ranges into wrappers when items are read and turns
		/// wrappers back into implementation ranges when items are written, so edits made here
		/// reach impl.
		/// </summary>
		internal LinearGraphRangeCollection(Infragistics.Controls.Gauges.Implementation.LinearGraphRangeCollection impl) : base(new Infragistics.Collections.AdapterNotifyCollection<LinearGraphRange, Infragistics.Controls.Gauges.Implementation.XamLinearGraphRange>(impl, zz => (LinearGraphRange)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(zz), zz => (Infragistics.Controls.Gauges.Implementation.XamLinearGraphRange)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(zz)))
		{
			this._implementation = impl;
			// Back-reference that lets code holding only the implementation collection reach this
			// wrapper.
			this._implementation.ExternalObject = this;
		}

	#region Properties


		internal  Infragistics.Controls.Gauges.Implementation.LinearGraphRangeCollection Implementation
		{
			get
			{
				return _implementation;
			}
		}

	#region IWidgetExternalObject Members

		object IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;


			}
		}

	#endregion // IWidgetExternalObject Members

		#endregion //Properties
	}

}
