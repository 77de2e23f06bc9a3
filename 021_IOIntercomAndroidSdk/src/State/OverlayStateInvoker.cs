/*
 * Presents a Java OverlayState instance to managed code when no more specific managed type matches
 * it. Each overridden accessor looks up the Java method of the same name in the shared _members
 * table, using a JNI name-and-signature string, and calls it on this instance with no arguments.
 * Object results arrive as JNI local references, and ownership of each passes to a managed
 * wrapper; the int result is returned unchanged. Beyond the Java handle given to its constructor,
 * the class keeps no state of its own.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.State
{
	/// <summary>
	/// DoNotGenerateAcw tells the build not to create a Java class for this type, because it only
	/// wraps objects of the existing Java OverlayState class.
	/// </summary>
	[global::Android.Runtime.Register ("io/intercom/android/sdk/state/OverlayState", DoNotGenerateAcw=true)]
	internal class OverlayStateInvoker : global::IO.Intercom.Android.Sdk.State.OverlayState {

		/// <summary>
		/// Adopts an existing Java object; transfer says whether this wrapper now owns the
		/// reference in handle and must release it.
		/// </summary>
		public OverlayStateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// There is one static table per class, keyed by the Java class name, so every instance
		/// shares the method lookups made through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/state/OverlayState", typeof (OverlayStateInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Reports the managed type that the shared member table was built for.
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='OverlayState']/method[@name='bottomPadding' and count(parameter)=0]"
		[global::Android.Runtime.Register ("bottomPadding", "()I", "GetBottomPaddingHandler")]
		public override unsafe int BottomPadding ()
		{
			const string __id = "bottomPadding.()I";
			// The "()I" signature means no parameters and an int result, so null is passed for the
			// arguments and the value needs no conversion.
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='OverlayState']/method[@name='dismissedPartIds' and count(parameter)=0]"
		[global::Android.Runtime.Register ("dismissedPartIds", "()Ljava/util/Set;", "GetDismissedPartIdsHandler")]
		public override unsafe global::System.Collections.Generic.ICollection<string> DismissedPartIds ()
		{
			const string __id = "dismissedPartIds.()Ljava/util/Set;";
			// InvokeAbstractObjectMethod dispatches virtually, so whichever concrete Java subclass
			// backs this object supplies the result.
			using (var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null)) {
				// Wraps the returned java.util.Set as a JavaSet<string>, which implements
				// ICollection<string>; TransferLocalRef hands the local reference over to that
				// wrapper.
				return global::Android.Runtime.JavaSet<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='OverlayState']/method[@name='launcherVisibility' and count(parameter)=0]"
		[global::Android.Runtime.Register ("launcherVisibility", "()Lio/intercom/android/sdk/Intercom$Visibility;", "GetLauncherVisibilityHandler")]
		public override unsafe global::IO.Intercom.Android.Sdk.Intercom.Visibility LauncherVisibility ()
		{
			const string __id = "launcherVisibility.()Lio/intercom/android/sdk/Intercom$Visibility;";
			using (var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null)) {
				// GetObject turns the returned handle into the managed Visibility wrapper for the
				// same Java object and takes over the local reference.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Intercom.Visibility> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='OverlayState']/method[@name='notificationVisibility' and count(parameter)=0]"
		[global::Android.Runtime.Register ("notificationVisibility", "()Lio/intercom/android/sdk/Intercom$Visibility;", "GetNotificationVisibilityHandler")]
		public override unsafe global::IO.Intercom.Android.Sdk.Intercom.Visibility NotificationVisibility ()
		{
			const string __id = "notificationVisibility.()Lio/intercom/android/sdk/Intercom$Visibility;";
			using (var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null)) {
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Intercom.Visibility> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='OverlayState']/method[@name='pausedHostActivity' and count(parameter)=0]"
		[global::Android.Runtime.Register ("pausedHostActivity", "()Landroid/app/Activity;", "GetPausedHostActivityHandler")]
		public override unsafe global::Android.App.Activity PausedHostActivity ()
		{
			const string __id = "pausedHostActivity.()Landroid/app/Activity;";
			using (var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null)) {
				// The same conversion yields an Android Activity wrapper; a null Java result
				// becomes null.
				return global::Java.Lang.Object.GetObject<global::Android.App.Activity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='OverlayState']/method[@name='resumedHostActivity' and count(parameter)=0]"
		[global::Android.Runtime.Register ("resumedHostActivity", "()Landroid/app/Activity;", "GetResumedHostActivityHandler")]
		public override unsafe global::Android.App.Activity ResumedHostActivity ()
		{
			const string __id = "resumedHostActivity.()Landroid/app/Activity;";
			using (var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null)) {
				return global::Java.Lang.Object.GetObject<global::Android.App.Activity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.state']/class[@name='OverlayState']/method[@name='toBuilder' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toBuilder", "()Lio/intercom/android/sdk/state/OverlayState$Builder;", "GetToBuilderHandler")]
		public override unsafe global::IO.Intercom.Android.Sdk.State.OverlayState.Builder ToBuilder ()
		{
			const string __id = "toBuilder.()Lio/intercom/android/sdk/state/OverlayState$Builder;";
			using (var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null)) {
				// Wraps the Java builder returned by toBuilder as an OverlayState.Builder, taking
				// over its local reference.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.State.OverlayState.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
