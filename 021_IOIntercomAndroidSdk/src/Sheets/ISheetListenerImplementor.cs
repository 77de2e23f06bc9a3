/*
 * Turns Java-side sheet listener callbacks into .NET events. Construction creates a Java peer of
 * the registered class and stores the sender. Each of the four callbacks reads its own handler
 * field and, if one is set, invokes it with that sender and a new event-args object. __IsEmpty
 * reports whether all four handler fields are null.
 */
using System;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Sheets {

	[global::Android.Runtime.Register ("mono/io/intercom/android/sdk/sheets/SheetListenerImplementor")]
	internal sealed class ISheetListenerImplementor : global::Java.Lang.Object, global::IO.Intercom.Android.Sdk.Sheets.ISheetListener {

		/// <summary>
		/// Every handler receives this value as its source, so subscribers see the object that
		/// created the implementor rather than the implementor itself.
		/// </summary>
		object sender;

		public EventHandler OnCloseSheetActionHandler;

		public EventHandler<global::IO.Intercom.Android.Sdk.Sheets.SheetTitleActionEventArgs> OnSheetTitleActionHandler;

		public EventHandler<global::IO.Intercom.Android.Sdk.Sheets.SubmitSheetActionEventArgs> OnSubmitSheetActionHandler;

		public EventHandler OnWebViewFinishedLoadHandler;

		public ISheetListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/intercom/android/sdk/sheets/SheetListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// Completes the two-step JNI construction that StartCreateInstance began in the base
			// call; both steps must use the same no-argument signature.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public void OnCloseSheetAction ()
		{
			// Copying the delegate to a local before the null check keeps an unsubscribe that
			// happens between the check and the call from causing a null invocation.
			var __h = OnCloseSheetActionHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		public void OnSheetTitleAction (string p0)
		{
			var __h = OnSheetTitleActionHandler;
			if (__h != null)
				__h (sender, new SheetTitleActionEventArgs (p0));
		}

		public void OnSubmitSheetAction (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0)
		{
			var __h = OnSubmitSheetActionHandler;
			if (__h != null)
				__h (sender, new SubmitSheetActionEventArgs (p0));
		}

		public void OnWebViewFinishedLoad ()
		{
			var __h = OnWebViewFinishedLoadHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		internal static bool __IsEmpty (ISheetListenerImplementor value)
		{
			return value.OnCloseSheetActionHandler == null && value.OnSheetTitleActionHandler == null && value.OnSubmitSheetActionHandler == null && value.OnWebViewFinishedLoadHandler == null;
		}
	}
}
