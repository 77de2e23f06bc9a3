/*
 * Exposes a Java factory that turns text into blocks as a managed peer object. Constructing it
 * creates the Java object through JNI, and GetBlocksForText sends a string to the Java method and
 * wraps the returned Java list of Block.Builder objects. Every JNI lookup goes through the single
 * static _members table, which links the Java class name to this managed type. When Java calls
 * into a managed subclass, the call arrives through the registered handler getter. That getter
 * supplies a cached delegate around n_GetBlocksForText_Ljava_lang_String_, which forwards to the
 * virtual GetBlocksForText.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Blocks {
	[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/BlockFactory", DoNotGenerateAcw=true)]
	public partial class BlockFactory : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle resolved from the static _members table, so it is shared by every
		/// instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the static member table, so base-class JNI helpers resolve methods against the
		/// Java BlockFactory class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break the application.", Justification = "Interface implementation - inherited members don't require generation on the managed side.")]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime pairs this Java class with ThresholdType when deciding how calls coming from
		/// managed subclasses are dispatched.
		/// </summary>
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
		/// Wraps a Java object that already exists when the runtime surfaces it as this type;
		/// transfer decides whether the peer takes over the reference.
		/// </summary>
		protected BlockFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates the Java object through its constructor that takes a TextSplittingStrategy; a
		/// null strategy is passed as a Java null reference.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lio/intercom/android/sdk/blocks/logic/TextSplittingStrategy;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break the application.", Justification = "Requires unreferenced member trimming. TODO: Replace with 'RequiresUnreferencedCodeAttribute' (https://github.com/xamarin/xamarin-android/issues/8724).")]
		public unsafe BlockFactory (global::IO.Intercom.Android.Sdk.Blocks.Logic.TextSplittingStrategy? textSplittingStrategy) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already non-zero when the runtime has bound this peer to a Java
			// instance, so a second Java object is not created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// One argument slot on the stack, matching the single parameter in the JNI
				// signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((((object) textSplittingStrategy) == null) ? IntPtr.Zero : ((global::Java.Lang.Object) textSplittingStrategy).Handle);
				// StartCreateInstance receives the runtime type, so a managed subclass gets its
				// matching Java class instantiated rather than BlockFactory itself.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lio/intercom/android/sdk/blocks/logic/TextSplittingStrategy;)V", ((object) this).GetType (), __args);
				// The peer takes over the new local reference before FinishCreateInstance runs the
				// Java constructor against this object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lio/intercom/android/sdk/blocks/logic/TextSplittingStrategy;)V", this, __args);
			} finally {
				// Keeps the strategy reachable until the JNI calls finish, because the argument
				// slot holds only its raw handle.
				global::System.GC.KeepAlive (textSplittingStrategy);
			}
		}

		/// <summary>
		/// Cached delegate, created on the first call to the handler getter and reused afterwards.
		/// </summary>
		static Delegate? cb_getBlocksForText_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// This getter is named in the Register attribute on GetBlocksForText, so Java calls to
		/// getBlocksForText on a managed override reach n_GetBlocksForText.
		/// </summary>
		static Delegate GetGetBlocksForText_Ljava_lang_String_Handler ()
		{
			if (cb_getBlocksForText_Ljava_lang_String_ == null)
				cb_getBlocksForText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetBlocksForText_Ljava_lang_String_);
			return cb_getBlocksForText_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for calls from Java. It looks up the managed this and converts the string
		/// without taking ownership of either reference, runs the virtual method, and turns the
		/// resulting list into a local JNI reference for Java.
		/// </summary>
		static IntPtr n_GetBlocksForText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_text)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlockFactory? __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? text = global::Android.Runtime.JNIEnv.GetString (native_text, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = global::Android.Runtime.JavaList<global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.Block.Builder>.ToLocalJniHandle (__this!.GetBlocksForText (text));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java getBlocksForText virtually, so any Java or managed override runs.
		/// </summary>
		[global::Android.Runtime.Register ("getBlocksForText", "(Ljava/lang/String;)Ljava/util/List;", "GetGetBlocksForText_Ljava_lang_String_Handler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break the application.", Justification = "Requires unreferenced member trimming. TODO: Replace with 'RequiresUnreferencedCodeAttribute' (https://github.com/xamarin/xamarin-android/issues/8724).")]
		public virtual unsafe global::System.Collections.Generic.IList<global::IO.Intercom.Android.Sdk.Blocks.Lib.Models.Block.Builder?>? GetBlocksForText (string? text)
		{
			// Local reference to a new Java string, released in the finally block whether or not
			// the call throws.
			IntPtr native_text = JNIEnv.NewString (text);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_text);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBlocksForText.(Ljava/lang/String;)Ljava/util/List;", this, __args);
				// Wraps the returned Java list in a managed list type, which takes over its local
				// reference.
				return global::Android.Runtime.JavaList<IO.Intercom.Android.Sdk.Blocks.Lib.Models.Block.Builder>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_text);
			}
		}

		/// <summary>
		/// Single member table for the Java class; every JNI lookup in this type resolves through
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/BlockFactory", typeof (BlockFactory));

	}
}
