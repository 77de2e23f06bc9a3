using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Public Event Args used when a new rendering is performed
	/// </summary>
	public class RenderRequestedEventArgs : System.EventArgs, IWidgetExternalObject
	{ 
		internal readonly Implementation.RenderRequestedEventArgs _implementation;

		/// <summary>
		/// Initializes a new instance of the RenderRequestedEventArgs class.
		/// </summary>
		public RenderRequestedEventArgs()
			: this(new Implementation.RenderRequestedEventArgs())
		{
		}

		internal RenderRequestedEventArgs(Implementation.RenderRequestedEventArgs impl)
		{
			// Links both ways so the engine can hand back this same wrapper instead of creating a
			// new one.
			this._implementation = impl;
			this._implementation.ExternalObject = this;
		}

		/// <summary>
		/// Ensures an external type has been registered for the internal type.
		/// </summary>
		static RenderRequestedEventArgs()
		{
			// Runs once before first use so engine event args map back to this wrapper type.
			DataChartExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Retrieves or sets whether the rendering should be animated.
		/// </summary>
		public bool Animate 
		{ 
			get
			{
				return this.Implementation.Animate;
			}
			set
			{
				this.Implementation.Animate = value;
			}
		}

		/// <summary>
		/// Gets the internal implementation object.
		/// </summary>
		internal Implementation.RenderRequestedEventArgs Implementation
		{
			get
			{
				return this._implementation;
			}
		}

		object IWidgetExternalObject.InternalObject
		{
			get
			{
				// Exposes the engine object so callers that use only the interface can reach it.
				return this.Implementation;
			}
		}
	}
}
