/*
 * Exposes the data and drawing settings of an internal callout style-update event-args object to
 * Xamarin.Forms code. Item, XValue and YValue are read-only. Background, Outline, LeaderBrush,
 * TextColor, StrokeThickness and Series can all be read and changed. The four brush properties
 * pass through XFAPIConverter.ConvertInternal in both directions on every access, so the
 * implementation only ever holds its own brush type and callers only ever see Xamarin.Forms
 * brushes.
 */
using Infragistics.Controls.Charts;
using Xamarin.Forms;
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable.Core.Localization;
using Infragistics.Controls;
using Infragistics.Drawing;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Runtime.Implementation;
using Infragistics.XamarinForms.Controls;
using Infragistics.XamarinForms.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts
{
	public class CalloutStyleUpdatingEventArgs : IXFWidgetExternalObject
	{
		#region Members

		/// <summary>
		/// Impl
		/// </summary>
		internal readonly Infragistics.Controls.Charts.Implementation.CalloutStyleUpdatingEventArgs _implementation;

		#endregion // Members


		#region Constructor
		/// <summary>
		/// Creates new instance.
		/// </summary>
		public CalloutStyleUpdatingEventArgs()
			: this(new Infragistics.Controls.Charts.Implementation.CalloutStyleUpdatingEventArgs())
		{
		}
		/// <summary>
		/// Creates new instance for specified impl.
		/// </summary>
		internal CalloutStyleUpdatingEventArgs(Infragistics.Controls.Charts.Implementation.CalloutStyleUpdatingEventArgs impl)
		{
			_implementation = impl;
			// Stores this wrapper on the implementation. Because the field cannot be reassigned,
			// the two stay paired for the wrapper's lifetime.
			_implementation.XfExternalObject = this;
		}

		static CalloutStyleUpdatingEventArgs()
		{
			// Runs once before the type is first used, so the registration call has happened
			// before any wrapper is built.
			DataChartXFExternalObjectRegistration.Init();
		}
		#endregion // Constructor


		/// <summary>
		/// Returns the wrapped impl
		/// </summary>
		internal Infragistics.Controls.Charts.Implementation.CalloutStyleUpdatingEventArgs Implementation
		{
			get { return _implementation; }
		}

		public Infragistics.XamarinForms.Brush Background
		{
			get
			{
				return Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(Implementation.Background);
			}
			set
			{
				// Each brush setter converts the Xamarin.Forms brush to the internal brush type
				// before it reaches the implementation, and each getter converts the other way.
				Implementation.Background = Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(value);
			}
		}

		public object Item
		{
			get { return Implementation.Item; }
		}
		object IXFWidgetExternalObject.XFInternalObject
		{
			get { return Implementation; }
		}

		public Infragistics.XamarinForms.Brush LeaderBrush
		{
			get
			{
				return Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(Implementation.LeaderBrush);
			}
			set
			{
				Implementation.LeaderBrush = Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(value);
			}
		}

		public Infragistics.XamarinForms.Brush Outline
		{
			get
			{
				return Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(Implementation.Outline);
			}
			set
			{
				Implementation.Outline = Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(value);
			}
		}

		public Series Series
		{
			get { return (Series)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(Implementation.Series); }
			// Series is mapped through WidgetUtilities rather than XFAPIConverter and then cast.
			// The cast throws InvalidCastException if the mapped object has another type.
			set { Implementation.Series = (Infragistics.Controls.Charts.Implementation.Series)Infragistics.Portable.Runtime.WidgetUtilities.FromXFExternalObject(value); }
		}

		public double StrokeThickness
		{
			get { return Implementation.StrokeThickness; }
			// StrokeThickness is a plain double, so it is passed through unchanged with no
			// conversion.
			set { Implementation.StrokeThickness = value; }
		}

		public Infragistics.XamarinForms.Brush TextColor
		{
			get
			{
				return Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(Implementation.TextColor);
			}
			set
			{
				Implementation.TextColor = Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(value);
			}
		}

		public object XValue
		{
			get { return Implementation.XValue; }
		}

		public object YValue
		{
			get { return Implementation.YValue; }
		}
    }
} // Infragistics.XamarinForms.Controls.Charts
