/*
 * Wraps an implementation ring series collection so public code works with public RingSeriesBase
 * objects while the stored items stay implementation objects. An adapter converts each item in
 * both directions, and the wrapper and the implementation hold references to each other.
 */
namespace Infragistics.Controls.Charts
{
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;

	public class RingSeriesCollection : global::Infragistics.Collections.ObservableCollectionWrapper<Infragistics.Controls.Charts.RingSeriesBase>, Infragistics.Portable.Runtime.IWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Charts.Implementation.RingSeriesCollection _implementation;
		public RingSeriesCollection() : 
				this(new Infragistics.Controls.Charts.Implementation.RingSeriesCollection())
		{

		}
		/// <summary>
		/// Items read from the collection pass through ToExternalObject, and items written pass
		/// through FromExternalObject before they reach the implementation list.
		/// </summary>
		internal RingSeriesCollection(Infragistics.Controls.Charts.Implementation.RingSeriesCollection impl) : 
				base(new global::Infragistics.Collections.AdapterNotifyCollection<Infragistics.Controls.Charts.RingSeriesBase, Infragistics.Controls.Charts.Implementation.RingSeriesBase>(impl, 
					(zz) => (Infragistics.Controls.Charts.RingSeriesBase)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(zz), 
					(zz) => (Infragistics.Controls.Charts.Implementation.RingSeriesBase)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(zz)))
		{
			_implementation = impl;
			// Stores this wrapper on the implementation as its ExternalObject, which pairs the two
			// objects one to one.
			_implementation.ExternalObject = this;
		}

		static RingSeriesCollection()
		{
			DataChartExternalObjectRegistration.Init();
		}

		
		internal Infragistics.Controls.Charts.Implementation.RingSeriesCollection Implementation
		{
			get
			{
				return this._implementation;
			}
		}
		
		object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;
			}
		}
		
	}
}
