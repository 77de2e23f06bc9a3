/*
 * Exposes the Java post activity to managed code as a view click listener. Clicks raised in Java
 * come in through the cached delegate and n_OnClick_Landroid_view_View_, while the managed OnClick
 * forwards to the Java onClick.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Activities
{
	/// <summary>
	/// Maps this type onto the Java class that already exists, with no further Java wrapper.
	/// </summary>
	[global::Android.Runtime.Register("io/intercom/android/sdk/activities/IntercomPostActivity", DoNotGenerateAcw = true)]
	public class IntercomPostActivity : IntercomBaseActivity, global::Android.Views.View.IOnClickListener
	{
		static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("io/intercom/android/sdk/activities/IntercomPostActivity", typeof(IntercomPostActivity));

		/// <summary>
		/// Holds the onClick callback delegate once it has been built, so later lookups reuse it.
		/// </summary>
		static Delegate cb_onClick_Landroid_view_View_;

		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		protected IntercomPostActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register(".ctor", "()V", "")]
		public unsafe IntercomPostActivity() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when the activity came from Java and its handle was set
			// already.
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference instance = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
			SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance("()V", this, null);
		}

		static Delegate GetOnClick_Landroid_view_View_Handler()
		{
			if (cb_onClick_Landroid_view_View_ == null)
				cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnClick_Landroid_view_View_));
			return cb_onClick_Landroid_view_View_;
		}

		static void n_OnClick_Landroid_view_View_(IntPtr jnienv, IntPtr native__this, IntPtr native_v)
		{
			// Both wrappers borrow their references from the JNI call and do not release them.
			var activity = Java.Lang.Object.GetObject<IntercomPostActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var view = Java.Lang.Object.GetObject<global::Android.Views.View>(native_v, JniHandleOwnership.DoNotTransfer);
			activity.OnClick(view);
		}

		[global::Android.Runtime.Register("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
		public virtual unsafe void OnClick(global::Android.Views.View v)
		{
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				// A missing view becomes a Java null argument.
				args[0] = new JniArgumentValue(v == null ? IntPtr.Zero : v.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod("onClick.(Landroid/view/View;)V", this, args);
			}
			finally
			{
				// Holds the view wrapper reachable across the Java call, so its handle stays valid
				// throughout.
				GC.KeepAlive(v);
			}
		}
	}
}
