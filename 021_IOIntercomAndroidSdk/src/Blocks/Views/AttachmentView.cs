/*
 * Exposes to .NET the Java AttachmentView, a LinearLayout that also acts as a click listener. The
 * public constructor creates the Java view from a context, a style, an int colour and a
 * BlockAttachment model, and OnClick forwards a click to Java onClick. Java can also reach a
 * managed override of OnClick through n_OnClick_Landroid_view_View_, whose delegate is built on
 * first request.
 */
using System;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Blocks.Views
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.blocks.views']/class[@name='AttachmentView']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/views/AttachmentView", DoNotGenerateAcw=true)]
	public class AttachmentView : global::Android.Widget.LinearLayout, global::Android.Views.View.IOnClickListener
	{

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java view; transfer tells whether the wrapper takes over the
		/// reference.
		/// </summary>
		protected AttachmentView (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.blocks.views']/class[@name='AttachmentView']/constructor[@name='AttachmentView' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='io.intercom.android.sdk.blocks.StyleType'] and parameter[3][@type='int'] and parameter[4][@type='io.intercom.android.sdk.blocks.lib.models.BlockAttachment']]"
		[Register (".ctor", "(Landroid/content/Context;Lio/intercom/android/sdk/blocks/StyleType;ILio/intercom/android/sdk/blocks/lib/models/BlockAttachment;)V", "")]
		public unsafe AttachmentView (global::Android.Content.Context context, global::IO.Intercom.Android.Sdk.Blocks.StyleType style, int baseColour, global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.BlockAttachment attachment) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call attaches no Java object; if a Java peer is already attached here, the
			// constructor stops so a second Java view is not created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// A null style becomes a Java null, and baseColour in the next slot goes across as
				// a plain JNI int.
				__args [1] = new JniArgumentValue ((style == null) ? IntPtr.Zero : ((global::Java.Lang.Object) style).Handle);
				__args [2] = new JniArgumentValue (baseColour);
				__args [3] = new JniArgumentValue ((attachment == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attachment).Handle);
				// Passing the runtime type lets a managed subclass get its own Java counterpart
				// class instead of the base AttachmentView.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lio/intercom/android/sdk/blocks/StyleType;ILio/intercom/android/sdk/blocks/lib/models/BlockAttachment;)V", ((object) this).GetType (), __args);
				// The handle must be set before FinishCreateInstance, because that step runs the
				// Java constructor on this object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lio/intercom/android/sdk/blocks/StyleType;ILio/intercom/android/sdk/blocks/lib/models/BlockAttachment;)V", this, __args);
			} finally {
				// Keeps the argument wrappers alive until the Java constructor has returned.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (style);
				global::System.GC.KeepAlive (attachment);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed onClick callback, built on first request and
		/// then reused.
		/// </summary>
		static Delegate cb_onClick_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetOnClick_Landroid_view_View_Handler ()
		{
			if (cb_onClick_Landroid_view_View_ == null)
				cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnClick_Landroid_view_View_);
			return cb_onClick_Landroid_view_View_;
		}

		/// <summary>
		/// Java calls this for onClick; both references belong to the caller, so neither is taken
		/// over, and the click goes to the managed OnClick, which may be overridden.
		/// </summary>
		static void n_OnClick_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_v)
		{
			global::IO.Intercom.Android.Sdk.Blocks.Views.AttachmentView __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Views.AttachmentView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View v = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_v, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnClick (v);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks.views']/class[@name='AttachmentView']/method[@name='onClick' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
		public virtual unsafe void OnClick (global::Android.Views.View v)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((v == null) ? IntPtr.Zero : ((global::Java.Lang.Object) v).Handle);
				// Calls Java onClick on this view; dispatch is chosen from the runtime type, so a
				// managed override that calls base reaches the Java code instead of looping back
				// into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onClick.(Landroid/view/View;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (v);
			}
		}

		/// <summary>
		/// Member table for the Java AttachmentView class, through which the constructor and method
		/// IDs above are looked up.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/views/AttachmentView", typeof (AttachmentView));
	}
}
