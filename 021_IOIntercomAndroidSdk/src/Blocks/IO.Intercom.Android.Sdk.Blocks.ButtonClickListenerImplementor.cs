/*
 * Java-callable ButtonClickListener that turns each callback into a call to a managed handler
 * field, passing along the stored sender. Creation starts the Java object through its no-argument
 * constructor and finishes it once the peer owns the handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Blocks {
	[global::Android.Runtime.RegisterAttribute ("mono/io/intercom/android/sdk/blocks/ButtonClickListenerImplementor")]
	internal sealed partial class IButtonClickListenerImplementor : global::Java.Lang.Object, global::IO.Intercom.Android.Sdk.Blocks.IButtonClickListener {
		object sender;

		public IButtonClickListenerImplementor (object sender) :
			base (
				 global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/intercom/android/sdk/blocks/ButtonClickListenerImplementor", "()V"),
				 JniHandleOwnership.TransferLocalRef
			)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}
		
#pragma warning disable 0169
		public EventHandler<global::IO.Intercom.Android.Sdk.Blocks.ButtonClickedEventArgs>? OnButtonClickedHandler;
		public void OnButtonClicked (global::Android.Views.View? p0, string? p1)
		{
			// The field is copied to a local, so the null check and the call see the same
			// delegate.
			var __h = OnButtonClickedHandler;
			if (__h != null)
				__h.Invoke (sender, new global::IO.Intercom.Android.Sdk.Blocks.ButtonClickedEventArgs (p0!, p1!));
		}
#pragma warning restore 0169

#pragma warning disable 0169
		public EventHandler<global::IO.Intercom.Android.Sdk.Blocks.ShouldHandleClicksEventArgs>? ShouldHandleClicksHandler;
		/// <summary>
		/// Returns false when no handler is attached. Otherwise the args start with Handled set to
		/// true, and whatever value the handler leaves there is returned.
		/// </summary>
		public bool ShouldHandleClicks ()
		{
			var __h = ShouldHandleClicksHandler;
			if (__h == null)
				return false;
			var __e = new global::IO.Intercom.Android.Sdk.Blocks.ShouldHandleClicksEventArgs (true);
			__h (sender, __e);
			return __e.Handled;
		}
#pragma warning restore 0169

		/// <summary>
		/// True only when neither handler field has anything attached.
		/// </summary>
		internal static bool __IsEmpty (IButtonClickListenerImplementor value)
		{
			return value.OnButtonClickedHandler == null && value.ShouldHandleClicksHandler == null;
		}
	}
}
