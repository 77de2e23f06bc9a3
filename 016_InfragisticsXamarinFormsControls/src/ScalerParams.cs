/*
 * Public wrapper around an internal ScalerParams that carries a window rectangle, a viewport
 * rectangle, an inversion flag, an effective viewport and a reference value. Both public
 * constructors convert their Rect arguments with XFAPIConverter.ConvertInternal, build the
 * internal object, and pass it to the internal constructor, which links it back to the wrapper.
 * Every Rect property converts on each get and set. Because Rect is a struct, editing a returned
 * Rect changes nothing until it is assigned back.
 */
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Charts
{
	public class ScalerParams : IXFWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Charts.Implementation.ScalerParams _implementation;
		/// <summary>
		/// Leaves EffectiveViewportRect to whatever the internal three-argument constructor sets.
		/// </summary>
		public ScalerParams(Rect window, Rect viewport, bool inverted)
			: this(new Infragistics.Controls.Charts.Implementation.ScalerParams(XFAPIConverter.ConvertInternal(window), XFAPIConverter.ConvertInternal(viewport), inverted))
		{ }


		/// <summary>
		/// Supplies the effective viewport up front instead of assigning it afterward.
		/// </summary>
		public ScalerParams(Rect window, Rect viewport, bool inverted, Rect effectiveViewport)
			: this(new Infragistics.Controls.Charts.Implementation.ScalerParams(XFAPIConverter.ConvertInternal(window), XFAPIConverter.ConvertInternal(viewport), inverted, XFAPIConverter.ConvertInternal(effectiveViewport)))
		{ }

		/// <summary>
		/// Stores the wrapped object and points its XfExternalObject at this wrapper. A null impl
		/// throws here.
		/// </summary>
		internal ScalerParams(Infragistics.Controls.Charts.Implementation.ScalerParams impl)
		{
			_implementation = impl;
			_implementation.XfExternalObject = this;
			
		}

		static ScalerParams()
		{
			DataChartXFExternalObjectRegistration.Init();
		}
		#region Properties
		/// <summary>
		/// Each read builds a new converted Rect from the internal value, and each write converts
		/// before storing.
		/// </summary>
		public Rect EffectiveViewportRect
		{
			get { return XFAPIConverter.ConvertInternal(Implementation.EffectiveViewportRect); }
			set { Implementation.EffectiveViewportRect = XFAPIConverter.ConvertInternal(value); }
		}

		internal Infragistics.Controls.Charts.Implementation.ScalerParams Implementation { get { return _implementation; } }
		public bool IsInverted
		{
			get { return Implementation.IsInverted; }
			set { Implementation.IsInverted = value; }
		}

		object IXFWidgetExternalObject.XFInternalObject { get { return Implementation; } }
		/// <summary>
		/// Passed through unconverted, unlike the Rect properties.
		/// </summary>
		public double ReferenceValue 
		{
			get { return Implementation.ReferenceValue; }
			set { Implementation.ReferenceValue = value; }
		}

		public Rect ViewportRect
		{
			get { return XFAPIConverter.ConvertInternal(Implementation.ViewportRect); }
			set { Implementation.ViewportRect = XFAPIConverter.ConvertInternal(value); }
		}

		public Rect WindowRect
		{
			get { return XFAPIConverter.ConvertInternal(Implementation.WindowRect); }
			set { Implementation.WindowRect = XFAPIConverter.ConvertInternal(value); }
		}
		#endregion
	}
}
