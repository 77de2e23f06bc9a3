/*
 * Binds a Java video-file block class for use from C#. AddVideoFile turns the text, video URL and
 * thumbnail URL into new Java strings, passes the metadata and parent by their existing handles,
 * calls the Java method on this object's peer and wraps the returned view. When Java calls
 * addVideoFile on an object whose C# type overrides AddVideoFile, the connector's cached delegate
 * routes the call through the static n_ handler. That handler unwraps the handles and forwards
 * them to the override.
 */
using System;
using Android.Runtime;
using Java.Interop;

using IO.Intercom.Android.Sdk.Blocks.Lib;
using IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces;
using IO.Intercom.Android.Sdk.Blocks.Lib.Models;

using Android.Views;
using Android.Widget;

namespace IO.Intercom.Android.Sdk.Blocks {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='VideoFile']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/VideoFile", DoNotGenerateAcw=true)]
	public class VideoFile : global::Java.Lang.Object, global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IVideoFileBlock {
		/// <summary>
		/// Peer members for the Java class. AddVideoFile finds its method here by the
		/// "name.signature" key, so this class path must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/VideoFile", typeof (VideoFile));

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
		/// Wraps a Java object that already exists; transfer decides whether this wrapper owns the
		/// reference or only borrows it.
		/// </summary>
		protected VideoFile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached delegate for the Java-to-C# addVideoFile path, built on first request.
		/// </summary>
		static Delegate cb_addVideoFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_;
		/// <summary>
		/// Connector named in the Register attribute. It creates the wrapper around the n_ handler
		/// once and returns the cached copy after that.
		/// </summary>
		static Delegate GetAddVideoFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_Handler ()
		{
			if (cb_addVideoFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_ == null)
				cb_addVideoFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLLLLL_L (n_AddVideoFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_));
			return cb_addVideoFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_;
		}

		/// <summary>
		/// Copies the three incoming strings into managed strings. It wraps the metadata and parent
		/// with DoNotTransfer because Java keeps ownership of those references. It then calls the
		/// virtual AddVideoFile and returns the view as a new local reference.
		/// </summary>
		static IntPtr n_AddVideoFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_text, IntPtr native_videoUrl, IntPtr native_thumbnailUrl, IntPtr native_blockMetadata, IntPtr native_parent)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.VideoFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var text = JNIEnv.GetString (native_text, JniHandleOwnership.DoNotTransfer);
			var videoUrl = JNIEnv.GetString (native_videoUrl, JniHandleOwnership.DoNotTransfer);
			var thumbnailUrl = JNIEnv.GetString (native_thumbnailUrl, JniHandleOwnership.DoNotTransfer);
			var blockMetadata = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.BlockMetadata> (native_blockMetadata, JniHandleOwnership.DoNotTransfer);
			var parent = global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (native_parent, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddVideoFile (text, videoUrl, thumbnailUrl, blockMetadata, parent));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='VideoFile']/method[@name='addVideoFile' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='io.intercom.android.sdk.blocks.lib.models.BlockMetadata'] and parameter[5][@type='android.view.ViewGroup']]"
		[Register ("addVideoFile", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lio/intercom/android/sdk/blocks/lib/models/BlockMetadata;Landroid/view/ViewGroup;)Landroid/view/View;", "GetAddVideoFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_Handler")]
		public virtual unsafe global::Android.Views.View AddVideoFile (string text, string videoUrl, string thumbnailUrl, global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.BlockMetadata blockMetadata, global::Android.Views.ViewGroup parent)
		{
			const string __id = "addVideoFile.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lio/intercom/android/sdk/blocks/lib/models/BlockMetadata;Landroid/view/ViewGroup;)Landroid/view/View;";
			// Three new Java string local references owned by this call; the finally block deletes
			// each of them.
			IntPtr native_text = JNIEnv.NewString (text);
			IntPtr native_videoUrl = JNIEnv.NewString (videoUrl);
			IntPtr native_thumbnailUrl = JNIEnv.NewString (thumbnailUrl);
			try {
				// Five slots in descriptor order: text, videoUrl, thumbnailUrl, blockMetadata,
				// parent.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_text);
				__args [1] = new JniArgumentValue (native_videoUrl);
				__args [2] = new JniArgumentValue (native_thumbnailUrl);
				// A null metadata or parent is sent as IntPtr.Zero, which Java sees as null.
				__args [3] = new JniArgumentValue (blockMetadata == null ? IntPtr.Zero : ((global::Java.Lang.Object) blockMetadata).Handle);
				__args [4] = new JniArgumentValue (parent == null ? IntPtr.Zero : ((global::Java.Lang.Object) parent).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned View and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes only the strings made above. The object handles stay with their
				// wrappers, and KeepAlive holds those wrappers until the Java call has returned.
				JNIEnv.DeleteLocalRef (native_text);
				JNIEnv.DeleteLocalRef (native_videoUrl);
				JNIEnv.DeleteLocalRef (native_thumbnailUrl);
				GC.KeepAlive (blockMetadata);
				GC.KeepAlive (parent);
			}
		}
	
	}
}
