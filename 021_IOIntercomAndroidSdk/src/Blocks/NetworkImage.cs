/*
 * Binds two Java types for use from C#: an image block class and an enum of style values. Calls
 * from C# into NetworkImage marshal their arguments into JNI values and invoke the Java method by
 * its name and signature through one shared peer-member table. Calls from Java into a C# subclass
 * arrive through static n_ handlers. Those handlers are created lazily and cached in static
 * fields, and they wrap raw handles back into managed objects before forwarding to the virtual C#
 * member. StyleType reaches its constants, valueOf and values by reading static fields and calling
 * static methods on its Java class.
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
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='NetworkImage']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/NetworkImage", DoNotGenerateAcw=true)]
	public class NetworkImage : global::Java.Lang.Object, global::IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.IImageBlock {
		/// <summary>
		/// JNI binding for the Java class named by this path. Every member below resolves its Java
		/// method through this object using a "name.signature" key, so the path must match the Java
		/// class exactly or every lookup fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/NetworkImage", typeof (NetworkImage));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the peer members rather than looked up again
		/// on each access.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the same static table so that base Java.Lang.Object code dispatches member calls
		/// against this class's Java type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this class's Java class handle as the binding's boundary class, taken from the
		/// same peer members as class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type registered with the peer members, which is NetworkImage itself,
		/// as the boundary type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the reference or only borrows it. With no public constructor, instances come from
		/// wrapping Java handles or from subclasses chaining here.
		/// </summary>
		protected NetworkImage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Holds the delegate for the Java-to-C# getStyle path. It stays null until the connector
		/// is first asked for it and is then reused.
		/// </summary>
		static Delegate cb_getStyle;
		/// <summary>
		/// Connector named in the Register attribute on Style. It builds the wrapper around
		/// n_GetStyle once and returns the cached delegate on every later call.
		/// </summary>
		static Delegate GetGetStyleHandler ()
		{
			if (cb_getStyle == null)
				cb_getStyle = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetStyle));
			return cb_getStyle;
		}

		/// <summary>
		/// Runs when Java calls getStyle on an object whose managed type overrides Style. It finds
		/// the wrapper for native__this without taking ownership of that handle. It then reads the
		/// virtual Style and returns a new local reference, which the Java caller owns.
		/// </summary>
		static IntPtr n_GetStyle (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.NetworkImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Style);
		}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='NetworkImage']/method[@name='getStyle' and count(parameter)=0]"
			protected virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.StyleType Style {
				// Ties the Java name and signature to the connector above; this link is how
				// Java-side calls reach a C# override of Style.
				[Register ("getStyle", "()Lio/intercom/android/sdk/blocks/StyleType;", "GetGetStyleHandler")]
				get {
					// The key must match the Java descriptor character for character. The getter
					// takes no arguments, so null is passed in place of an argument array.
					const string __id = "getStyle.()Lio/intercom/android/sdk/blocks/StyleType;";
					
					
						// Looks up getStyle by key on the Java class and calls it on this object's
						// Java peer.
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						// TransferLocalRef hands the returned local reference to the wrapper, so
						// nothing is left for this method to delete.
						return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.StyleType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

		/// <summary>
		/// Cached delegate for the Java-to-C# addImage path, null until first requested.
		/// </summary>
		static Delegate cb_addImage_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IILio_intercom_android_sdk_blocks_lib_BlockAlignment_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_;
		/// <summary>
		/// Connector for AddImage. The marshal type's letters follow the signature: two pointers
		/// for env and this, three string handles, two ints, three object handles, and an object
		/// result.
		/// </summary>
		static Delegate GetAddImage_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IILio_intercom_android_sdk_blocks_lib_BlockAlignment_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_Handler ()
		{
			if (cb_addImage_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IILio_intercom_android_sdk_blocks_lib_BlockAlignment_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_ == null)
				cb_addImage_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IILio_intercom_android_sdk_blocks_lib_BlockAlignment_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLLLIILLL_L (n_AddImage_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IILio_intercom_android_sdk_blocks_lib_BlockAlignment_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_));
			return cb_addImage_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IILio_intercom_android_sdk_blocks_lib_BlockAlignment_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_;
		}

		/// <summary>
		/// Entry point when Java calls addImage on a C# subclass. The three strings are copied into
		/// managed strings and the two ints pass unchanged. The alignment, metadata and parent are
		/// wrapped with DoNotTransfer because Java still owns those references. The view returned
		/// by the virtual AddImage goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_AddImage_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IILio_intercom_android_sdk_blocks_lib_BlockAlignment_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url, IntPtr native_linkUrl, IntPtr native_description, int width, int height, IntPtr native_alignment, IntPtr native_blockMetadata, IntPtr native_parent)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.NetworkImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
			var linkUrl = JNIEnv.GetString (native_linkUrl, JniHandleOwnership.DoNotTransfer);
			var description = JNIEnv.GetString (native_description, JniHandleOwnership.DoNotTransfer);
			var alignment = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockAlignment> (native_alignment, JniHandleOwnership.DoNotTransfer);
			var blockMetadata = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.BlockMetadata> (native_blockMetadata, JniHandleOwnership.DoNotTransfer);
			var parent = global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (native_parent, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddImage (url, linkUrl, description, width, height, alignment, blockMetadata, parent));
			return __ret;
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='NetworkImage']/method[@name='addImage' and count(parameter)=8 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='io.intercom.android.sdk.blocks.lib.BlockAlignment'] and parameter[7][@type='io.intercom.android.sdk.blocks.lib.models.BlockMetadata'] and parameter[8][@type='android.view.ViewGroup']]"
		[Register ("addImage", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;IILio/intercom/android/sdk/blocks/lib/BlockAlignment;Lio/intercom/android/sdk/blocks/lib/models/BlockMetadata;Landroid/view/ViewGroup;)Landroid/view/View;", "GetAddImage_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IILio_intercom_android_sdk_blocks_lib_BlockAlignment_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Landroid_view_ViewGroup_Handler")]
		public virtual unsafe global::Android.Views.View AddImage (string url, string linkUrl, string description, int width, int height, global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockAlignment alignment, global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.BlockMetadata blockMetadata, global::Android.Views.ViewGroup parent)
		{
			// Key used to find addImage. The descriptor lists three strings, two ints, the
			// alignment, the metadata and the parent, and ends with a View result.
			const string __id = "addImage.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;IILio/intercom/android/sdk/blocks/lib/BlockAlignment;Lio/intercom/android/sdk/blocks/lib/models/BlockMetadata;Landroid/view/ViewGroup;)Landroid/view/View;";
			// Each managed string becomes a new Java string local reference that this method owns,
			// so each one is deleted in the finally block.
			IntPtr native_url = JNIEnv.NewString (url);
			IntPtr native_linkUrl = JNIEnv.NewString (linkUrl);
			IntPtr native_description = JNIEnv.NewString (description);
			try {
				// Eight stack slots that must follow the descriptor order: url, linkUrl,
				// description, width, height, alignment, blockMetadata, parent. Swapping two
				// entries would pass values into the wrong Java parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [8];
				__args [0] = new JniArgumentValue (native_url);
				__args [1] = new JniArgumentValue (native_linkUrl);
				__args [2] = new JniArgumentValue (native_description);
				// The width and height ints are copied straight into their slots; no conversion or
				// range check happens here.
				__args [3] = new JniArgumentValue (width);
				__args [4] = new JniArgumentValue (height);
				// A null managed object is passed as IntPtr.Zero, which Java receives as null;
				// otherwise the wrapper's existing handle is passed without being copied.
				__args [5] = new JniArgumentValue (alignment == null ? IntPtr.Zero : ((global::Java.Lang.Object) alignment).Handle);
				__args [6] = new JniArgumentValue (blockMetadata == null ? IntPtr.Zero : ((global::Java.Lang.Object) blockMetadata).Handle);
				__args [7] = new JniArgumentValue (parent == null ? IntPtr.Zero : ((global::Java.Lang.Object) parent).Handle);
				// Calls addImage on this object's Java peer with the eight prepared arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned View and takes over its local reference; a null Java result
				// gives null here.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs whether or not the Java call throws. It deletes only the three string
				// references created above. The object handles belong to their wrappers, so they
				// are left alone.
				JNIEnv.DeleteLocalRef (native_url);
				JNIEnv.DeleteLocalRef (native_linkUrl);
				JNIEnv.DeleteLocalRef (native_description);
				// Keeps each wrapper reachable until the Java call has returned. Without this, the
				// collector could finalize a wrapper and release its handle while Java is still
				// using that handle.
				GC.KeepAlive (alignment);
				GC.KeepAlive (blockMetadata);
				GC.KeepAlive (parent);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-C# setBackground path, null until first requested.
		/// </summary>
		static Delegate cb_setBackground_Landroid_widget_ImageView_;
		static Delegate GetSetBackground_Landroid_widget_ImageView_Handler ()
		{
			if (cb_setBackground_Landroid_widget_ImageView_ == null)
				cb_setBackground_Landroid_widget_ImageView_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_SetBackground_Landroid_widget_ImageView_));
			return cb_setBackground_Landroid_widget_ImageView_;
		}

		/// <summary>
		/// Runs when Java calls setBackground on a C# subclass. It wraps the ImageView without
		/// taking ownership and calls the protected virtual SetBackground. The method is void, so
		/// nothing is converted back.
		/// </summary>
		static void n_SetBackground_Landroid_widget_ImageView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_imageView)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.NetworkImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var imageView = global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (native_imageView, JniHandleOwnership.DoNotTransfer);
			__this.SetBackground (imageView);
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='NetworkImage']/method[@name='setBackground' and count(parameter)=1 and parameter[1][@type='android.widget.ImageView']]"
		[Register ("setBackground", "(Landroid/widget/ImageView;)V", "GetSetBackground_Landroid_widget_ImageView_Handler")]
		protected virtual unsafe void SetBackground (global::Android.Widget.ImageView imageView)
		{
			// Key for the void setBackground method that takes one ImageView.
			const string __id = "setBackground.(Landroid/widget/ImageView;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The single slot holds the ImageView's handle, or IntPtr.Zero when imageView is
				// null.
				__args [0] = new JniArgumentValue (imageView == null ? IntPtr.Zero : ((global::Java.Lang.Object) imageView).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the ImageView wrapper alive until the Java call has finished using its
				// handle.
				GC.KeepAlive (imageView);
			}
		}

	}

	/// <summary>
	/// Binding for a Java enum. It is sealed and its constructor is internal, so its values can
	/// only come from the Java side.
	/// </summary>
	[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/StyleType", DoNotGenerateAcw=true)]
	public sealed class StyleType : global::Java.Lang.Enum {
		/// <summary>
		/// Peer members for the enum class. The constant getters, ValueOf and Values all go through
		/// this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/StyleType", typeof (StyleType));

		/// <summary>
		/// Each constant getter reads the Java static field on every access and wraps the returned
		/// reference; nothing is cached on the C# side.
		/// </summary>
		[Register ("ADMIN")]
		public static global::IO.Intercom.Android.Sdk.Blocks.StyleType Admin {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.StyleType> (_members.StaticFields.GetObjectValue ("ADMIN.Lio/intercom/android/sdk/blocks/StyleType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		/// <summary>
		/// The field key pairs the constant's Java name with its type descriptor. A name missing
		/// from the Java enum would fail at run time when the field is looked up, not at compile
		/// time.
		/// </summary>
		[Register ("ARTICLE")]
		public static global::IO.Intercom.Android.Sdk.Blocks.StyleType Article {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.StyleType> (_members.StaticFields.GetObjectValue ("ARTICLE.Lio/intercom/android/sdk/blocks/StyleType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("ATTRIBUTE_COLLECTOR")]
		public static global::IO.Intercom.Android.Sdk.Blocks.StyleType AttributeCollector {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.StyleType> (_members.StaticFields.GetObjectValue ("ATTRIBUTE_COLLECTOR.Lio/intercom/android/sdk/blocks/StyleType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("CAROUSEL")]
		public static global::IO.Intercom.Android.Sdk.Blocks.StyleType Carousel {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.StyleType> (_members.StaticFields.GetObjectValue ("CAROUSEL.Lio/intercom/android/sdk/blocks/StyleType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("CHAT_FULL")]
		public static global::IO.Intercom.Android.Sdk.Blocks.StyleType ChatFull {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.StyleType> (_members.StaticFields.GetObjectValue ("CHAT_FULL.Lio/intercom/android/sdk/blocks/StyleType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("CONTAINER_CARD")]
		public static global::IO.Intercom.Android.Sdk.Blocks.StyleType ContainerCard {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.StyleType> (_members.StaticFields.GetObjectValue ("CONTAINER_CARD.Lio/intercom/android/sdk/blocks/StyleType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("NOTE")]
		public static global::IO.Intercom.Android.Sdk.Blocks.StyleType Note {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.StyleType> (_members.StaticFields.GetObjectValue ("NOTE.Lio/intercom/android/sdk/blocks/StyleType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("POST")]
		public static global::IO.Intercom.Android.Sdk.Blocks.StyleType Post {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.StyleType> (_members.StaticFields.GetObjectValue ("POST.Lio/intercom/android/sdk/blocks/StyleType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("PREVIEW")]
		public static global::IO.Intercom.Android.Sdk.Blocks.StyleType Preview {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.StyleType> (_members.StaticFields.GetObjectValue ("PREVIEW.Lio/intercom/android/sdk/blocks/StyleType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("QUICK_REPLY")]
		public static global::IO.Intercom.Android.Sdk.Blocks.StyleType QuickReply {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.StyleType> (_members.StaticFields.GetObjectValue ("QUICK_REPLY.Lio/intercom/android/sdk/blocks/StyleType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("USER")]
		public static global::IO.Intercom.Android.Sdk.Blocks.StyleType User {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.StyleType> (_members.StaticFields.GetObjectValue ("USER.Lio/intercom/android/sdk/blocks/StyleType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI handle of the enum's Java class.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns this enum's own peer table so that base members dispatch against StyleType's
		/// Java class.
		/// </summary>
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
		/// Internal so that only wrapping code inside this assembly can turn a Java handle into a
		/// StyleType.
		/// </summary>
		internal StyleType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='StyleType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lio/intercom/android/sdk/blocks/StyleType;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Blocks.StyleType ValueOf (string name)
		{
			// Passes the name to Java's standard enum valueOf, which matches exact constant names,
			// case included. For example, ValueOf("NOTE") returns the constant behind Note, while
			// ValueOf("Note") is rejected on the Java side and that error surfaces here as an
			// exception.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lio/intercom/android/sdk/blocks/StyleType;", __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.StyleType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the temporary Java string even when valueOf throws.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='StyleType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lio/intercom/android/sdk/blocks/StyleType;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Blocks.StyleType[] Values ()
		{
			const string __id = "values.()[Lio/intercom/android/sdk/blocks/StyleType;";
			
			
					// Calls Java's static values method, which takes no arguments and returns the
					// constants in their Java declaration order.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// Copies the Java array into a new managed StyleType array and takes over the
					// array's local reference.
					return (global::IO.Intercom.Android.Sdk.Blocks.StyleType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::IO.Intercom.Android.Sdk.Blocks.StyleType));
		}
	}
}
