using System;
using Infragistics.Core.Controls;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics;
using Infragistics.Portable;
using Java.Lang;
using Android.Provider;

namespace Infragistics.Controls
{
	using Infragistics.Core.Controls;
	using Android.Widget;

	/// <summary>
	/// Represents a wrapper for the thread that the UI belongs to.
	/// </summary>
	internal class AndroidExecutionContext: IExecutionContext
	{
		Android.Content.Context _context;
		Android.OS.Handler _handler;
		DateTime _startTime;

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="AndroidExecutionContext"/> class.
		/// </summary>
		public AndroidExecutionContext(Android.Content.Context context)
		{
			_context = context;
			// Bound to the main looper, so callbacks run on the UI thread whichever thread posts
			// them.
			_handler = new Android.OS.Handler(_context.MainLooper);
			_startTime = DateTime.Now;
		}

		#endregion // Constructor

		#region Methods

		/// <summary>
		/// Enqueues an action to occur on the UI thread ufter all other background thread actions complete. 
		/// </summary>
		/// <param name="callback">A simple callback that will be executed after the rest of the background thread action has completed.</param>
		public void EnqueueAction(ExecutionContextExecuteCallback callback)
		{
			// Always posts to the queue and never runs inline, even when called on the UI thread.
			_handler.Post(() =>
			{
				callback();
			});
		}

		/// <summary>
		/// Enqueues an animation action to occur on the UI thread ufter all other background thread actions complete. 
		/// </summary>
		/// <param name="callback">A simple callback that will be executed after the rest of the background thread action has completed.</param>
		public void EnqueueAnimationAction(ExecutionContextExecuteCallback callback)
		{
			// Same queue as EnqueueAction. Animation actions get no separate ordering or priority.
			_handler.Post(() =>
			{
				callback();
			});
		}
		
		/// <summary>
		/// Executes an action on the UI thread.
		/// </summary>
		public void Execute(ExecutionContextExecuteCallback callback)
		{
			// Posts rather than runs directly, so the callback runs only after the caller returns,
			// even when called on the UI thread.
			_handler.Post(() =>
			{
				callback();
			});
		}

		/// <summary>
		/// Executes an action on the UI thread with a certain delay.
		/// </summary>
		/// <param name="callback">The callback to invoke.</param>
		/// <param name="delayMilliseconds">The delay in milliseconds before invoking the callback.</param>
		public void ExecuteDelayed(ExecutionContextExecuteCallback callback, int delayMilliseconds)
		{
			// The delay is in milliseconds. Zero or less posts the callback to run as soon as the
			// queue reaches it.
			_handler.PostDelayed(()=>
			{
				callback();
			}, delayMilliseconds);
		}

		/// <summary>
		/// Gets the current time relative to the first time this is called.
		/// </summary>
		public long GetCurrentRelativeTime()
		{
			// Counts from when this object was constructed, not from the first call. It uses local
			// wall-clock time, so clock changes shift the result.
			return (long)((DateTime.Now - _startTime).TotalMilliseconds);
		}
		#endregion // Methods
	}
}
