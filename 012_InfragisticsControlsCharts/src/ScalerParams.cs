/*
 * Public wrapper over an implementation ScalerParams that holds a window rectangle, a viewport
 * rectangle, an inversion flag, an optional effective viewport and a reference value. It keeps no
 * state of its own: each property reads or writes the implementation object, and Rect values pass
 * through APIConverter in both directions.
 */
namespace Infragistics.Controls.Charts
{
using System;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.Core;
using Infragistics.Core.Graphics;

	public class ScalerParams : Infragistics.Portable.Runtime.IWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Charts.Implementation.ScalerParams _implementation;
		/// <summary>
		/// Initializes a new instance of the <see cref = "ScalerParams" /> class.
		/// </summary>
		public ScalerParams(Infragistics.Core.Rect window, Infragistics.Core.Rect viewport, bool inverted) : 
				this(new Infragistics.Controls.Charts.Implementation.ScalerParams(Infragistics.Core.APIConverter.Convert(window), Infragistics.Core.APIConverter.Convert(viewport), inverted))
		{

		}
		/// <summary>
		/// Initializes a new instance of the <see cref = "ScalerParams" /> class.
		/// </summary>
		public ScalerParams(Infragistics.Core.Rect window, Infragistics.Core.Rect viewport, bool inverted, Infragistics.Core.Rect effectiveViewport) : 
				this(new Infragistics.Controls.Charts.Implementation.ScalerParams(Infragistics.Core.APIConverter.Convert(window), Infragistics.Core.APIConverter.Convert(viewport), inverted, Infragistics.Core.APIConverter.Convert(effectiveViewport)))
		{

		}
		/// <summary>
		/// Both public constructors end here. The wrapper keeps the given implementation and
		/// registers itself as that object's ExternalObject.
		/// </summary>
		internal ScalerParams(Infragistics.Controls.Charts.Implementation.ScalerParams impl)
		{
			_implementation = impl;
			_implementation.ExternalObject = this;
			
		}

		/// <summary>
		/// Runs DataChartExternalObjectRegistration.Init once, before the first instance or static
		/// member of this type is used.
		/// </summary>
		static ScalerParams()
		{
			DataChartExternalObjectRegistration.Init();
		}
	/// <summary>
	/// Only the four-argument constructor sets this; the three-argument constructor leaves it at
	/// whatever the implementation starts with.
	/// </summary>
	public Infragistics.Core.Rect EffectiveViewportRect
	{
		get
		{
			return ((Infragistics.Core.Rect)(Infragistics.Core.APIConverter.Convert(this.Implementation.EffectiveViewportRect)));
		}
		set
		{
			this.Implementation.EffectiveViewportRect = Infragistics.Core.APIConverter.Convert(value);
		}
	}

	internal Infragistics.Controls.Charts.Implementation.ScalerParams Implementation
	{
		get
		{
			return this._implementation;
		}
	}

	public bool IsInverted
	{
		get
		{
			return ((bool)(this.Implementation.IsInverted));
		}
		set
		{
			this.Implementation.IsInverted = value;
		}
	}

	object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
	{
		get
		{
			return this.Implementation;
		}
	}
	/// <summary>
	/// No constructor sets this value, so this setter is the only way it is assigned from the
	/// public side.
	/// </summary>
	public double ReferenceValue
	{
		get
		{
			return ((double)(this.Implementation.ReferenceValue));
		}
		set
		{
			this.Implementation.ReferenceValue = value;
		}
	}

	/// <summary>
	/// Window and viewport are the first two constructor arguments, and these setters can replace
	/// them later.
	/// </summary>
	public Infragistics.Core.Rect ViewportRect
	{
		get
		{
			return ((Infragistics.Core.Rect)(Infragistics.Core.APIConverter.Convert(this.Implementation.ViewportRect)));
		}
		set
		{
			this.Implementation.ViewportRect = Infragistics.Core.APIConverter.Convert(value);
		}
	}

	public Infragistics.Core.Rect WindowRect
	{
		get
		{
			return ((Infragistics.Core.Rect)(Infragistics.Core.APIConverter.Convert(this.Implementation.WindowRect)));
		}
		set
		{
			this.Implementation.WindowRect = Infragistics.Core.APIConverter.Convert(value);
		}
	}
	}
}
