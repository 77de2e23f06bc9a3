/*
 * Wraps a Java relative layout and exposes three of its Java methods: a getter for its thumbnail
 * ImageView, a void call that takes a thumbnail URL string, and a void call with no arguments.
 * Each method has a managed member that calls into Java by name and signature. Each also has a
 * lazily cached delegate and an n_ callback that let Java reach a managed override. The callbacks
 * unwrap Java references without taking ownership and forward to the virtual members, so an
 * override in a subclass affects calls from both sides.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

	namespace IO.Intercom.Android.Sdk.Blocks.Views {
		[Register ("io/intercom/android/sdk/blocks/views/VideoPreviewView", DoNotGenerateAcw=true)]
		public class VideoPreviewView : global::Android.Widget.RelativeLayout
		{
			/// <summary>
			/// Every call below looks up its Java method through this, keyed by its __id string.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/views/VideoPreviewView", typeof (VideoPreviewView));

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
				// Used together with ThresholdType to decide when a call on a managed subclass
				// must go non-virtually to the Java class.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when wrapping an existing Java view; transfer says whether this wrapper owns
			/// javaReference.
			/// </summary>
			protected VideoPreviewView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static Delegate cb_getThumbnailImageView;
#pragma warning disable 0169
			/// <summary>
			/// Built once on first use. The Register on the ThumbnailImageView getter names this
			/// method so that Java can find it.
			/// </summary>
			static Delegate GetGetThumbnailImageViewHandler ()
			{
				if (cb_getThumbnailImageView == null)
					cb_getThumbnailImageView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetThumbnailImageView);
				return cb_getThumbnailImageView;
			}

			static IntPtr n_GetThumbnailImageView (IntPtr jnienv, IntPtr native__this)
			{
				IO.Intercom.Android.Sdk.Blocks.Views.VideoPreviewView __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Views.VideoPreviewView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Returns the managed property's image view as a new local reference, which Java
				// owns after the return.
				return JNIEnv.ToLocalJniHandle (__this.ThumbnailImageView);
			}
#pragma warning restore 0169

			public virtual unsafe global::Android.Widget.ImageView ThumbnailImageView {
				[Register ("getThumbnailImageView", "()Landroid/widget/ImageView;", "GetGetThumbnailImageViewHandler")]
				get {
					const string __id = "getThumbnailImageView.()Landroid/widget/ImageView;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the returned reference to the new wrapper.
					return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate cb_displayThumbnail_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetDisplayThumbnail_Ljava_lang_String_Handler ()
			{
				if (cb_displayThumbnail_Ljava_lang_String_ == null)
					cb_displayThumbnail_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DisplayThumbnail_Ljava_lang_String_);
				return cb_displayThumbnail_Ljava_lang_String_;
			}

			static void n_DisplayThumbnail_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_thumbnailUrl)
			{
				IO.Intercom.Android.Sdk.Blocks.Views.VideoPreviewView __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Views.VideoPreviewView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The URL is copied into a managed string, and the Java reference stays with the
				// caller.
				string thumbnailUrl = JNIEnv.GetString (native_thumbnailUrl, JniHandleOwnership.DoNotTransfer);
				__this.DisplayThumbnail (thumbnailUrl);
			}
#pragma warning restore 0169

			[Register ("displayThumbnail", "(Ljava/lang/String;)V", "GetDisplayThumbnail_Ljava_lang_String_Handler")]
			public virtual unsafe void DisplayThumbnail (string thumbnailUrl)
			{
				// The URL becomes a Java local reference, and the finally block deletes it whether
				// or not the Java call throws.
				IntPtr native_thumbnailUrl = JNIEnv.NewString (thumbnailUrl);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_thumbnailUrl);
					const string __id = "displayThumbnail.(Ljava/lang/String;)V";
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_thumbnailUrl);
				}
			}

			static Delegate cb_showFailedImage;
#pragma warning disable 0169
			/// <summary>
			/// Cached lazily like the other handlers; the Register on ShowFailedImage names it.
			/// </summary>
			static Delegate GetShowFailedImageHandler ()
			{
				if (cb_showFailedImage == null)
					cb_showFailedImage = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ShowFailedImage);
				return cb_showFailedImage;
			}

			static void n_ShowFailedImage (IntPtr jnienv, IntPtr native__this)
			{
				global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Views.VideoPreviewView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ShowFailedImage ();
			}
#pragma warning restore 0169

			[Register ("showFailedImage", "()V", "GetShowFailedImageHandler")]
			public virtual unsafe void ShowFailedImage ()
			{
				const string __id = "showFailedImage.()V";
				// The Java method takes no arguments, so no argument array is passed.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}

		}
	}

#pragma warning restore 1591
