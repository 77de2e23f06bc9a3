/*
 * Bundles a window rectangle, a viewport rectangle, an effective viewport rectangle, an inversion
 * flag and a reference value into one object that callers pass around. Callers build it through
 * one of two constructors and can then read or change the public fields. The wrapper links behave
 * as elsewhere: the Xf link is held weakly, and both interface getters fall back to
 * ExternalObjectFactory.
 */
using Infragistics.Portable.Runtime;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Infragistics.Controls.Charts.Implementation
{
	[XamWidget]
	[WFWidget]
	internal class ScalerParams : Portable.Runtime.IWidgetInternalObject, Portable.Runtime.IXFWidgetInternalObject
	{

		#region Members
		private WeakReference _xfExternalObject;
		internal object ExternalObject;
		[WFSuppressWidgetMember]
		public Infragistics.Portable.Rect WindowRect;
		[WFSuppressWidgetMember]
		public Infragistics.Portable.Rect ViewportRect;
		[WFSuppressWidgetMember]
		public Infragistics.Portable.Rect EffectiveViewportRect;
		public bool IsInverted;
		#endregion //Members

		#region External Objects
		internal object XfExternalObject
		{
			get
			{
				if (_xfExternalObject == null)
				{
					return null;
				}
				return _xfExternalObject.Target;
			}
			set
			{
				// Null clears the link rather than wrapping a null target.
				_xfExternalObject = value == null ? null : new WeakReference(value);
			}
		}

		object Portable.Runtime.IXFWidgetInternalObject.XFExternalObject
		{
			get { return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
		}

		object Portable.Runtime.IWidgetInternalObject.ExternalObject
		{
			get { return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
		}
		#endregion //External Objects

		#region Constructor
		public ScalerParams(Infragistics.Portable.Rect window, Infragistics.Portable.Rect viewport, bool inverted, Infragistics.Portable.Rect effectiveViewport)
		{
			this.WindowRect = window;
			this.ViewportRect = viewport;
			this.EffectiveViewportRect = effectiveViewport;
			this.IsInverted = inverted;

			// Starts as NaN rather than 0, so any arithmetic with it stays NaN until a caller sets
			// a real value.
			this.ReferenceValue = double.NaN;
		}

		/// <summary>
		/// Passes Portable.Rect.Empty, so EffectiveViewportRect stays empty unless it is assigned
		/// later.
		/// </summary>
		public ScalerParams(Infragistics.Portable.Rect window, Infragistics.Portable.Rect viewport, bool inverted)
			:this(window, viewport, inverted, Portable.Rect.Empty)
		{
		}
		#endregion //Constructor

		#region Properties

		public double ReferenceValue { get; set; }

		#endregion //Properties

	}
}
