/*
 * Wraps a Java card object so managed code can call its addCard method, and so Java can call back
 * into a managed override of it. A managed call goes through AddCard, which turns the strings and
 * wrappers into JNI values, invokes the Java method by name and signature, and wraps the view it
 * returns. A Java call reaches n_AddCard through the cached delegate that the Handler method
 * builds, and n_AddCard unwraps the arguments and calls the virtual AddCard. Both directions share
 * the static _members lookup.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

	namespace IO.Intercom.Android.Sdk.Blocks.Messengercard {
		[Register ("io/intercom/android/sdk/blocks/messengercard/MessengerCard", DoNotGenerateAcw=true)]
		public class MessengerCard : global::Java.Lang.Object, global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IMessengerCardBlock
		{
			/// <summary>
			/// Every member below uses this to resolve the Java class and look up methods by name
			/// and signature, so each __id string must match the Java method exactly.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/messengercard/MessengerCard", typeof (MessengerCard));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when an existing Java object is wrapped; transfer says whether this wrapper
			/// takes over the reference or leaves it to its caller.
			/// </summary>
			protected MessengerCard (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static Delegate cb_addCard_Ljava_lang_String_Ljava_lang_String_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_;
#pragma warning disable 0169
			/// <summary>
			/// The third argument of the Register on AddCard names this method, so the runtime can
			/// fetch it when Java calls addCard on an object whose managed class overrides it. The
			/// delegate is built on the first request and reused after that.
			/// </summary>
			static Delegate GetAddCard_Ljava_lang_String_Ljava_lang_String_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_Handler ()
			{
				if (cb_addCard_Ljava_lang_String_Ljava_lang_String_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_ == null)
					cb_addCard_Ljava_lang_String_Ljava_lang_String_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_AddCard_Ljava_lang_String_Ljava_lang_String_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_);
				return cb_addCard_Ljava_lang_String_Ljava_lang_String_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_;
			}

			static IntPtr n_AddCard_Ljava_lang_String_Ljava_lang_String_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_text, IntPtr native_fallbackUrl, IntPtr native_blockMetadata, IntPtr native_parent)
			{
				// Every argument is unwrapped with DoNotTransfer because the references belong to
				// the Java caller, so the wrappers must not release them.
				IO.Intercom.Android.Sdk.Blocks.Messengercard.MessengerCard __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Messengercard.MessengerCard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string text = JNIEnv.GetString (native_text, JniHandleOwnership.DoNotTransfer);
				string fallbackUrl = JNIEnv.GetString (native_fallbackUrl, JniHandleOwnership.DoNotTransfer);
				IO.Intercom.Android.Sdk.Blocks.Lib.Models.BlockMetadata blockMetadata = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.Models.BlockMetadata> (native_blockMetadata, JniHandleOwnership.DoNotTransfer);
				global::Android.Views.ViewGroup parent = global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (native_parent, JniHandleOwnership.DoNotTransfer);
				// The view is handed back as a new local reference for Java to own.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddCard (text, fallbackUrl, blockMetadata, parent));
				return __ret;
			}
#pragma warning restore 0169

			[Register ("addCard", "(Ljava/lang/String;Ljava/lang/String;Lio/intercom/android/sdk/blocks/lib/models/BlockMetadata;Landroid/view/ViewGroup;)Landroid/view/View;", "GetAddCard_Ljava_lang_String_Ljava_lang_String_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_Handler")]
			public virtual unsafe global::Android.Views.View AddCard (string text, string fallbackUrl, global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.BlockMetadata blockMetadata, global::Android.Views.ViewGroup parent)
			{
				// Both strings become Java local references here, and the finally block releases
				// them even when the call throws.
				IntPtr native_text = JNIEnv.NewString (text);
				IntPtr native_fallbackUrl = JNIEnv.NewString (fallbackUrl);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (native_text);
					__args [1] = new JniArgumentValue (native_fallbackUrl);
					// A null managed argument is sent to Java as null.
					__args [2] = new JniArgumentValue ((blockMetadata == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blockMetadata).Handle);
					__args [3] = new JniArgumentValue ((parent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parent).Handle);
					const string __id = "addCard.(Ljava/lang/String;Ljava/lang/String;Lio/intercom/android/sdk/blocks/lib/models/BlockMetadata;Landroid/view/ViewGroup;)Landroid/view/View;";
					// The arguments must stay in Java parameter order: text, fallback URL,
					// metadata, parent.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// TransferLocalRef lets the new wrapper take over the returned local
					// reference, so it is not deleted here.
					return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_text);
					JNIEnv.DeleteLocalRef (native_fallbackUrl);
					// Keeps the managed wrappers alive until the Java call has finished, so their
					// handles are not released while Java is still using them.
					GC.KeepAlive (blockMetadata);
					GC.KeepAlive (parent);
				}
			}

		}
	}

#pragma warning restore 1591
