/*
 * Event-args wrapper that pairs a public object with an internal RenderRequestedEventArgs from the
 * Implementation namespace. The public constructor creates a fresh internal object. The internal
 * constructor wraps an existing one and stores a back-reference to the wrapper in its
 * XfExternalObject, so each side can reach the other. Animate reads and writes straight through to
 * the internal object.
 */
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Implementation;
using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Charts
{
	public class RenderRequestedEventArgs : EventArgs, IXFWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Charts.Implementation.RenderRequestedEventArgs _implementation;
		#region Constructors
		public RenderRequestedEventArgs()
			: this(new Infragistics.Controls.Charts.Implementation.RenderRequestedEventArgs())
		{
		}

		/// <summary>
		/// A null impl throws NullReferenceException at the back-reference assignment. Wrapping the
		/// same impl twice leaves XfExternalObject pointing at the newer wrapper.
		/// </summary>
		internal RenderRequestedEventArgs(Infragistics.Controls.Charts.Implementation.RenderRequestedEventArgs impl)
		{
			_implementation = impl;
			_implementation.XfExternalObject = this;
			
		}
		#endregion

		static RenderRequestedEventArgs()
		{
			DataChartXFExternalObjectRegistration.Init();
		}

		#region Properties

		public bool Animate 
		{
			get { return Implementation.Animate; }
			set { Implementation.Animate = value; }
		}
		internal Infragistics.Controls.Charts.Implementation.RenderRequestedEventArgs Implementation { get { return _implementation; } }
		/// <summary>
		/// Explicit interface member that hands the wrapped object to code holding only an
		/// IXFWidgetExternalObject.
		/// </summary>
		object IXFWidgetExternalObject.XFInternalObject { get { return Implementation; } }
		#endregion
	}
}
