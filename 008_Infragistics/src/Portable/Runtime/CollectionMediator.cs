/*
 * Adds update calls in both directions to a disposable mediator, and exposes wrapped items.
 */
using System;


namespace Infragistics.Portable.Runtime
{
	internal interface ICollectionMediator : IMediator, IDisposable
	{
		void UpdateFromSource();
		void UpdateFromTarget();
	}

	internal interface ICollectionWrapper
	{
		object InnerItems { get; }
	}
}
