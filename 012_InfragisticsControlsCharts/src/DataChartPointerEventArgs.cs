/*
 * Wraps an implementation-side pointer event so public handlers see chart and series wrapper types
 * instead of implementation objects. The internal constructor links the two objects both ways:
 * this wrapper keeps the implementation in a readonly field, and the implementation gets this
 * wrapper as its ExternalObject. Getters forward to the implementation. Object-valued members such
 * as Chart and Series are passed through WidgetUtilities.ToExternalObject and then cast to their
 * public types.
 */
namespace Infragistics.Controls.Charts
{
	using System;
	using System.ComponentModel;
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
	
	
	
	
	
	
	
	
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class DataChartPointerEventArgs : global::System.EventArgs, Infragistics.Portable.Runtime.IWidgetExternalObject
	{
		
		internal readonly Infragistics.Controls.Charts.Implementation.DataChartPointerEventArgs _implementation;
		
		internal DataChartPointerEventArgs(Infragistics.Controls.Charts.Implementation.DataChartPointerEventArgs impl)
			: base()
		{
			// A null impl fails on the next line with a NullReferenceException, because the
			// back-reference is set without a check.
			this._implementation = impl;
            _implementation.ExternalObject = this;
			
		}
		
		/// <summary>
		/// The static constructor runs once, before the first instance is created or any static
		/// member is used, so the registration call always comes before any wrapping.
		/// </summary>
		static DataChartPointerEventArgs()
		{
			DataChartExternalObjectRegistration.Init();
		}
		
		
		
		/// <summary>
		/// Gets the <see cref="BaseSeriesViewerView"/> parent of this <see cref="DataChartPointerEventArgs"/>.
		/// </summary>

		public BaseSeriesViewerView Chart
		{
			get
			{
				// The cast throws if ToExternalObject returns something that is not a
				// BaseSeriesViewerView.
				return (global::Infragistics.Controls.Charts.BaseSeriesViewerView)global::Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.Chart);
			}
		}
		internal Infragistics.Controls.Charts.Implementation.DataChartPointerEventArgs Implementation
		{
			get
			{
				return this._implementation;
			}
		}
		
		/// <summary>
		/// Gets the item (if any) located at <see cref="OriginalSource"/>.
		/// </summary>

		
		public object Item
		{
			get
			{
				return this.Implementation.Item;
			}
		}
		object global::Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;
			}
		}
		
		/// <summary>
		/// Gets the originating object of this event.
		/// </summary>

		
		public object OriginalSource
		{
			get
			{
				return this.Implementation.OriginalSource;
			}
		}
		
		/// <summary>
		/// Gets the <see cref="Series"/> parent of this <see cref="DataChartPointerEventArgs"/>.
		/// </summary>

		public Series Series
		{
			get
			{
				return (global::Infragistics.Controls.Charts.Series)global::Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.Series);
			}
		}
		
		public override string ToString()
		{
			
			return this.Implementation.ToString();
		}
	}
}
