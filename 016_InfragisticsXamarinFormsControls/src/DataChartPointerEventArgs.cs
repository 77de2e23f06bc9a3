using System;
using System.Runtime.CompilerServices;
using ImpPointerEventArgs = Infragistics.Controls.Charts.Implementation.DataChartPointerEventArgs;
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
	/// <para>
	/// <b>Notes: </b>
	/// The <b>DataChartPointerEventArgs</b> object derives from Xamarin.Forms event args <b>EventArgs </b>instead of Infragistics XF's
	/// event args <b>InputEventArgs</b>. This is due to the discrepancy between Xamarin.Forms' event registration approach (passing EventHandler directly to add/remove), and
	/// Infragistics XF's (passing Action&lt;T>, which imposes that some of the XF event args inherit <b>InputEventArgs</b>).
	/// </para>
	/// </summary>
	[ComponentModel.EditorBrowsable(ComponentModel.EditorBrowsableState.Never)]
	public class DataChartPointerEventArgs : System.EventArgs, Infragistics.Portable.Runtime.IXFWidgetExternalObject
	{ 
		internal readonly ImpPointerEventArgs _implementation;
		
		/// <summary>
		/// Linking the implementation back to this wrapper lets later lookups return this same
		/// object instead of creating a new wrapper each time.
		/// </summary>
		internal DataChartPointerEventArgs( ImpPointerEventArgs impl )
		{
			this._implementation = impl;
			this._implementation.XfExternalObject = this;
}




		
		/// <summary>
		/// Running the chart registration first ensures the Chart and Series getters can map
		/// internal objects to their wrappers.
		/// </summary>
		static DataChartPointerEventArgs()
		{
			
DataChartXFExternalObjectRegistration.Init();
		}
		

		
		/// <summary>
		/// Gets the chart containing the affected <see cref="Series"/>
		/// </summary>
		[Infragistics.Portable.Runtime.WidgetSkipExternalCheck]
		public SeriesViewer Chart
		{
			get
			{
				// The cast fails if the wrapper registered for the internal chart is not a
				// SeriesViewer.
				return (SeriesViewer)WidgetUtilities.ToXFExternalObject( this.Implementation.Chart );
			}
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

	object IXFWidgetExternalObject.XFInternalObject
	{
		// Exposes the wrapped object so the shared runtime can map this wrapper back to its
		// implementation.
		get { return this.Implementation; }
	}

#endregion



		
		/// <summary>
		/// Gets the original source of the event.
		/// </summary>
		
		public object OriginalSource
		{
			get
			{
				return this.Implementation.OriginalSource;
			}
		}
		/// <summary>
		/// Gets the series affected by the event
		/// </summary>
		
		public Series Series
		{
			get
			{
				// The internal series is converted through the registry so handlers receive the
				// same public Series wrapper the app created.
				return (Series)WidgetUtilities.ToXFExternalObject( this.Implementation.Series );
			}
		}
		

		/// <summary>Provides a string representation of this object.</summary>
		public override string ToString()
		{
			return this.Implementation.ToString();
		}

	}
	
}
