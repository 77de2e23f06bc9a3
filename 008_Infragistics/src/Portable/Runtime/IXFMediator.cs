/*
 * Extends the source-target mediator with a call that replaces its source object with a new one.
 */
using System;
using Infragistics.Portable.Components.Data;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Components.Controls;
using Infragistics.Portable.Runtime;



namespace Infragistics.Portable.Runtime
{
	internal interface IXFMediator : IMediator, IDisposable 
	{
		void SetSource(object newSource);
	}
}
