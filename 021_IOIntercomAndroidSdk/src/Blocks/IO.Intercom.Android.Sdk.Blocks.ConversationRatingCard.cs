/*
 * Binds the Java ConversationRatingCard class, which implements IConversationRatingBlock, so
 * managed code can ask it for a View built from a ConversationRating, BlockMetadata and a parent
 * ViewGroup. Managed callers use AddConversationRatingBlock, which calls the Java method
 * virtually. Java callers that reach a managed subclass come in through the registered handler
 * getter and the n_ entry point, which call the same virtual method and hand the resulting view
 * back as a local JNI reference. The only constructor here wraps an existing Java reference, so
 * instances come from the runtime. Every lookup goes through the static _members table.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Blocks {
	[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/ConversationRatingCard", DoNotGenerateAcw=true)]
	public partial class ConversationRatingCard : global::Java.Lang.Object, global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IConversationRatingBlock {
		/// <summary>
		/// Class handle taken from the static member table, so it is shared by all instances.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break the application.", Justification = "Interface implementation - inherited members don't require generation on the managed side.")]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only way to get an instance of this type: the runtime wraps an existing Java object,
		/// with transfer setting who owns the reference.
		/// </summary>
		protected ConversationRatingCard (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Delegate cache, filled on the first call to the handler getter below.
		/// </summary>
		static Delegate? cb_addConversationRatingBlock_Lio_intercom_android_sdk_blocks_lib_models_ConversationRating_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on AddConversationRatingBlock; returns the cached
		/// delegate around the n_ entry point.
		/// </summary>
		static Delegate GetAddConversationRatingBlock_Lio_intercom_android_sdk_blocks_lib_models_ConversationRating_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_Handler ()
		{
			if (cb_addConversationRatingBlock_Lio_intercom_android_sdk_blocks_lib_models_ConversationRating_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_ == null)
				cb_addConversationRatingBlock_Lio_intercom_android_sdk_blocks_lib_models_ConversationRating_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_AddConversationRatingBlock_Lio_intercom_android_sdk_blocks_lib_models_ConversationRating_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_);
			return cb_addConversationRatingBlock_Lio_intercom_android_sdk_blocks_lib_models_ConversationRating_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_;
		}

		/// <summary>
		/// Entry point for calls from Java. It maps each borrowed reference to its managed peer
		/// without taking ownership and calls the virtual method, then converts the returned View
		/// into a new local reference that Java receives.
		/// </summary>
		static IntPtr n_AddConversationRatingBlock_Lio_intercom_android_sdk_blocks_lib_models_ConversationRating_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationRating, IntPtr native_blockMetadata, IntPtr native_parent)
		{
			global::IO.Intercom.Android.Sdk.Blocks.ConversationRatingCard __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.ConversationRatingCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.ConversationRating? conversationRating = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.ConversationRating> (native_conversationRating, JniHandleOwnership.DoNotTransfer)!;
			global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.BlockMetadata? blockMetadata = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.BlockMetadata> (native_blockMetadata, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.ViewGroup? parent = global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (native_parent, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddConversationRatingBlock (conversationRating, blockMetadata, parent));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java addConversationRatingBlock virtually, so any Java or managed override
		/// runs; each null argument becomes a Java null reference.
		/// </summary>
		[global::Android.Runtime.Register ("addConversationRatingBlock", "(Lio/intercom/android/sdk/blocks/lib/models/ConversationRating;Lio/intercom/android/sdk/blocks/lib/models/BlockMetadata;Landroid/view/ViewGroup;)Landroid/view/View;", "GetAddConversationRatingBlock_Lio_intercom_android_sdk_blocks_lib_models_ConversationRating_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_Handler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break the application.", Justification = "Requires unreferenced member trimming. TODO: Replace with 'RequiresUnreferencedCodeAttribute' (https://github.com/xamarin/xamarin-android/issues/8724).")]
		public virtual unsafe global::Android.Views.View? AddConversationRatingBlock (global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.ConversationRating? conversationRating, global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.BlockMetadata? blockMetadata, global::Android.Views.ViewGroup? parent)
		{
			try {
				// Three argument slots, one for each parameter in the JNI signature, filled in the
				// same order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((((object) conversationRating) == null) ? IntPtr.Zero : ((global::Java.Lang.Object) conversationRating).Handle);
				__args [1] = new JniArgumentValue ((((object) blockMetadata) == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blockMetadata).Handle);
				__args [2] = new JniArgumentValue ((((object) parent) == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parent).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addConversationRatingBlock.(Lio/intercom/android/sdk/blocks/lib/models/ConversationRating;Lio/intercom/android/sdk/blocks/lib/models/BlockMetadata;Landroid/view/ViewGroup;)Landroid/view/View;", this, __args);
				// The managed View wrapper takes over the local reference returned by the call.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps all three arguments alive until the call returns, because the argument
				// array holds only their raw handles.
				global::System.GC.KeepAlive (conversationRating);
				global::System.GC.KeepAlive (blockMetadata);
				global::System.GC.KeepAlive (parent);
			}
		}

		/// <summary>
		/// Member table for the Java class; every JNI lookup in this type resolves through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/ConversationRatingCard", typeof (ConversationRatingCard));

	}
}
