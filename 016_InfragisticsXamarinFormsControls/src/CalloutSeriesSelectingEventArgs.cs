/*
 * Exposes the Item, XValue, YValue, Series and SeriesName of an internal callout event-args object
 * to Xamarin.Forms code. Each wrapper holds exactly one implementation object, and during
 * construction it stores itself on that object, so the two refer to each other. Reads and writes
 * go straight through to the implementation. Only Series is converted between the Xamarin.Forms
 * type and the internal type, and that happens on every access.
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
	public class CalloutSeriesSelectingEventArgs : IXFWidgetExternalObject
	{
		#region Members

		/// <summary>
		/// Impl
		/// </summary>
		internal readonly Infragistics.Controls.Charts.Implementation.CalloutSeriesSelectingEventArgs _implementation;

		#endregion // Members


		#region Constructor
		/// <summary>
		/// Creates new instance.
		/// </summary>
		public CalloutSeriesSelectingEventArgs()
			: this(new Infragistics.Controls.Charts.Implementation.CalloutSeriesSelectingEventArgs())
		{
		}
		/// <summary>
		/// Creates new instance for specified impl.
		/// </summary>
		internal CalloutSeriesSelectingEventArgs(Infragistics.Controls.Charts.Implementation.CalloutSeriesSelectingEventArgs impl)
		{
			_implementation = impl;
			// Links the implementation back to this wrapper. The field is readonly, so this
			// pairing is made once here and never changes for the wrapper's lifetime.
			_implementation.XfExternalObject = this;
		}

		static CalloutSeriesSelectingEventArgs()
		{
			// Runs once, before the first instance is created or any static member is used, so the
			// registration is in place before any wrapper exists.
			DataChartXFExternalObjectRegistration.Init();
		}
		#endregion // Constructor



		/// <summary>
		/// Returns the wrapped impl
		/// </summary>
		internal Infragistics.Controls.Charts.Implementation.CalloutSeriesSelectingEventArgs Implementation
		{
			get { return _implementation; }
		}

		public object Item
		{
			get { return Implementation.Item; }
		}
		object IXFWidgetExternalObject.XFInternalObject
		{
			get { return Implementation; }
		}

		public Series Series
		{
			// The internal series is mapped to its Xamarin.Forms counterpart and then cast. The
			// cast throws InvalidCastException if the mapped object is not a Series.
			get { return (Series)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(Implementation.Series); }
			// Maps the Xamarin.Forms series back to the internal type before storing it on the
			// implementation.
			set { Implementation.Series = (Infragistics.Controls.Charts.Implementation.Series)Infragistics.Portable.Runtime.WidgetUtilities.FromXFExternalObject(value); }
		}

		public string SeriesName
		{
			get { return Implementation.SeriesName; }
			set { Implementation.SeriesName = value; }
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
