/*
 * Lets C# call the Java createBlocks, which takes a list of Block models and a BlocksViewHolder
 * and returns a LinearLayout, and lets a managed subclass override it. Outbound, CreateBlocks
 * turns its arguments into JNI handles, calls Java through _members and wraps the returned layout.
 * Inbound, Java reaches n_CreateBlocks through the connector named in the Register attribute; that
 * method unwraps the handles, runs the managed override and hands a local reference back. Only the
 * protected wrapping constructor exists, so instances come from Java.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Android.Runtime;
using Java.Interop;
using IO.Intercom.Android.Sdk.Blocks.Lib.Models;
using Android.Widget;

namespace IO.Intercom.Android.Sdk.Blocks.Lib {
	[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/lib/Blocks", DoNotGenerateAcw=true)]
	public partial class Blocks : global::Java.Lang.Object {
		/// <summary>
		/// Holds the Java class and the createBlocks method ID that both directions of the call
		/// use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/lib/Blocks", typeof (Blocks));

		internal  new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:DynamicallyAccessedMembersAttribute", Justification = "The requirement is fullfilled in the constructor defined in _members.")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:DynamicallyAccessedMembersAttribute", Justification = "The requirement is fullfilled in the constructor defined in _members.")]
		protected override IntPtr ThresholdClass {
			get {
				// ThresholdClass and ThresholdType let InvokeVirtualObjectMethod tell a direct
				// Blocks instance from a managed subclass. A subclass calling base.CreateBlocks
				// then gets a non-virtual Java call instead of looping back into its own override
				// through n_CreateBlocks.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:DynamicallyAccessedMembersAttribute", Justification = "The requirement is fullfilled in the constructor defined in _members.")]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		protected Blocks (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_createBlocks_Ljava_util_List_Lio_intercom_android_sdk_blocks_lib_BlocksViewHolder_;
#pragma warning disable CA2000, CA1416, CA1422, CS0618 // https://github.com/dotnet/roslyn-analyzers/issues/6545, https://github.com/xamarin/xamarin-android/issues/8724
		/// <summary>
		/// Built once on first request and then reused as the connector for every overriding
		/// subclass.
		/// </summary>
		static Delegate GetCreateBlocks_Ljava_util_List_Lio_intercom_android_sdk_blocks_lib_BlocksViewHolder_Handler ()
		{
			if (cb_createBlocks_Ljava_util_List_Lio_intercom_android_sdk_blocks_lib_BlocksViewHolder_ == null)
				cb_createBlocks_Ljava_util_List_Lio_intercom_android_sdk_blocks_lib_BlocksViewHolder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_CreateBlocks_Ljava_util_List_Lio_intercom_android_sdk_blocks_lib_BlocksViewHolder_);
			return cb_createBlocks_Ljava_util_List_Lio_intercom_android_sdk_blocks_lib_BlocksViewHolder_;
		}

		static IntPtr n_CreateBlocks_Ljava_util_List_Lio_intercom_android_sdk_blocks_lib_BlocksViewHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_body, IntPtr native_viewHolder)
		{
			// DoNotTransfer for every argument, because the Java caller owns native__this,
			// native_body and native_viewHolder and the wrappers must not delete them.
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.Blocks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java list passed in as an IList without taking ownership of its reference.
			global::System.Collections.Generic.IList<global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.Block>? body = global::Android.Runtime.JavaList<global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.Block>.FromJniHandle (native_body, JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder? viewHolder = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder> (native_viewHolder, JniHandleOwnership.DoNotTransfer);
			global::Android.Widget.LinearLayout __ret = __this.CreateBlocks (body, viewHolder);
			// Java takes ownership of the returned value, so the layout goes back as a new local
			// reference rather than as the peer's own handle.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore CA2000, CA1416, CA1422, CS0618
#pragma warning restore CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='Blocks']/method[@name='createBlocks' and count(parameter)=2 and parameter[1][@type='java.util.List'] and parameter[2][@type='io.intercom.android.sdk.blocks.lib.BlocksViewHolder']]"
		[Register ("createBlocks", "(Ljava/util/List;Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;)Landroid/widget/LinearLayout;", "GetCreateBlocks_Ljava_util_List_Lio_intercom_android_sdk_blocks_lib_BlocksViewHolder_Handler")]
		public virtual unsafe global::Android.Widget.LinearLayout CreateBlocks (global::System.Collections.Generic.IList<global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.Block>? body, global::IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder? viewHolder)
		{
			// The local handle for the list is deleted in finally, even when the Java call throws.
			IntPtr native_body = global::Android.Runtime.JavaList<global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.Block>.ToLocalJniHandle (body);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_body);
				// A null holder is passed to Java as a null reference.
				__args [1] = new JniArgumentValue ((object?) viewHolder == null ? IntPtr.Zero : ((global::Java.Lang.Object) viewHolder).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createBlocks.(Ljava/util/List;Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;)Landroid/widget/LinearLayout;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Widget.LinearLayout> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_body);
				// Keeps body and viewHolder reachable until Java has returned, so their Java
				// references cannot be released while the call still uses them.
				GC.KeepAlive (body);
				GC.KeepAlive (viewHolder);
			}
		}

	}
}
