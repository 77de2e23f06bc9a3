/*
 * Wraps an implementation-side series pointer event so public code sees the clicked item and a
 * public Series wrapper. The internal constructor links both objects: the wrapper stores the
 * implementation, and the implementation stores the wrapper as its ExternalObject. Unlike
 * DataChartPointerEventArgs, this type does not derive from EventArgs and implements only
 * IWidgetExternalObject.
 */
namespace Infragistics.Controls.Charts
{
	using global::System.Text;
	using global::Android.Content;
	using global::Android.Views;
	using global::Android.Widget;
	using global::Android.Graphics;
	using global::Android.Util;
	using global::Infragistics.Core;
	using global::Infragistics.Portable.Runtime;
	using Infragistics.Controls.Charts.Implementation;
	using Infragistics.Controls.Charts;
	using System.Windows;
	using Infragistics.Core.Framework;
	using Infragistics.Core.Charts;
	using Infragistics.Portable.Components.UI.Framework;
	using Infragistics.Portable.Components.UI;
	using Infragistics.Core.Layouts;
	using Infragistics.Core.Media;
	using Infragistics.Portable.Controls;
	using Infragistics.Controls.Charts;
	
	
	
	
	
	
	
	
	public class DomainChartSeriesPointerEventArgs : Infragistics.Portable.Runtime.IWidgetExternalObject
	{
		
		internal readonly Infragistics.Controls.Charts.Implementation.DomainChartSeriesPointerEventArgs _implementation;
		
		internal DomainChartSeriesPointerEventArgs(Infragistics.Controls.Charts.Implementation.DomainChartSeriesPointerEventArgs impl)
			: base()
		{
			this._implementation = impl;
            _implementation.ExternalObject = this;
			
		}
		
		/// <summary>
		/// Runs the chart registration once, before the type is first used, as the other wrapper
		/// types do.
		/// </summary>
		static DomainChartSeriesPointerEventArgs()
		{
			DataChartExternalObjectRegistration.Init();
		}
		internal Infragistics.Controls.Charts.Implementation.DomainChartSeriesPointerEventArgs Implementation
		{
			get
			{
				return this._implementation;
			}
		}
		
		/// <summary>
		/// Gets the clicked data item.
		/// </summary>

		
		public object Item
		{
			get
			{
				return this.Implementation.Item;
			}
		}
		/// <summary>
		/// This is an explicit interface member: code holding only the IWidgetExternalObject view
		/// gets the implementation object back from here.
		/// </summary>
		object global::Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;
			}
		}
		
		/// <summary>
		/// Gets the series to which Item belongs.
		/// </summary>

		public Series Series
		{
			get
			{
				return (global::Infragistics.Controls.Charts.Series)global::Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.Series);
			}
		}
	}
}
