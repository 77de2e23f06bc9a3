/*
 * Exposes a Java block-rendering helper class to .NET. Twelve read-only properties each return a
 * BlocksViewHolder from the matching Java getter, and a static method turns a list of Block models
 * into a LinearLayout. Each getter calls out through _members using a "name.signature" key. Java
 * can also call back in through a static n_ method whose delegate its Get…Handler builds on
 * demand, which lets a managed subclass override a getter. Returned Java references are wrapped
 * with ownership transfer, and the one constructor wraps an existing Java object handle rather
 * than creating one.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Blocks
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='ViewHolderGenerator']"
	[global::Android.Runtime.Register("io/intercom/android/sdk/blocks/ViewHolderGenerator", DoNotGenerateAcw=true)]
	public class ViewHolderGenerator : global::Java.Lang.Object
	{

		/// <summary>
		/// Raw JNI handle of the Java class that _members resolved for this type; it is read from
		/// _members on each access rather than stored here.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object helpers this class's own member table, so their lookups
		/// resolve against this Java class and not a parent's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type bound at this
		/// level of the hierarchy, both taken from _members; the runtime compares them with an
		/// instance's actual type to tell this class from a managed subclass.
		/// </summary>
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
		/// Wraps a Java object that already exists, for example when GetObject meets a Java
		/// instance with no wrapper yet; transfer states whether the wrapper takes over the given
		/// reference and later releases it, or leaves it with the caller.
		/// </summary>
		protected ViewHolderGenerator (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getAdminHolder callback; it stays null until
		/// GetGetAdminHolderHandler first runs and is then reused for every later request.
		/// </summary>
		static Delegate cb_getAdminHolder;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third Register argument on AdminHolder's getter, so the runtime calls it
		/// when a managed override needs a native entry point; CreateDelegate wraps
		/// n_GetAdminHolder with the runtime's handling for calls that arrive from Java.
		/// </summary>
		static Delegate GetGetAdminHolderHandler ()
		{
			if (cb_getAdminHolder == null)
				cb_getAdminHolder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdminHolder);
			return cb_getAdminHolder;
		}

		/// <summary>
		/// Entry point Java calls for getAdminHolder: jnienv is the JNI environment, native__this
		/// the Java object, and the returned IntPtr is the JNI reference Java reads as the result.
		/// </summary>
		static IntPtr n_GetAdminHolder (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this still belongs to the Java caller; reading
			// AdminHolder goes through virtual dispatch so a managed override supplies the value,
			// and ToLocalJniHandle turns that result into a new local reference that is handed
			// back to Java.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.ViewHolderGenerator> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).AdminHolder);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='ViewHolderGenerator']/method[@name='getAdminHolder' and count(parameter)=0]"
		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder AdminHolder {
			// The Java method name and JNI signature tie this getter to getAdminHolder, and the
			// handler name lets Java reach a managed override.
			[Register ("getAdminHolder", "()Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;", "GetGetAdminHolderHandler")]
			get {
				// Lookup key for _members, made of the method name and JNI signature joined by a
				// dot; it must match the Java method exactly, or the lookup fails when the getter
				// runs.
				const string __id = "getAdminHolder.()Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;";
			// Calls the Java getter on this object with no arguments; TransferLocalRef makes the
			// returned wrapper own the local reference so it is released, and a null Java result
			// comes back as null.
			return global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback delegate for getArticleHolder, built once by GetGetArticleHolderHandler in the
		/// same way as the AdminHolder one.
		/// </summary>
		static Delegate cb_getArticleHolder;
#pragma warning disable 0169
		static Delegate GetGetArticleHolderHandler ()
		{
			if (cb_getArticleHolder == null)
				cb_getArticleHolder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetArticleHolder);
			return cb_getArticleHolder;
		}

		static IntPtr n_GetArticleHolder (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the wrapper without taking the caller's reference and returns
			// ArticleHolder, possibly overridden, as a new local reference.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.ViewHolderGenerator> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ArticleHolder);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='ViewHolderGenerator']/method[@name='getArticleHolder' and count(parameter)=0]"
		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder ArticleHolder {
			[Register ("getArticleHolder", "()Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;", "GetGetArticleHolderHandler")]
			get {
				const string __id = "getArticleHolder.()Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;";
			// Invokes Java getArticleHolder and takes over the returned local reference, following
			// the same key and ownership rules as AdminHolder.
			return global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for the getCarouselHolder callback; it is null until its handler first runs.
		/// </summary>
		static Delegate cb_getCarouselHolder;
#pragma warning disable 0169
		static Delegate GetGetCarouselHolderHandler ()
		{
			if (cb_getCarouselHolder == null)
				cb_getCarouselHolder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCarouselHolder);
			return cb_getCarouselHolder;
		}

		static IntPtr n_GetCarouselHolder (IntPtr jnienv, IntPtr native__this)
		{
			// Java's call to getCarouselHolder lands here and is routed through the managed
			// CarouselHolder property, so an override decides the result.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.ViewHolderGenerator> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).CarouselHolder);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='ViewHolderGenerator']/method[@name='getCarouselHolder' and count(parameter)=0]"
		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder CarouselHolder {
			[Register ("getCarouselHolder", "()Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;", "GetGetCarouselHolderHandler")]
			get {
				const string __id = "getCarouselHolder.()Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;";
			return global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for the getChatFullHolder callback, created on the first handler request.
		/// </summary>
		static Delegate cb_getChatFullHolder;
#pragma warning disable 0169
		static Delegate GetGetChatFullHolderHandler ()
		{
			if (cb_getChatFullHolder == null)
				cb_getChatFullHolder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetChatFullHolder);
			return cb_getChatFullHolder;
		}

		static IntPtr n_GetChatFullHolder (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.ViewHolderGenerator> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ChatFullHolder);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='ViewHolderGenerator']/method[@name='getChatFullHolder' and count(parameter)=0]"
		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder ChatFullHolder {
			[Register ("getChatFullHolder", "()Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;", "GetGetChatFullHolderHandler")]
			get {
				const string __id = "getChatFullHolder.()Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;";
			// Java getChatFullHolder result, wrapped with ownership of its local reference.
			return global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for the getContainerCardHolder callback, created once and then reused.
		/// </summary>
		static Delegate cb_getContainerCardHolder;
#pragma warning disable 0169
		static Delegate GetGetContainerCardHolderHandler ()
		{
			if (cb_getContainerCardHolder == null)
				cb_getContainerCardHolder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContainerCardHolder);
			return cb_getContainerCardHolder;
		}

		static IntPtr n_GetContainerCardHolder (IntPtr jnienv, IntPtr native__this)
		{
			// Borrows native__this without owning it and hands ContainerCardHolder back to Java as
			// a local reference.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.ViewHolderGenerator> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ContainerCardHolder);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='ViewHolderGenerator']/method[@name='getContainerCardHolder' and count(parameter)=0]"
		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder ContainerCardHolder {
			[Register ("getContainerCardHolder", "()Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;", "GetGetContainerCardHolderHandler")]
			get {
				const string __id = "getContainerCardHolder.()Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;";
			return global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for the getConversationRatingHolder callback, filled lazily by the handler
		/// below.
		/// </summary>
		static Delegate cb_getConversationRatingHolder;
#pragma warning disable 0169
		static Delegate GetGetConversationRatingHolderHandler ()
		{
			if (cb_getConversationRatingHolder == null)
				cb_getConversationRatingHolder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConversationRatingHolder);
			return cb_getConversationRatingHolder;
		}

		static IntPtr n_GetConversationRatingHolder (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.ViewHolderGenerator> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ConversationRatingHolder);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='ViewHolderGenerator']/method[@name='getConversationRatingHolder' and count(parameter)=0]"
		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder ConversationRatingHolder {
			[Register ("getConversationRatingHolder", "()Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;", "GetGetConversationRatingHolderHandler")]
			get {
				const string __id = "getConversationRatingHolder.()Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;";
			// Invokes the Java getter with no arguments; the __id key must match
			// getConversationRatingHolder's signature exactly.
			return global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for the getLinkHolder callback, built on first request.
		/// </summary>
		static Delegate cb_getLinkHolder;
#pragma warning disable 0169
		static Delegate GetGetLinkHolderHandler ()
		{
			if (cb_getLinkHolder == null)
				cb_getLinkHolder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLinkHolder);
			return cb_getLinkHolder;
		}

		static IntPtr n_GetLinkHolder (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.ViewHolderGenerator> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).LinkHolder);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='ViewHolderGenerator']/method[@name='getLinkHolder' and count(parameter)=0]"
		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder LinkHolder {
			[Register ("getLinkHolder", "()Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;", "GetGetLinkHolderHandler")]
			get {
				const string __id = "getLinkHolder.()Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;";
			// Java getLinkHolder result, wrapped so that the wrapper owns the local reference.
			return global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for the getLinkListHolder callback, null until its handler first runs.
		/// </summary>
		static Delegate cb_getLinkListHolder;
#pragma warning disable 0169
		static Delegate GetGetLinkListHolderHandler ()
		{
			if (cb_getLinkListHolder == null)
				cb_getLinkListHolder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLinkListHolder);
			return cb_getLinkListHolder;
		}

		static IntPtr n_GetLinkListHolder (IntPtr jnienv, IntPtr native__this)
		{
			// Routes Java's getLinkListHolder call through the managed property, so an override
			// decides the result.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.ViewHolderGenerator> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).LinkListHolder);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='ViewHolderGenerator']/method[@name='getLinkListHolder' and count(parameter)=0]"
		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder LinkListHolder {
			[Register ("getLinkListHolder", "()Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;", "GetGetLinkListHolderHandler")]
			get {
				const string __id = "getLinkListHolder.()Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;";
			return global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for the getNoteHolder callback, created once and then reused.
		/// </summary>
		static Delegate cb_getNoteHolder;
#pragma warning disable 0169
		static Delegate GetGetNoteHolderHandler ()
		{
			if (cb_getNoteHolder == null)
				cb_getNoteHolder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNoteHolder);
			return cb_getNoteHolder;
		}

		static IntPtr n_GetNoteHolder (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.ViewHolderGenerator> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).NoteHolder);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='ViewHolderGenerator']/method[@name='getNoteHolder' and count(parameter)=0]"
		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder NoteHolder {
			[Register ("getNoteHolder", "()Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;", "GetGetNoteHolderHandler")]
			get {
				const string __id = "getNoteHolder.()Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;";
			// Java getNoteHolder result, wrapped with ownership of its local reference.
			return global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for the getPostHolder callback, built lazily.
		/// </summary>
		static Delegate cb_getPostHolder;
#pragma warning disable 0169
		static Delegate GetGetPostHolderHandler ()
		{
			if (cb_getPostHolder == null)
				cb_getPostHolder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPostHolder);
			return cb_getPostHolder;
		}

		static IntPtr n_GetPostHolder (IntPtr jnienv, IntPtr native__this)
		{
			// Java-side entry for getPostHolder, following the same reference rules as
			// n_GetAdminHolder.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.ViewHolderGenerator> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).PostHolder);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='ViewHolderGenerator']/method[@name='getPostHolder' and count(parameter)=0]"
		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder PostHolder {
			[Register ("getPostHolder", "()Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;", "GetGetPostHolderHandler")]
			get {
				const string __id = "getPostHolder.()Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;";
			return global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for the getPreviewHolder callback, filled on the first handler call.
		/// </summary>
		static Delegate cb_getPreviewHolder;
#pragma warning disable 0169
		static Delegate GetGetPreviewHolderHandler ()
		{
			if (cb_getPreviewHolder == null)
				cb_getPreviewHolder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPreviewHolder);
			return cb_getPreviewHolder;
		}

		static IntPtr n_GetPreviewHolder (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.ViewHolderGenerator> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).PreviewHolder);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='ViewHolderGenerator']/method[@name='getPreviewHolder' and count(parameter)=0]"
		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder PreviewHolder {
			[Register ("getPreviewHolder", "()Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;", "GetGetPreviewHolderHandler")]
			get {
				const string __id = "getPreviewHolder.()Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;";
			// Java getPreviewHolder result; a null Java result comes back as null.
			return global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for the getUserHolder callback, created once and then reused.
		/// </summary>
		static Delegate cb_getUserHolder;
#pragma warning disable 0169
		static Delegate GetGetUserHolderHandler ()
		{
			if (cb_getUserHolder == null)
				cb_getUserHolder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserHolder);
			return cb_getUserHolder;
		}

		static IntPtr n_GetUserHolder (IntPtr jnienv, IntPtr native__this)
		{
			// Java-side entry for getUserHolder; the returned UserHolder becomes a new local
			// reference for Java.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.ViewHolderGenerator> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).UserHolder);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='ViewHolderGenerator']/method[@name='getUserHolder' and count(parameter)=0]"
		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder UserHolder {
			[Register ("getUserHolder", "()Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;", "GetGetUserHolderHandler")]
			get {
				const string __id = "getUserHolder.()Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;";
			return global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='ViewHolderGenerator']/method[@name='createLayoutFromBlocks' and count(parameter)=3 and parameter[1][@type='io.intercom.android.sdk.blocks.lib.BlocksViewHolder'] and parameter[2][@type='java.util.List&lt;io.intercom.android.sdk.blocks.lib.models.Block>'] and parameter[3][@type='android.content.Context']]"
		[Register ("createLayoutFromBlocks", "(Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;Ljava/util/List;Landroid/content/Context;)Landroid/widget/LinearLayout;", "")]
		public static unsafe global::Android.Widget.LinearLayout CreateLayoutFromBlocks (global::IO.Intercom.Android.Sdk.Blocks.Lib.BlocksViewHolder blocksNoteViewHolder, global::System.Collections.Generic.IList<global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.Block> blockParts, global::Android.Content.Context context)
		{
			// Static-method key; its signature shows that Java takes a holder, a java.util.List
			// and a Context and returns a LinearLayout.
			const string __id = "createLayoutFromBlocks.(Lio/intercom/android/sdk/blocks/lib/BlocksViewHolder;Ljava/util/List;Landroid/content/Context;)Landroid/widget/LinearLayout;";
			// Builds a Java list reference from blockParts; this method owns that local reference,
			// which is why the finally block deletes it.
			IntPtr native_blockParts = global::Android.Runtime.JavaList<global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.Block>.ToLocalJniHandle (blockParts);
			try {
				// Three JNI argument slots on the stack, one for each Java parameter in
				// declaration order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null holder is passed as IntPtr.Zero, which Java receives as null; otherwise
				// the wrapper's existing handle is lent without transfer. The context argument
				// below follows the same rule.
				__args [0] = new JniArgumentValue ((blocksNoteViewHolder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blocksNoteViewHolder).Handle);
				__args [1] = new JniArgumentValue (native_blockParts);
				__args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The static call needs no instance; _members resolves the method ID from __id.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned layout takes over its local reference, so the caller must not
				// delete it.
				return global::Java.Lang.Object.GetObject<global::Android.Widget.LinearLayout> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// This runs even if the Java call throws, so the list reference is released on
				// every path.
				JNIEnv.DeleteLocalRef (native_blockParts);
				// KeepAlive keeps each managed argument reachable until this point, so the GC
				// cannot finalize a wrapper and release its Java reference while its raw handle is
				// still in __args.
				global::System.GC.KeepAlive (blocksNoteViewHolder);
				global::System.GC.KeepAlive (blockParts);
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Binds the JNI class name to this managed type, then resolves and caches the class and
		/// method IDs that every member above uses.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/ViewHolderGenerator", typeof (ViewHolderGenerator));
	}
}
