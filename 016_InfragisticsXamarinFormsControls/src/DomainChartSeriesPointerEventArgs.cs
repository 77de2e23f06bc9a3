using System.Runtime.CompilerServices;
using ImpPointerEventArgs = Infragistics.Controls.Charts.Implementation.DomainChartSeriesPointerEventArgs;
using Infragistics.Portable.Utilities;
using ComponentModel = System.ComponentModel;
using Infragistics.Portable.Runtime;

using Infragistics.XamarinForms.Prism;
using Infragistics.XamarinForms.Prism.Events;
using Infragistics.XamarinForms.Prism.Native;
using Infragistics.XamarinForms.Prism.FlatUI;
namespace Infragistics.XamarinForms.Controls.Charts {
	/// <summary>
	/// <para>An event argument provided by an event indicating that the pointer is over an item area.</para>
	/// </summary>
	public class DomainChartSeriesPointerEventArgs :  Infragistics.Portable.Runtime.IXFWidgetExternalObject
	{ 
		internal readonly ImpPointerEventArgs _implementation;
		
		/// <summary>
		/// The back-reference from the implementation lets the registry return this existing
		/// wrapper for the same internal event args.
		/// </summary>
		internal DomainChartSeriesPointerEventArgs( ImpPointerEventArgs impl )
		{
			this._implementation = impl;
			this._implementation.XfExternalObject = this;
}




		
		/// <summary>
		/// Runs the chart registration so the Series getter can resolve its wrapper.
		/// </summary>
		static DomainChartSeriesPointerEventArgs()
		{
			
DataChartXFExternalObjectRegistration.Init();
		}
		

		
		/// <summary>
		/// Gets the Implementation (internal) object that this XF class wraps.
		/// </summary>
		internal ImpPointerEventArgs Implementation
		{
			get
			{
				return _implementation;
			}
		}
		
		/// <summary>
		/// <para>Gets the data item found at the current mouse position.</para>
		/// <para>This property is available on additional platforms such as iOS and Android which does not by default have events/properties (in Silverlight only) available on the registered
		/// toItem marker via <see cref="P:Infragistics.Controls.Charts.XamDataChart.ToItemMarkerTemplate" />.</para>
		/// </summary>
		
		public object Item
		{
			get
			{
				return this.Implementation.Item;
			}
		}
#region IXFWidgetExternalObject implementation

	/// <summary>
	/// The runtime uses this to get from the public wrapper back to the internal event args.
	/// </summary>
	object IXFWidgetExternalObject.XFInternalObject
	{
		get { return this.Implementation; }
	}

#endregion




		
		/// <summary>
		/// Gets the series affected by the event
		/// </summary>
		
		public Series Series
		{
			get
			{
				// The cast throws if the registered wrapper for this object is not a Series.
				return (Series)WidgetUtilities.ToXFExternalObject( this.Implementation.Series );
			}
		}
		

	}
	
}
