/*
 * Bridges a Java endless-scroll listener to .NET events: each of the two Java callbacks,
 * OnLoadMore and SetOverScrollColour, raises its own handler with the stored sender and a new
 * EventArgs, and does nothing when that handler is null.
 */
using System;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Views
{
	[Register("mono/io/intercom/android/sdk/views/EndlessScrollListenerImplementor")]
	sealed class IEndlessScrollListenerImplementor : Java.Lang.Object, IEndlessScrollListener
	{
		object sender;

		public IEndlessScrollListenerImplementor(object sender) :
			base(global::Android.Runtime.JNIEnv.StartCreateInstance("mono/io/intercom/android/sdk/views/EndlessScrollListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance(((global::Java.Lang.Object)this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler OnLoadMoreHandler;

		public EventHandler SetOverScrollColourHandler;

		public void OnLoadMore()
		{
			var __h = OnLoadMoreHandler;
			if (__h != null)
				__h(sender, new EventArgs());
		}

		public void SetOverScrollColour()
		{
			var __h = SetOverScrollColourHandler;
			if (__h != null)
				__h(sender, new EventArgs());
		}

		internal static bool __IsEmpty(IEndlessScrollListenerImplementor value)
		{
			// Counts as empty only when both handlers are null, so one attached handler is enough
			// to make it non-empty.
			return value.OnLoadMoreHandler == null && value.SetOverScrollColourHandler == null;
		}
	}
}
