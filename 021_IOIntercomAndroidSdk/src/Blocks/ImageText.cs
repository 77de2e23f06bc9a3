/*
 * Binds the Java ImageText class in both directions around its addImageText method. A managed call
 * packs each argument into a JNI value array and invokes the Java method virtually through the
 * shared peer members. A Java call comes back through the static native callback, which wraps the
 * handles, calls the virtual managed method and returns the resulting View as a local reference.
 * The only constructor shown is protected and wraps an existing Java reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Blocks {

	// Metadata.xml XPath class reference: path = "/api/package[@name='io.intercom.android.sdk.blocks']/interface[@name='ImageText']"
	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/blocks/ImageText", DoNotGenerateAcw=true)]
	public class ImageText : global::Java.Lang.Object, IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IImageTextBlock {

		/// <summary>
		/// Peer metadata for the Java class; class_ref, ThresholdClass, ThresholdType and the
		/// method invocation all read from it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/ImageText", typeof (ImageText));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance; transfer decides whether the wrapper takes over the
		/// given reference.
		/// </summary>
		protected ImageText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_addImageText_Landroid_text_Spanned_Landroid_text_Spanned_Ljava_lang_String_Ljava_lang_String_IILio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the native delegate on first request. Its name is the connector in the
		/// Register attribute on AddImageText, which routes Java calls to a managed override.
		/// </summary>
		static Delegate GetAddImageText_Landroid_text_Spanned_Landroid_text_Spanned_Ljava_lang_String_Ljava_lang_String_IILio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_Handler ()
		{
			if (cb_addImageText_Landroid_text_Spanned_Landroid_text_Spanned_Ljava_lang_String_Ljava_lang_String_IILio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_ == null)
				cb_addImageText_Landroid_text_Spanned_Landroid_text_Spanned_Ljava_lang_String_Ljava_lang_String_IILio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLIILL_L) n_AddImageText_Landroid_text_Spanned_Landroid_text_Spanned_Ljava_lang_String_Ljava_lang_String_IILio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_);
			return cb_addImageText_Landroid_text_Spanned_Landroid_text_Spanned_Ljava_lang_String_Ljava_lang_String_IILio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_;
		}

		/// <summary>
		/// Java passes eight arguments: two Spanned objects, two strings, width and height as plain
		/// ints, the metadata and the parent group. Each reference is wrapped with DoNotTransfer,
		/// so the Java caller keeps ownership.
		/// </summary>
		static IntPtr n_AddImageText_Landroid_text_Spanned_Landroid_text_Spanned_Ljava_lang_String_Ljava_lang_String_IILio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_title, IntPtr native_text, IntPtr native_url, IntPtr native_description, int width, int height, IntPtr native_blockMetadata, IntPtr native_parent)
		{
			global::IO.Intercom.Android.Sdk.Blocks.ImageText __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.ImageText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Text.ISpanned title = global::Java.Lang.Object.GetObject<global::Android.Text.ISpanned> (native_title, JniHandleOwnership.DoNotTransfer);
			global::Android.Text.ISpanned text = global::Java.Lang.Object.GetObject<global::Android.Text.ISpanned> (native_text, JniHandleOwnership.DoNotTransfer);
			string url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
			string description = JNIEnv.GetString (native_description, JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.BlockMetadata blockMetadata = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.BlockMetadata> (native_blockMetadata, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.ViewGroup parent = global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (native_parent, JniHandleOwnership.DoNotTransfer);
			// AddImageText is virtual, so a managed subclass's override runs here.
			global::Android.Views.View __ret = __this.AddImageText (title, text, url, description, width, height, blockMetadata, parent);
			// The View goes back to Java as a local reference owned by the caller.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("addImageText", "(Landroid/text/Spanned;Landroid/text/Spanned;Ljava/lang/String;Ljava/lang/String;IILio/intercom/android/sdk/blocks/lib/models/BlockMetadata;Landroid/view/ViewGroup;)Landroid/view/View;", "GetAddImageText_Landroid_text_Spanned_Landroid_text_Spanned_Ljava_lang_String_Ljava_lang_String_IILio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_Handler")]
		public virtual unsafe global::Android.Views.View AddImageText (global::Android.Text.ISpanned title, global::Android.Text.ISpanned text, string url, string description, int width, int height, global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.BlockMetadata blockMetadata, global::Android.Views.ViewGroup parent)
		{
			// Both strings are copied to Java local references before the try, so the finally
			// block can delete them even if the Java call throws.
			global::System.IntPtr native_url = global::Android.Runtime.JNIEnv.NewString (url);
			global::System.IntPtr native_description = global::Android.Runtime.JNIEnv.NewString (description);
			try {
				// Eight slots in the order of the JNI signature; each object argument that is null
				// goes in as a null handle.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [8];
				// ISpanned is an interface, so the value is cast through object to
				// Java.Lang.Object to read its Handle.
				__args [0] = new JniArgumentValue ((object) title == null ? IntPtr.Zero : ((global::Java.Lang.Object)(object) title).Handle);
				__args [1] = new JniArgumentValue ((object) text == null ? IntPtr.Zero : ((global::Java.Lang.Object)(object) text).Handle);
				__args [2] = new JniArgumentValue (native_url);
				__args [3] = new JniArgumentValue (native_description);
				__args [4] = new JniArgumentValue (width);
				__args [5] = new JniArgumentValue (height);
				__args [6] = new JniArgumentValue ((object) blockMetadata == null ? IntPtr.Zero : ((global::Java.Lang.Object)(object) blockMetadata).Handle);
				__args [7] = new JniArgumentValue ((object) parent == null ? IntPtr.Zero : ((global::Java.Lang.Object) parent).Handle);
				// The method is looked up by name and signature and invoked virtually, so a Java
				// subclass's addImageText is the one that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addImageText.(Landroid/text/Spanned;Landroid/text/Spanned;Ljava/lang/String;Ljava/lang/String;IILio/intercom/android/sdk/blocks/lib/models/BlockMetadata;Landroid/view/ViewGroup;)Landroid/view/View;", this, __args);
				// TransferLocalRef makes the new wrapper the owner of the returned local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_url);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_description);
				// Keeps each managed wrapper reachable until the Java call has returned, so its
				// handle is not released by finalization while Java still uses it.
				GC.KeepAlive (title);
				GC.KeepAlive (text);
				GC.KeepAlive (blockMetadata);
				GC.KeepAlive (parent);
			}
		}

	}
}
