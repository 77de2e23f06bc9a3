using System;
using Infragistics.Portable.Components.Data;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Components.Controls;
using Infragistics.Portable.Runtime;



namespace Infragistics.Portable.Runtime
{
	// based on: Base behavior
	/// <summary>
	/// Provides a generic interface for a source - target mediator.
	/// </summary>
	internal interface IMediator : IDisposable
	{
		/// <summary>
		/// Both are read-only here; IXFMediator adds SetSource for replacing Source.
		/// </summary>
		object Source { get; }
		object Target { get; }
	}
}
