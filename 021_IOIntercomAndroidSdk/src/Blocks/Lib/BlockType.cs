/*
 * BlockType is a managed wrapper for an abstract Java enum, reached over JNI. Constants are read
 * from Java static fields on each access. Instance members such as SerializedName and GetView
 * forward to Java through the shared _members table, and static helpers such as Values, ValueOf,
 * TypeValueOf and GetLinkUrl call Java static methods the same way. Calls in the other direction,
 * from Java into a managed override, arrive through the n_ methods. Their delegates are built
 * lazily by the handler methods that the Register attributes name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Blocks.Lib
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockType']"
	[global::Android.Runtime.Register("io/intercom/android/sdk/blocks/lib/BlockType", DoNotGenerateAcw=true)]
	public abstract class BlockType : global::Java.Lang.Enum
	{
		/// <summary>
		/// Member table for the Java class io/intercom/android/sdk/blocks/lib/BlockType. Every
		/// field read and method call below passes it a "name.descriptor" string. That string must
		/// match the Java member exactly, or the lookup fails at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/lib/BlockType", typeof (BlockType));

		/// <summary>
		/// Holds the callback delegate for getSerializedName. It stays null until the handler below
		/// first asks for it, and is then reused.
		/// </summary>
		static Delegate cb_getSerializedName;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on SerializedName. When a managed subclass
		/// overrides SerializedName, Java calls to getSerializedName are routed through the
		/// delegate returned here to n_GetSerializedName.
		/// </summary>
		static Delegate GetGetSerializedNameHandler ()
		{
			// Builds the delegate only on first request. The cast fixes the native shape: the JNI
			// environment pointer and the receiver come in, and a Java string handle goes out.
			if (cb_getSerializedName == null)
				cb_getSerializedName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSerializedName);
			return cb_getSerializedName;
		}

		/// <summary>
		/// Entry point for Java: resolves the receiver to its managed peer, reads the managed
		/// SerializedName (which may be an override), and hands Java a new string reference as the
		/// return value.
		/// </summary>
		static IntPtr n_GetSerializedName (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the receiver reference belongs to the Java caller; the
			// wrapper must not release it.
			global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates the Java string that Java receives as the method's result.
			return JNIEnv.NewString (__this.SerializedName);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockType']/method[@name='getSerializedName' and count(parameter)=0]"
		public virtual unsafe string SerializedName {
			// Ties this getter to the Java method getSerializedName, which takes no arguments and
			// returns String, and to GetGetSerializedNameHandler for the reverse direction.
			[global::Android.Runtime.Register ("getSerializedName", "()Ljava/lang/String;", "GetGetSerializedNameHandler")]
			get {
				// Virtual dispatch on the Java side, so whichever override the receiver's Java
				// class declares is the one that runs.
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSerializedName.()Ljava/lang/String;", this, null);
				// TransferLocalRef lets GetString release the returned local reference after
				// reading it, so repeated reads do not pile up references.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback delegate for getView. It follows the same lazy pattern as
		/// cb_getSerializedName.
		/// </summary>
		static Delegate cb_getView_Lio_intercom_android_sdk_blocks_lib_BlocksViewHolder_Lio_intercom_android_sdk_blocks_lib_models_Block_Landroid_view_ViewGroup_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in GetView's Register attribute. It routes Java calls to getView on a
		/// managed subclass to n_GetView.
		/// </summary>
		static Delegate GetGetView_Lio_intercom_android_sdk_blocks_lib_BlocksViewHolder_Lio_intercom_android_sdk_blocks_lib_models_Block_Landroid_view_ViewGroup_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Handler ()
		{
			// The Func has six IntPtr inputs (the environment, the receiver and the four Java
			// arguments) plus an IntPtr result for the returned View.
			if (cb_getView_Lio_intercom_android_sdk_blocks_lib_BlocksViewHolder_Lio_intercom_android_sdk_blocks_lib_models_Block_Landroid_view_ViewGroup_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_ == null)
				cb_getView_Lio_intercom_android_sdk_blocks_lib_BlocksViewHolder_Lio_intercom_android_sdk_blocks_lib_models_Block_Landroid_view_ViewGroup_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetView_Lio_intercom_android_sdk_blocks_lib_BlocksViewHolder_Lio_intercom_android_sdk_blocks_lib_models_Block_Landroid_view_ViewGroup_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_);
			return cb_getView_Lio_intercom_android_sdk_blocks_lib_BlocksViewHolder_Lio_intercom_android_sdk_blocks_lib_models_Block_Landroid_view_ViewGroup_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_;
		}

		/// <summary>
		/// Wraps the receiver and each of the four raw arguments in managed peers, calls the
		/// managed GetView (possibly an override), and converts the resulting View back into a
		/// handle for Java.
		/// </summary>
		static IntPtr n_GetView_Lio_intercom_android_sdk_blocks_lib_BlocksViewHolder_Lio_intercom_android_sdk_blocks_lib_models_Block_Landroid_view_ViewGroup_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_ (IntPtr jnienv, IntPtr native__this, IntPtr native_viewHolder, IntPtr native_block, IntPtr native_layout, IntPtr native_blockMetadata)
		{
			// None of these references is owned by this method, so every wrapper is made with
			// DoNotTransfer.
			global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder viewHolder = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder> (native_viewHolder, JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.Block block = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.Block> (native_block, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.ViewGroup layout = global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (native_layout, JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.BlockMetadata blockMetadata = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.BlockMetadata> (native_blockMetadata, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed View into a local reference that Java receives as
			// the return value.
			return JNIEnv.ToLocalJniHandle (__this.GetView (viewHolder, block, layout, blockMetadata));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockType']/method[@name='getView' and count(parameter)=4 and parameter[1][@type='io.intercom.android.sdk.blocks.lib.BlocksViewHolder'] and parameter[2][@type='io.intercom.android.sdk.blocks.lib.models.Block'] and parameter[3][@type='android.view.ViewGroup'] and parameter[4][@type='io.intercom.android.sdk.blocks.lib.models.BlockMetadata']]"
		[global::Android.Runtime.Register ("getView", "(Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;Lio/intercom/android/sdk/blocks/lib/models/Block;Landroid/view/ViewGroup;Lio/intercom/android/sdk/blocks/lib/models/BlockMetadata;)Landroid/view/View;", "GetGetView_Lio_intercom_android_sdk_blocks_lib_BlocksViewHolder_Lio_intercom_android_sdk_blocks_lib_models_Block_Landroid_view_ViewGroup_Lio_intercom_android_sdk_blocks_lib_models_BlockMetadata_Handler")]
		public virtual unsafe global::Android.Views.View GetView (global::IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder viewHolder, global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.Block block, global::Android.Views.ViewGroup layout, global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.BlockMetadata blockMetadata)
		{
			// The argument slots hold raw handles that the garbage collector does not track. The
			// finally block's KeepAlive calls keep each managed wrapper, and so its Java
			// reference, alive until the Java call has returned.
			try {
				// Allocates four stack slots, one per Java parameter, in the descriptor's order.
				// Nothing needs freeing afterwards.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null managed argument is passed as a null Java reference. How null is handled
				// is then up to the Java method.
				__args [0] = new JniArgumentValue ((viewHolder == null) ? IntPtr.Zero : viewHolder.Handle);
				__args [1] = new JniArgumentValue ((block == null) ? IntPtr.Zero : block.Handle);
				__args [2] = new JniArgumentValue ((layout == null) ? IntPtr.Zero : ((global::Java.Lang.Object) layout).Handle);
				__args [3] = new JniArgumentValue ((blockMetadata == null) ? IntPtr.Zero : blockMetadata.Handle);
				// The descriptor names the exact Java parameter types and the View return type.
				// Changing a parameter type here without matching the Java method breaks the
				// lookup.
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getView.(Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;Lio/intercom/android/sdk/blocks/lib/models/Block;Landroid/view/ViewGroup;Lio/intercom/android/sdk/blocks/lib/models/BlockMetadata;)Landroid/view/View;", this, __args);
				// The returned local reference is handed to the wrapper, which takes ownership of
				// it.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (viewHolder);
				GC.KeepAlive (block);
				GC.KeepAlive (layout);
				GC.KeepAlive (blockMetadata);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockType']/field[@name='ATTACHMENTLIST']"
		[Register ("ATTACHMENTLIST")]
		public static BlockType Attachmentlist {
			get {
				// Each read fetches the Java static field again and wraps the returned local
				// reference. The text before the dot is the Java constant's name, and the text
				// after it is its type descriptor.
				return GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType> (_members.StaticFields.GetObjectValue ("ATTACHMENTLIST.Lio/intercom/android/sdk/blocks/lib/BlockType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockType']/field[@name='BUTTON']"
		[Register ("BUTTON")]
		public static BlockType Button {
			get {
				// Same lookup as the other constants. Only the constant name in the descriptor
				// differs.
				return GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType> (_members.StaticFields.GetObjectValue ("BUTTON.Lio/intercom/android/sdk/blocks/lib/BlockType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockType']/field[@name='CODE']"
		[Register ("CODE")]
		public static BlockType Code {
			get {
				return GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType> (_members.StaticFields.GetObjectValue ("CODE.Lio/intercom/android/sdk/blocks/lib/BlockType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockType']/field[@name='CONVERSATIONRATING']"
		[Register ("CONVERSATIONRATING")]
		public static BlockType Conversationrating {
			get {
				return GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType> (_members.StaticFields.GetObjectValue ("CONVERSATIONRATING.Lio/intercom/android/sdk/blocks/lib/BlockType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockType']/field[@name='FACEBOOKLIKEBUTTON']"
		[Register ("FACEBOOKLIKEBUTTON")]
		public static BlockType Facebooklikebutton {
			get {
				return GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType> (_members.StaticFields.GetObjectValue ("FACEBOOKLIKEBUTTON.Lio/intercom/android/sdk/blocks/lib/BlockType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockType']/field[@name='HEADING']"
		[Register ("HEADING")]
		public static BlockType Heading {
			get {
				return GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType> (_members.StaticFields.GetObjectValue ("HEADING.Lio/intercom/android/sdk/blocks/lib/BlockType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockType']/field[@name='IMAGE']"
		[Register ("IMAGE")]
		public static BlockType Image {
			get {
				return GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType> (_members.StaticFields.GetObjectValue ("IMAGE.Lio/intercom/android/sdk/blocks/lib/BlockType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockType']/field[@name='IMAGETEXT']"
		[Register ("IMAGETEXT")]
		public static BlockType Imagetext {
			get {
				return GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType> (_members.StaticFields.GetObjectValue ("IMAGETEXT.Lio/intercom/android/sdk/blocks/lib/BlockType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockType']/field[@name='LINK']"
		[Register ("LINK")]
		public static BlockType Link {
			get {
				return GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType> (_members.StaticFields.GetObjectValue ("LINK.Lio/intercom/android/sdk/blocks/lib/BlockType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockType']/field[@name='LINKLIST']"
		[Register ("LINKLIST")]
		public static BlockType Linklist {
			get {
				return GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType> (_members.StaticFields.GetObjectValue ("LINKLIST.Lio/intercom/android/sdk/blocks/lib/BlockType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockType']/field[@name='LOCALIMAGE']"
		[Register ("LOCALIMAGE")]
		public static BlockType Localimage {
			get {
				return GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType> (_members.StaticFields.GetObjectValue ("LOCALIMAGE.Lio/intercom/android/sdk/blocks/lib/BlockType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockType']/field[@name='LOCAL_ATTACHMENT']"
		[Register ("LOCAL_ATTACHMENT")]
		public static BlockType LocalAttachment {
			get {
				// The Java constant name here contains an underscore, unlike the other constants.
				// The descriptor must keep it as written.
				return GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType> (_members.StaticFields.GetObjectValue ("LOCAL_ATTACHMENT.Lio/intercom/android/sdk/blocks/lib/BlockType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockType']/field[@name='MESSENGERCARD']"
		[Register ("MESSENGERCARD")]
		public static BlockType Messengercard {
			get {
				return GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType> (_members.StaticFields.GetObjectValue ("MESSENGERCARD.Lio/intercom/android/sdk/blocks/lib/BlockType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockType']/field[@name='ORDEREDLIST']"
		[Register ("ORDEREDLIST")]
		public static BlockType Orderedlist {
			get {
				return GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType> (_members.StaticFields.GetObjectValue ("ORDEREDLIST.Lio/intercom/android/sdk/blocks/lib/BlockType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockType']/field[@name='PARAGRAPH']"
		[Register ("PARAGRAPH")]
		public static BlockType Paragraph {
			get {
				return GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType> (_members.StaticFields.GetObjectValue ("PARAGRAPH.Lio/intercom/android/sdk/blocks/lib/BlockType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockType']/field[@name='SUBHEADING']"
		[Register ("SUBHEADING")]
		public static BlockType Subheading {
			get {
				return GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType> (_members.StaticFields.GetObjectValue ("SUBHEADING.Lio/intercom/android/sdk/blocks/lib/BlockType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockType']/field[@name='TWITTERFOLLOWBUTTON']"
		[Register ("TWITTERFOLLOWBUTTON")]
		public static BlockType Twitterfollowbutton {
			get {
				return GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType> (_members.StaticFields.GetObjectValue ("TWITTERFOLLOWBUTTON.Lio/intercom/android/sdk/blocks/lib/BlockType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockType']/field[@name='UNKNOWN']"
		[Register ("UNKNOWN")]
		public static BlockType Unknown {
			get {
				// Reads the Java constant named UNKNOWN. This getter does not substitute a default
				// for a missing field; a failed lookup surfaces as an error instead.
				return GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType> (_members.StaticFields.GetObjectValue ("UNKNOWN.Lio/intercom/android/sdk/blocks/lib/BlockType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockType']/field[@name='UNORDEREDLIST']"
		[Register ("UNORDEREDLIST")]
		public static BlockType Unorderedlist {
			get {
				return GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType> (_members.StaticFields.GetObjectValue ("UNORDEREDLIST.Lio/intercom/android/sdk/blocks/lib/BlockType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockType']/field[@name='VIDEO']"
		[Register ("VIDEO")]
		public static BlockType Video {
			get {
				return GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType> (_members.StaticFields.GetObjectValue ("VIDEO.Lio/intercom/android/sdk/blocks/lib/BlockType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockType']/field[@name='VIDEOFILE']"
		[Register ("VIDEOFILE")]
		public static BlockType Videofile {
			get {
				// The last constant getter. It follows the same pattern and ownership rule as the
				// others above it.
				return GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType> (_members.StaticFields.GetObjectValue ("VIDEOFILE.Lio/intercom/android/sdk/blocks/lib/BlockType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The connector is empty because a static method cannot be overridden, so there is no
		/// Java-to-managed path to register.
		/// </summary>
		[global::Android.Runtime.Register ("typeValueOf", "(Ljava/lang/String;)Lio/intercom/android/sdk/blocks/lib/BlockType;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType TypeValueOf (string type)
		{
			// Creates a Java string as a local reference. The finally block deletes it whether or
			// not the call throws.
			IntPtr native_type = JNIEnv.NewString (type);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_type);
				// Calls the static Java typeValueOf with the string and wraps whatever BlockType
				// Java returns, taking ownership of that reference.
				global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType __result = GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType> (_members.StaticMethods.InvokeObjectMethod ("typeValueOf.(Ljava/lang/String;)Lio/intercom/android/sdk/blocks/lib/BlockType;", __args).Handle, JniHandleOwnership.TransferLocalRef);
				return __result;
			} finally {
				// Without this delete, each call would leave a local reference in the current JNI
				// frame until control returns to Java.
				JNIEnv.DeleteLocalRef (native_type);
			}
		}

		/// <summary>
		/// Java's standard enum valueOf: it matches the exact constant name. An unknown name raises
		/// IllegalArgumentException and a null name raises NullPointerException on the Java side,
		/// and that exception reaches the caller.
		/// </summary>
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lio/intercom/android/sdk/blocks/lib/BlockType;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType ValueOf (string name)
		{
			// The local string reference is released in the finally block below.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType __result = GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType> (_members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lio/intercom/android/sdk/blocks/lib/BlockType;", __args).Handle, JniHandleOwnership.TransferLocalRef);
				return __result;
			} finally {
				// Deleted even when valueOf throws, so a bad name does not leak the reference.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[global::Android.Runtime.Register ("values", "()[Lio/intercom/android/sdk/blocks/lib/BlockType;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType[] Values ()
		{
			// Java's values() returns the constants in declaration order. GetArray turns the
			// returned Java array into a managed BlockType[] and releases the local reference.
			return (global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lio/intercom/android/sdk/blocks/lib/BlockType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockType));
		}

		/// <summary>
		/// Handle of the Java class held by _members. The new keyword hides the class_ref of the
		/// base class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this class's table, so base-class code resolves members against the BlockType
		/// Java class rather than the Enum class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the Java.Lang.Object machinery which Java class and
		/// managed type this binding stands for.
		/// </summary>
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
		/// The only constructor: it wraps an existing Java reference, and transfer says whether the
		/// wrapper takes over that reference. No managed path here creates a new Java BlockType.
		/// </summary>
		protected BlockType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockType']/method[@name='getLinkUrl' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.blocks.lib.models.Block']]"
		[global::Android.Runtime.Register ("getLinkUrl", "(Lio/intercom/android/sdk/blocks/lib/models/Block;)Ljava/lang/String;", "")]
		protected static unsafe string GetLinkUrl (global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.Block block)
		{
			// Passes the block's handle (or null), calls the static Java getLinkUrl, and returns
			// the string it gives back, releasing the local reference. KeepAlive in the finally
			// block holds block until the call is done. Only subclasses can call this, because it
			// is protected.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((block == null) ? IntPtr.Zero : block.Handle);
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("getLinkUrl.(Lio/intercom/android/sdk/blocks/lib/models/Block;)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (block);
			}
		}
	}
}
