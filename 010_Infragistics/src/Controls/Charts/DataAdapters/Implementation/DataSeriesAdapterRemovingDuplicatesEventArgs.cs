using Infragistics.Core.Controls.Charts.DataAdapters;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Portable.Runtime;
using System;

namespace Infragistics.Controls.Charts.DataAdapters.Implementation
{
    /// <summary>
    /// Arguments for DataSeriesAdapter.RemovingDuplicates.
    /// </summary>
	[Infragistics.Portable.Runtime.Widget]
	[TSIgnore]
    internal class DataSeriesAdapterRemovingDuplicatesEventArgs : IWidgetInternalObject, IXFWidgetInternalObject
    {
		
		/// <summary>
		/// Weak so these args never keep their external wrapper alive. The getter returns null
		/// after collection.
		/// </summary>
		WeakReference _xfExternalObject;
		internal object XfExternalObject
		{
			get
			{
				if (_xfExternalObject == null)
					return null;

				return _xfExternalObject.Target;
			}
			set
			{
				this._xfExternalObject = value == null ? null : new WeakReference(value);
			}
		}
		
		object IXFWidgetInternalObject.XFExternalObject
		{
			// Falls back to the factory when no wrapper is set or the weak target has been
			// collected.
			get { return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
		}

		[WFWidget()]
		internal object ExternalObject;

		object IWidgetInternalObject.ExternalObject
		{
			[WFWidget()]
			get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
		}

		/// <summary>
		/// Identifies the context of the data and what context and intents were available on paths where it was found.
		/// </summary>
		public DataSeriesAdapterRunContext RunContext { get; internal set; }

		/// <summary>
		/// The exact path of the part of the incoming data source where the duplicates were found.
		/// </summary>
		public string DataSourcePath { get; internal set; }

		/// <summary>
		/// The path of the duplicate
		/// </summary>
		public string DuplicatePath { get; internal set; }

		/// <summary>
		/// The series that share the duplicate path.
		/// </summary>
		public DataSeries[] MatchingSeries { get; internal set; }

		/// <summary>
		/// If set to true, will prevent further duplicate handling.
		/// </summary>
		public bool Handled { get; set; }
    }
}
