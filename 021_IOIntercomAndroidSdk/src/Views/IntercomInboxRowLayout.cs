/*
 * Exposes a Java row layout, a RelativeLayout subclass, to C#. It offers the two usual view
 * constructors and one method, updateVerticalPadding, whose int is passed to Java unchanged. Calls
 * from C# go out through the _members table. Calls from Java come in through the cached delegate
 * that GetUpdateVerticalPadding_IHandler returns. That delegate finds the managed wrapper for the
 * Java object and invokes the virtual method, so a C# override can take part.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Java.Interop;
using System;

namespace IO.Intercom.Android.Sdk.Views
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='InboxRowLayout']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/views/InboxRowLayout", DoNotGenerateAcw=true)]
	public class InboxRowLayout : global::Android.Widget.RelativeLayout {
		/// <summary>
		/// Holds the one delegate created for updateVerticalPadding, so it is built once and stays
		/// reachable.
		/// </summary>
		static Delegate cb_updateVerticalPadding_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on UpdateVerticalPadding; it builds the
		/// delegate only on the first request.
		/// </summary>
		static Delegate GetUpdateVerticalPadding_IHandler ()
		{
			if (cb_updateVerticalPadding_I == null)
				cb_updateVerticalPadding_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_UpdateVerticalPadding_I);
			return cb_updateVerticalPadding_I;
		}

		/// <summary>
		/// DoNotTransfer leaves the handle owned by the Java caller. Because the call goes to the
		/// virtual method, a managed subclass override receives paddingRes.
		/// </summary>
		static void n_UpdateVerticalPadding_I (IntPtr jnienv, IntPtr native__this, int paddingRes)
		{
			global::IO.Intercom.Android.Sdk.Views.InboxRowLayout __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.InboxRowLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateVerticalPadding (paddingRes);
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='InboxRowLayout']/constructor[@name='InboxRowLayout' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe InboxRowLayout (global::Android.Content.Context context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already attached, so construction stops here
			// rather than creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Allocate the Java object, bind it to this wrapper, then run its constructor, in
				// that order, so the handle is set before the constructor runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the context alive until the JNI calls that use its handle have returned.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='InboxRowLayout']/constructor[@name='InboxRowLayout' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe InboxRowLayout (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same adopt-or-create flow, with a second argument for the attribute set; either
			// argument may be null and is then sent as a null reference.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (attrs);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.views']/class[@name='InboxRowLayout']/method[@name='updateVerticalPadding' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("updateVerticalPadding", "(I)V", "GetUpdateVerticalPadding_IHandler")]
		public virtual unsafe void UpdateVerticalPadding (int paddingRes)
		{
			// Only a raw int is passed, so no object needs keeping alive.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (paddingRes);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("updateVerticalPadding.(I)V", this, __args);
		}

		/// <summary>
		/// Hands the base class the lookup table that every call in this class goes through.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Shared per-class table of JNI lookups, keyed by the Java class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/views/InboxRowLayout", typeof (InboxRowLayout));

		/// <summary>
		/// Hides the inherited class_ref with this Java class's handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Wraps an existing Java object; the transfer flag decides who owns the reference.
		/// </summary>
		protected InboxRowLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
