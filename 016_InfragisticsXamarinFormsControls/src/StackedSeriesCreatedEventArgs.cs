/*
 * Wraps an implementation-side StackedSeriesCreatedEventArgs for Xamarin.Forms callers: every
 * property reads from and writes to the wrapped object, converting brushes, styles and marker
 * types between the two APIs. Because setters write straight through, a SeriesCreated handler
 * changes the Brush, marker, Title and Thickness values held by the wrapped arguments. The
 * attribute hides the type from editor member lists.
 */
using System;
using System.ComponentModel;
using Infragistics.Portable.Components.UI.Infrastructure;
using Infragistics.Portable.Components.UI.Primitives;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.WinForms;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable;

using Xamarin.Forms;

using Infragistics.Portable.Components.UI;
using Infragistics.XamarinForms.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts {
    [EditorBrowsable(EditorBrowsableState.Never)]
	public class StackedSeriesCreatedEventArgs : EventArgs, IXFWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Charts.Implementation.StackedSeriesCreatedEventArgs _implementation;

		internal StackedSeriesCreatedEventArgs( Infragistics.Controls.Charts.Implementation.StackedSeriesCreatedEventArgs impl )
		{
			_implementation = impl;
			// Stores this wrapper on the wrapped arguments, linking the two in both directions;
			// XFInternalObject provides the other direction.
			_implementation.XfExternalObject = this;
		}

		static StackedSeriesCreatedEventArgs()
		{
			DataChartXFExternalObjectRegistration.Init();
		}

		public Infragistics.XamarinForms.Brush Brush {
			get {
				// XFAPIConverter.ConvertInternal maps between the implementation brush type and
				// Infragistics.XamarinForms.Brush in both directions; MarkerBrush and Outline
				// below do the same.
				return XFAPIConverter.ConvertInternal(this.Implementation.Brush);
			}
			set {
				this.Implementation.Brush = XFAPIConverter.ConvertInternal(value);
			}
		}

		internal Infragistics.Controls.Charts.Implementation.StackedSeriesCreatedEventArgs Implementation 
        { 
            get
            {
				return _implementation;
			} 
		}

		public int Index {
			get {
				return this.Implementation.Index;
			}
		}

		/// <summary>
		/// Exposes the wrapped arguments to code that sees this object only as an
		/// IXFWidgetExternalObject.
		/// </summary>
		Object IXFWidgetExternalObject.XFInternalObject
		{
			get {
				return Implementation;
			}
		}

		public Infragistics.Core.Visibility LegendItemVisibility {
			get {
				return this.Implementation.LegendItemVisibility;
			}
			set {
				 this.Implementation.LegendItemVisibility = value;
			}
		}

		public Infragistics.XamarinForms.Brush MarkerBrush {
			get {
				return XFAPIConverter.ConvertInternal(this.Implementation.MarkerBrush);
			}
			set {
				this.Implementation.MarkerBrush = XFAPIConverter.ConvertInternal(value);
			}
		}

		public Infragistics.XamarinForms.Brush MarkerOutline {
			get {
				return XFAPIConverter.ConvertInternal(this.Implementation.MarkerOutline);
			}
			set {
				this.Implementation.MarkerOutline = XFAPIConverter.ConvertInternal(value);
			}
		}

		public Infragistics.Core.Graphics.Style MarkerStyle {
			get {
				// Styles cross between the two APIs through the WidgetUtilities external-object
				// mapping, then are cast to the style type expected on each side.
				return (Infragistics.Core.Graphics.Style)(Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(this.Implementation.MarkerStyle));
			}
			set {
				this.Implementation.MarkerStyle = (Infragistics.Portable.Components.UI.Style)(Infragistics.Portable.Runtime.WidgetUtilities.FromXFExternalObject(value));
			}
		}

		public MarkerType MarkerType {
			get {
				// Cast by underlying numeric value, so each member maps to the member with the
				// same number in the other MarkerType enum.
				return (MarkerType)this.Implementation.MarkerType;
			}
			set {
				this.Implementation.MarkerType = (Infragistics.Controls.Charts.Implementation.MarkerType)value;
			}
		}

		public Infragistics.XamarinForms.Brush Outline {
			get {
				return XFAPIConverter.ConvertInternal(this.Implementation.Outline);
			}
			set {
				this.Implementation.Outline = XFAPIConverter.ConvertInternal(value);
			}
		}

		public double Thickness {
			get {
				return this.Implementation.Thickness;
			}
			set {
				 this.Implementation.Thickness = value;
			}
		}

		public Object Title {
			get {
				return this.Implementation.Title;
			}
			set {
				 this.Implementation.Title = value;
			}
		}
	}
}
