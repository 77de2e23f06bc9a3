/*
 * Bridges a Java client-condition listener to a .NET event: when Java calls ConditionSatisfied,
 * its two strings are wrapped in ClientConditionEventArgs and Handler is raised with the stored
 * sender.
 */
using System;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Views
{
	[Register("mono/io/intercom/android/sdk/views/ClientConditionListenerImplementor")]
	sealed class IClientConditionListenerImplementor : Java.Lang.Object, IClientConditionListener
	{
		object sender;

		public IClientConditionListenerImplementor(object sender) :
			base(global::Android.Runtime.JNIEnv.StartCreateInstance("mono/io/intercom/android/sdk/views/ClientConditionListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance(((global::Java.Lang.Object)this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<ClientConditionEventArgs> Handler;

		public void ConditionSatisfied(string p0, string p1)
		{
			// Reads Handler once so that the null check and the call use the same delegate.
			var __h = Handler;
			if (__h != null)
				__h(sender, new ClientConditionEventArgs(p0, p1));
		}

		internal static bool __IsEmpty(IClientConditionListenerImplementor value)
		{
			// True exactly when no subscriber is attached to Handler.
			return value.Handler == null;
		}
	}
}
