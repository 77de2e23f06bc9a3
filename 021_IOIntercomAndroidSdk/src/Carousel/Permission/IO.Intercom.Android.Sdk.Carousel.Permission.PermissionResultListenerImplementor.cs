/*
 * Java-callable PermissionResultListener that forwards each of its four callbacks to the matching
 * managed EventHandler field, passing the stored sender and new empty EventArgs. A callback with
 * no handler attached does nothing. Construction starts the Java object through its no-argument
 * constructor and finishes it after the peer owns the handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Carousel.Permission {
	[global::Android.Runtime.RegisterAttribute ("mono/io/intercom/android/sdk/carousel/permission/PermissionResultListenerImplementor")]
	internal sealed partial class IPermissionResultListenerImplementor : global::Java.Lang.Object, global::IO.Intercom.Android.Sdk.Carousel.Permission.IPermissionResultListener {
		object sender;

		public IPermissionResultListenerImplementor (object sender) :
			base (
				 global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/intercom/android/sdk/carousel/permission/PermissionResultListenerImplementor", "()V"),
				 JniHandleOwnership.TransferLocalRef
			)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}
		
		public EventHandler RequestBackgroundLocationPermissionHandler;
		public void RequestBackgroundLocationPermission ()
		{
			// Each callback copies its field to a local first, so the null check and the call see
			// the same delegate even if the field changes in between.
			EventHandler handler = RequestBackgroundLocationPermissionHandler;
			if (handler != null) {
				handler (sender, new EventArgs ());
			}
		}

		public EventHandler ShowDeniedPermanentlyHandler;
		public void ShowDeniedPermanently ()
		{
			EventHandler handler = ShowDeniedPermanentlyHandler;
			if (handler != null) {
				handler (sender, new EventArgs ());
			}
		}

		public EventHandler ShowDeniedTemporarilyHandler;
		public void ShowDeniedTemporarily ()
		{
			EventHandler handler = ShowDeniedTemporarilyHandler;
			if (handler != null) {
				handler (sender, new EventArgs ());
			}
		}

		public EventHandler ShowGrantedHandler;
		public void ShowGranted ()
		{
			EventHandler handler = ShowGrantedHandler;
			if (handler != null) {
				handler (sender, new EventArgs ());
			}
		}

		/// <summary>
		/// True only when all four handler fields are null.
		/// </summary>
		internal static bool __IsEmpty (IPermissionResultListenerImplementor value)
		{
			return value.RequestBackgroundLocationPermissionHandler == null && value.ShowDeniedPermanentlyHandler == null && value.ShowDeniedTemporarilyHandler == null && value.ShowGrantedHandler == null;
		}
	}
}
